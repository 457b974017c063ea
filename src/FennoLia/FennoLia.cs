/*
 * Declares a parameterless, void-returning delegate type for event callbacks.
 */
namespace FennoLia
{
    public delegate void EmptyEventHandler();
}
