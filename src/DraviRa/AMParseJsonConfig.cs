/*
 * Turns JSON text assets under Resources into the two plain data classes through JsonUtility. The
 * project-info path also passes its languages to CyvoDex and marks it loaded, which the
 * build-params path does not.
 */
using UnityEngine;

namespace DraviRa
{
    public class AMProjectInfo
    {
        public string[] availableLanguages;
    }

    public class AMBuildParams
    {
        public string[] language;
    }

    /// <summary>
    /// Reads the config JSON resources named by TypeJson; a missing one gives null.
    /// </summary>
    public static class AMParseJsonConfig
    {
        public static AMProjectInfo GetAMProjectInfo()
        {
            AMProjectInfo info = Load<AMProjectInfo>(TypeJson.ProjectInfo);
            if (info != null)
            {
                // This runs only when the asset was found, so a missing asset leaves CyvoDex as it
                // was.
                CyvoDex.availableLanguages = info.availableLanguages;
                CyvoDex._loaded = true;
            }
            return info;
        }

        public static AMBuildParams GetAMBuildParams()
        {
            return Load<AMBuildParams>(TypeJson.BuildParams);
        }

        static T Load<T>(TypeJson type) where T : class
        {
            TextAsset asset = Resources.Load<TextAsset>(type.ToString());
            return asset == null ? null : JsonUtility.FromJson<T>(asset.text);
        }
    }
}
