/*
 * A bag item placed in the scene, holding its id, bag icon, rubblishType, rubblishNum (one by
 * default) and description.
 */
using UnityEngine;

/// <summary>
/// 道具：场景中可放入背包的物品
/// </summary>
public class Prop : MonoBehaviour
{
    public int id;
    public Sprite itemSprite;
    public RubblishType rubblishType;
    public int rubblishNum = 1;
    public string description;

    public Prop() { }

    public Prop(string name, string description)
    {
        this.name = name;
        this.description = description;
    }
}
