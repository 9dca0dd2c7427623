/*
 * Item data assets: ItemDataAll lists ItemGrounp assets, each an array of ItemData pairing an id
 * with its small sprite.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ItemDataAll : ScriptableObject
{
    [SerializeField]
    public List<ItemGrounp> itemDataAll;
}
[System.Serializable]
public class ItemGrounp : ScriptableObject
{
    [SerializeField]
    public ItemData[] itemGrounp;
}
[System.Serializable]
public class ItemData
{
    public int id;
    public Sprite littleSprite;
}
