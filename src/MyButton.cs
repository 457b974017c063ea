/*
 * Runs the onClick delegates when the OnClick message reaches this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (EventDelegate.IsValid(onClick)) EventDelegate.Execute(onClick);
    }
}
