// Stands in for Unity's scene loading.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, System.Action> scenes = new();

    public static void LoadScene(string sceneName)
    {
        Engine.scene.ForEach(o => Object.Destroy(o));
        Engine.scene.Clear();
        // The new scene is built here within the call, whereas Unity finishes LoadScene in the
        // next frame.
        scenes[sceneName]();
    }
}
