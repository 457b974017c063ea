/*
 * CyvoDex holds shared static settings: languages, resolutions, banner method and position,
 * orientation, quality levels matched to RAM amounts, and ad and start-screen flags. _loaded
 * starts false. TypeJson names two JSON kinds, ProjectInfo and BuildParams.
 */
using UnityEngine;

namespace DraviRa
{
    internal static class CyvoDex
    {
        /// <summary>
        /// Banner coordinates are stored as strings, not numbers.
        /// </summary>
        public struct banPos
        {
            public string x;
            public string y;
        }

        public static string[] availableLanguages;
        public static string[] resolutions;
        public static string bannerMethod;
        public static banPos bannerPosition;
        public static string orientation;

        public static bool _loaded = false;

        public struct CustomQualitySetting
        {
            public int ram;
            public int qualityLevel;
            public int masterTextureLimit;
        }

        public static CustomQualitySetting[] customQualitySettings;
        public static bool disableAutoInterstitial;
        public static bool crossAd;
        public static bool advertisingAtTheStart;
        public static float startScreenOpacity;
    }

    public enum TypeJson
    {
        ProjectInfo,
        BuildParams,
    }
}
