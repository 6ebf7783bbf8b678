using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Texts by key from the language file in Resources: one "key=text" pair a line.
/// </summary>
public static class LanguageManager
{
	private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

	public static void LoadLanguageFile(Language language)
	{
		texts.Clear();
		TextAsset file = Resources.Load<TextAsset>(language.ToString());
		foreach (string line in file.text.Split('\n'))
		{
			int eq = line.IndexOf('=');
			if (eq > 0)
				texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
		}
	}

	public static string GetText(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
