using UnityEngine;

/// <summary>Builds a scene by name when the engine loads it (Engine.SceneBuilder).</summary>
static class Scenes
{
    public static void Build(string name)
    {
        Engine.Log("scene " + name);
        switch (name)
        {
            case "Init":
                InitScene.Build();
                break;
            case "StartGame":
                StartGameScene.Build();
                break;
            case "EscapeClass":
                EscapeClassScene.Build();
                break;
        }
    }
}
