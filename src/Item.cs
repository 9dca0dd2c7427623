/*
 * Describes one collectible by id, name and description, with an active flag settable only through
 * SetActive.
 */
using UnityEngine;

public class Item
{
    private bool _active;
    public bool active => _active;
    public readonly int id;
    public readonly string name;
    public readonly string description;
    
    /// <summary>
    /// Private, so an Item can only be built with name, description and id.
    /// </summary>
    private Item() { }

    public Item(string name, string description,int id)
    {
        this.name = name;
        this.description = description;
        this.id = id;
    }

    public void SetActive(bool state)
    {
        _active = state;
    }
    /// <summary>
    /// The new Prop gets name and description; id and active state are not passed on.
    /// </summary>
    public Prop ToProp()
    {
        return new Prop(name, description);
    }
}
