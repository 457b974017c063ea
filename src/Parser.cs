using UnityEngine;
using DraviRa;
using System.Collections.Generic;

public class Parser : MonoBehaviour {

	private List<string> avaliable_languages;
	[HideInInspector]
	public List<string> build_languages;
	//languages abbreviations. Ensure that all values are uppercase
	private string[] languages = new string[]{"EN", //english
		"CN", //chinese
		"DE", //german
		"ES", //spanish
		"FR", //french
		"IT", //italian
		"JP", //japanese
		"KR", //korean
		"PL", //polish
		"PT", //portuguese
		"RU", //russian
		"GB", //english(Great Britain)
		"AU", //english(Australia)
		"TR", //turkish
		"IN", //indonesian
		"DK" //danish
	};

	//languages abbreviations. You can update or check values here: http://docs.unity3d.com/ScriptReference/SystemLanguage.html
	private SystemLanguage[] sys_languages = new SystemLanguage[]{
		SystemLanguage.English,
		SystemLanguage.Chinese,
		SystemLanguage.German,
		SystemLanguage.Spanish,
		SystemLanguage.French,
		SystemLanguage.Italian,
		SystemLanguage.Japanese,
		SystemLanguage.Korean,
		SystemLanguage.Polish,
		SystemLanguage.Portuguese,
		SystemLanguage.Russian,
		SystemLanguage.English,
		SystemLanguage.English,
		SystemLanguage.Turkish,
		SystemLanguage.Indonesian,
		SystemLanguage.Danish
	};

	[HideInInspector]
	public string payment;

	void Start () {
		AMProjectInfo info = AMParseJsonConfig.GetAMProjectInfo();
		AMBuildParams buildParams = AMParseJsonConfig.GetAMBuildParams();

		// Without both config objects localization stays unset and only a warning is logged.
		if (info != null && buildParams != null)
		{
			build_languages = new List<string>();
            for (int i = 0; i < buildParams.language.Length; i++)
            	build_languages.Add(buildParams.language[i]);
			
			avaliable_languages = new List<string>();
			for (int i = 0; i < info.availableLanguages.Length; i++)
				avaliable_languages.Add(info.availableLanguages[i]);

			if (build_languages.Count > 0)
				SetLanguages ();
		}
		else
		{
			Debug.LogWarning("MAD TEMPLATE WARNING: Parser could not found config files or AMConfigParser script. Localization isn't set!");
		}
	}

	void SetLanguages()
	{
		// Languages the project does not list are collected first and removed after, since the
		// list cannot change while being iterated.
		List<string> wrong_languages = new List<string>();

		for (int i = 0; i < build_languages.Count; i++)
			if (!avaliable_languages.Contains(build_languages[i])) 
			{
				Debug.LogError("MAD TEMPLATE WARNING: Language " + build_languages[i] + " is not avaliable for this project");
				wrong_languages.Add(build_languages[i]);
			}
			
		foreach(string wrong_lang in wrong_languages)
					build_languages.Remove(wrong_lang);

		if (build_languages.Count == 0)
		{
			Debug.LogWarning("MAD TEMPLATE WARNING: No avaliable languages found!");
			return;
		}

		// With several languages the device language picks a built one, falling back to EN, or to
		// the first built language when EN is not built.
		if (build_languages.Count > 1)
		{
			Localization.language = build_languages.Contains("EN") ? "EN" : build_languages[0];
			for (int i = 0; i < languages.Length; i++)
			{
				// English appears three times; the first of EN, GB and AU that is built is chosen.
				if (Application.systemLanguage == sys_languages[i] && build_languages.Contains(languages[i]))
				{
					Localization.language = languages[i];
					break;
				}
			}
		}
		else
			Localization.language = build_languages[0];
	}
}
