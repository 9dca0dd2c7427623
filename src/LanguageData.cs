/*
 * Asset holding a list of text files set in the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LanguageData : ScriptableObject
{
    [SerializeField]
    public List<TextAsset> textAssets;
}
