/*
 * Builds the level's scene by hand: each object is a new GameObject at given coordinates with one
 * component added, and private fields are filled through Engine.Set by name. Everything is made
 * before Engine.Start, so every script exists when Awake and then Start go out in creation order.
 * The public fields hand the caller the player, camera, checkpoint and death area.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;

// The small level that the example plays: its objects made in a scene's order, with their fields set as the scene file would.
public class SmallLevel
{
    public readonly Collider2D player;
    public readonly Camera camera;
    public readonly Checkpoint checkpoint;
    public readonly GameObject deathArea;

    public SmallLevel()
    {
        // Destroys the previous scene's objects and coroutines, so a level built again, as the
        // tests do, starts empty.
        Engine.NewScene();
        Add<SaveLoadSystem>("SaveLoadSystem");
        Add<SettingsManager>("SettingsManager");
        Add<Timer>("Timer");
        LevelData data = Add<LevelData>("LevelData");
        // Times are in the seconds Timer counts; goldDeaths keeps its default of 0.
        data.goldTime = 30;
        data.silverTime = 60;
        data.bronzeTime = 120;
        data.silverDeaths = 3;
        data.bronzeDeaths = 10;

        Particles particles = Add<Particles>("Particles");
        foreach (string effect in new[] { "dasherParticles", "resetDashParticles", "deathParticles" })
        {
            Engine.Set(particles, effect, Add<ParticleSystem>(effect));
        }

        player = Add<Collider2D>("Player", 0, 3);
        player.gameObject.tag = "Player";
        player.gameObject.AddComponent<PlayerMovement>();

        camera = Add<Camera>("Main Camera", 0, 0);
        camera.backgroundColor = new Color(0.2f, 0.3f, 0.5f);
        camera.gameObject.AddComponent<CameraMovement>();

        GameObject[] collectables = new GameObject[3];
        for (int i = 0; i < collectables.Length; i++)
        {
            // Collectables stand at x = 1, 2 and 3 on row y = 3, with the checkpoint at x = 5 on
            // the same row.
            Collectable collectable = Add<SpriteRenderer>("Collectable", i + 1, 3).gameObject.AddComponent<Collectable>();
            Engine.Set(collectable, "collectedSprite", new Sprite { name = "Collected" });
            Engine.Set(collectable, "uncollectedSprite", new Sprite { name = "Uncollected" });
            collectables[i] = collectable.gameObject;
        }
        checkpoint = Add<SpriteRenderer>("Checkpoint", 5, 3).gameObject.AddComponent<Checkpoint>();

        Transform grid = new GameObject("Grid").transform;
        // Twelve ground cells: i % 6 and i / 6 give x from 0 to 5 on rows 0 and 1, so i = 7 gives
        // (1, 1).
        GameObject ground = Map("Ground", grid, Enumerable.Range(0, 12).Select(i => new Vector3Int(i % 6, i / 6, 0)).ToArray());
        GameObject death = Map("Death", grid, new Vector3Int(2, 2, 0));
        GameObject easyDeath = Map("EasyDeath", grid, new Vector3Int(4, 2, 0));
        GameObject easyPlatform = new GameObject("EasyPlatform");
        // Inactive from the start; it is handed below to showOnEasyMode.
        easyPlatform.SetActive(false);

        LevelLoader loader = Add<LevelLoader>("LevelLoader");
        loader.collectables = collectables;
        loader.showOnEasyMode = new[] { easyPlatform };
        loader.hideOnEasyMode = new[] { easyDeath };

        Environment environment = Add<Environment>("Environment");
        // The stub's Resources.Load gives a blank object kept out of Engine.objects, so the snow
        // template itself is never counted or sent messages.
        environment.snowParticle = Resources.Load("Prefabs/Snow");
        environment.windDirection = new Vector2(1, -1);

        deathArea = new GameObject("DeathArea");
        deathArea.transform.position = new Vector3(0, 5, 0);
        Earthquake earthquake = Add<Earthquake>("Earthquake");
        Engine.Set(earthquake, "groundMap", ground);
        Engine.Set(earthquake, "deathMap", death);
        Engine.Set(earthquake, "easyDeathMap", easyDeath);
        Engine.Set(earthquake, "topLeft", new Vector2(0, 2));
        Engine.Set(earthquake, "bottomRight", new Vector2(6, -1));
        Engine.Set(earthquake, "deathArea", deathArea);

        DrawDeaths deaths = Add<Tilemap>("DeathMap").gameObject.AddComponent<DrawDeaths>();
        Engine.Set(deaths, "tilemap", deaths.GetComponent<Tilemap>());
        Engine.Set(deaths, "whiteTile", new Tile());
        // Colours run from yellow at 0 to red at 1.
        Engine.Set(deaths, "gradient", new Gradient { colorKeys = new[] { new GradientColorKey(new Color(1, 1, 0), 0), new GradientColorKey(new Color(1, 0, 0), 1) } });
    }

    /// <summary>
    /// Returns the one component added; the Transform comes with every GameObject.
    /// </summary>
    static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject.AddComponent<T>();
    }

    static GameObject Map(string name, Transform grid, params Vector3Int[] cells)
    {
        Tilemap map = Add<Tilemap>(name);
        map.transform.parent = grid;
        foreach (Vector3Int cell in cells)
        {
            map.SetTile(cell, new Tile());
        }
        return map.gameObject;
    }
}
