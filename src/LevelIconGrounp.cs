/*
 * Asset listing level icon sprites; LevelIcon pairs a level with an int.
 */
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class LevelIconGrounp : ScriptableObject
{
    [SerializeField]
    public List<Sprite> levelIconGrounp;
}
[System.Serializable]
public class LevelIcon
{
    public int level;
    public int sprite;
}
