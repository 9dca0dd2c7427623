/*
 * Tip tables: TipDataAll holds one TipDataGrounp per language, picked by GameManager.LoadLanguage;
 * GetTip matches each TipData by Level.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TipDataAll : ScriptableObject
{
    [SerializeField]
    public List<TipDataGrounp> tipDataAll;
}
public class TipDataGrounp : ScriptableObject
{
    public TipData[] tipDatas;
}
[System.Serializable]
public class TipData
{
    public int id;
    public int Level;
    public List<string> tipContent;
}
