// The host: builds the Dash scene and plays it from typed keys.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class DashScene
{
    /// <summary>
    /// Build sets this anew on every load, and Frame reads the player's vertical force from it.
    /// </summary>
    static GameObject inky;

    public static void Main()
    {
        Load();
        // Each character read, newline included, advances one frame, and only a space counts as
        // the key held; the loop ends when Read returns -1 at end of input.
        for (int key; (key = System.Console.Read()) >= 0;)
            System.Console.WriteLine(Frame(key == ' '));
    }

    public static void Load()
    {
        // The builder is registered before loading because LoadScene looks it up by this name and
        // runs it.
        SceneManager.scenes["DashScene"] = Build;
        SceneManager.LoadScene("DashScene");
    }

    public static string Frame(bool space)
    {
        // Each call moves the clock on by 0.05 s, so twenty calls make one second.
        Engine.Step(0.05f, space);
        // Once the player is destroyed, inky compares equal to null and the force shows as 0.
        // After that, each live object adds its text if it has a Text, or its tag and position if
        // it is tagged, and untagged ones add nothing.
        return $"{Time.time:0.00}s force {(inky == null ? 0 : inky.GetComponent<Rigidbody2D>().force.y)}" + string.Concat(Engine.scene.FindAll(o => o != null)
            .ConvertAll(o => o.GetComponent<Text>() is { } text ? " | " + text.text : o.tag == "Untagged" ? "" : $" | {o.tag} {o.transform.position.x:0.##},{o.transform.position.y:0.##}"));
    }

    /// <summary>
    /// Every GameObject joins the scene when it is constructed, so live: false takes it out again
    /// before any component is added. This leaves a template whose Awake never runs and which the
    /// frame loop never updates. A positive width gives it a box that is width wide and 1 high.
    /// </summary>
    static GameObject Make(string tag = "Untagged", float width = 0, float x = 0, float y = 0, bool live = true)
    {
        var o = new GameObject { tag = tag, transform = { position = new(x, y) } };
        if (!live)
            Engine.scene.Remove(o);
        if (width > 0)
            o.AddComponent<Collider2D>().size = new(width, 1);
        return o;
    }

    static void Build()
    {
        var splash = Make("Ink", 1, live: false);
        splash.AddComponent<AudioSource>();
        splash.AddComponent<CollectInk>();
        splash.AddComponent<Mover>();
        var platform = Make("Platform", 4, live: false);
        platform.layer = LayerMask.NameToLayer("Blocking");
        platform.AddComponent<Rigidbody2D>();
        platform.AddComponent<Mover>();
        platform.AddComponent<SpawnPattern>().SpawnPatterns = [splash];
        var gameOver = Make(live: false);
        gameOver.AddComponent<Text>().text = "Game Over";
        inky = Make("Player", 1);
        inky.AddComponent<Rigidbody2D>();
        inky.AddComponent<Animator>();
        inky.AddComponent<PlayerBehaviour>().groundCheck = Make(y: -0.6f).transform;
        var first = Make("Platform", 10, y: -1);
        first.layer = platform.layer;
        first.AddComponent<Mover>();
        var spawnInk = first.AddComponent<SpawnInk>();
        spawnInk.inkSpawns = [Make(x: 2).transform, Make(x: 4).transform];
        spawnInk.inkSplashes = [splash];
        var game = Make();
        game.AddComponent<DestroyByBoundary>().gameOverText = gameOver;
        var spawner = game.AddComponent<SpawnPlatforms>();
        spawner.inky = inky;
        spawner.originPosition = Make(x: 12);
        spawner.platforms = [platform];
        var controller = game.AddComponent<GameController>();
        controller.inky = inky;
        controller.firstPlatform = first;
        controller.platformSpawner = spawner;
        game.AddComponent<Text>();
        game.AddComponent<ScoreManager>();
    }
}
