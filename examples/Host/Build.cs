using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What a scene file would hold: objects, components, placeholder art, and the assets read from Data/.
/// </summary>
static class Build
{
    static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
    static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    public static string DataDir = Path.Combine(AppContext.BaseDirectory, "Data");

    /// <summary>A blank placeholder sprite, one per name.</summary>
    public static Sprite Sprite(string name)
    {
        if (name == null)
        {
            return null;
        }
        if (!sprites.TryGetValue(name, out var sprite))
        {
            sprites[name] = sprite = new Sprite { name = name };
        }
        return sprite;
    }

    /// <summary>A blank placeholder clip, one per name.</summary>
    public static AudioClip Clip(string name)
    {
        if (!clips.TryGetValue(name, out var clip))
        {
            clips[name] = clip = new AudioClip { name = name };
        }
        return clip;
    }

    public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>An object with an Image (a raycast target), showing the named sprite.</summary>
    public static Image Img(string name, Transform parent, string sprite = null, float x = 0, float y = 0, bool active = true)
    {
        var image = Obj(name, parent, x, y, active).AddComponent<Image>();
        image.sprite = Sprite(sprite);
        return image;
    }

    public static Text Label(string name, Transform parent, string text = "", float x = 0, float y = 0, bool active = true)
    {
        var label = Obj(name, parent, x, y, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A label whose text LocalizationText fills from the language file.</summary>
    public static Text Localized(string name, Transform parent, string key, bool active = true)
    {
        var label = Label(name, parent, "", 0, 0, active);
        label.gameObject.AddComponent<LocalizationText>().key = key;
        return label;
    }

    /// <summary>An Image with a Button whose onClick runs the given action, as a scene wires it.</summary>
    public static Button Btn(string name, Transform parent, UnityAction onClick = null, float x = 0, float y = 0, bool active = true)
    {
        var button = Img(name, parent, name, x, y, active).gameObject.AddComponent<Button>();
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    public static string Text(string file)
    {
        return File.ReadAllText(Path.Combine(DataDir, file));
    }

    /// <summary>An asset's contents from Data/&lt;file&gt;, sprites given by name.</summary>
    public static T Asset<T>(string file)
    {
        var options = new JsonSerializerOptions { IncludeFields = true };
        options.Converters.Add(new SpriteByName());
        return JsonSerializer.Deserialize<T>(Text(file), options);
    }

    class SpriteByName : JsonConverter<Sprite>
    {
        public override Sprite Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return Sprite(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, Sprite value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value?.name);
        }
    }
}
