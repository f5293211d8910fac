/*
 * Serializable language entry: the system languages it covers, its font and text assets, and a
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public struct LanguageAsset {
    public List<SystemLanguage> languages;
    public TextAsset fontsAsset;
    public TextAsset textAsset;
    public string languageName;
}
