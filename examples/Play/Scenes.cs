/*
 * Registers a builder for each scene name with SceneManager, and the builders assemble each
 * scene's objects with the helpers. Add makes an object with one component, Make makes one with
 * several components and a prefab flag, and Set fills a serialized field by reflection and returns
 * its target so calls can nest.
 */
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Builds each scene from the game's components, as its scene file in Unity would hold them.
public static class Scenes
{
    /// <summary>
    /// Only names added here can be loaded, and lookups ignore case.
    /// </summary>
    public static void Register()
    {
        SceneManager.AddScene("startScene", StartScene);
        SceneManager.AddScene("Level1", Level);
        SceneManager.AddScene("Level2", Level);
        // These screens hold only a LevelManager, reached through click commands.
        SceneManager.AddScene("GameOverScreen", () => Add<LevelManager>("Buttons"));
        SceneManager.AddScene("WinningScreen", () => Add<LevelManager>("Buttons"));
        SceneManager.AddScene("Scores", ScoresScene);
    }

    private static void StartScene()
    {
        var dropdown = Add<TMP_Dropdown>("Difficulty Dropdown");
        dropdown.options.AddRange(new[] { "Easy", "Normal", "Hard" }.Select(option => new TMP_Dropdown.OptionData(option)));
        // Add sends Awake as the component is added, so Awake runs before Set fills
        // difficultyDropdown and difficultyDisplayText.
        var difficulty = Set(Add<DifficultyManager>("Difficulty Manager"), "difficultyDropdown", dropdown);
        Set(difficulty, "difficultyDisplayText", Add<TMP_Text>("Difficulty Text"));
        Add<LevelManager>("Buttons");
        Add<MusicPlayer>("Music Player");
    }

    private static void Level()
    {
        // Tagged so Camera.main finds it.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Make("Background", false, typeof(MeshRenderer), typeof(BackgroundScroller));
        var player = Player();
        Add<GameController>("Game Controller");
        Add<MusicPlayer>("Music Player");
        // One enemy prefab serves all three waves.
        var enemy = Make("Enemy", true, typeof(EnemyPathing), typeof(Damage), typeof(Collider2D));
        // Wave 1 runs from (-6,4) to (0,1) to (6,4), wave 2 along y = 2 and wave 3 down x = -5;
        // each keeps WaveConfig's defaults of 5 enemies, 0.5 apart, speed 2.
        Set(Add<EnemySpawner>("Enemy Spawner"), "waveConfigList", new List<WaveConfig>
        {
            Wave(enemy, new Vector3(-6f, 4f, 0f), new Vector3(0f, 1f, 0f), new Vector3(6f, 4f, 0f)),
            Wave(enemy, new Vector3(6f, 2f, 0f), new Vector3(-6f, 2f, 0f)),
            Wave(enemy, new Vector3(-5f, 6f, 0f), new Vector3(-5f, -6f, 0f)),
        });
        var spawner = Add<SpawnMoney>("Money Spawner");
        Set(spawner, "moneyPrefab", Make("Money Bag", true, typeof(Money), typeof(MoneyPickup), typeof(Drop), typeof(Collider2D)));
        Set(spawner, "crownPrefab", Make("Crown", true, typeof(CrownPickup), typeof(Drop), typeof(Collider2D)));
        Set(spawner, "shieldPrefab", Make("Shield", true, typeof(ShieldPickup), typeof(Drop), typeof(Collider2D)));
        var balls = Add<SpawnBall>("Ball Spawner");
        balls.transform.position = new Vector3(3f, 4f, 0f);
        // A public field, so it is assigned without Set.
        balls.electricBallPrefab = Make("Electric Ball", true, typeof(Rigidbody2D), typeof(Damage), typeof(DeleteBall), typeof(Collider2D), typeof(Renderer));
        var moneyPath = Path(new Vector3(-6f, 0f, 0f), new Vector3(0f, -4f, 0f), new Vector3(6f, 0f, 0f));
        // pathPrefabb is set on a WaveConfigs instance, a separate type from WaveConfig.
        var moneyWave = Set(ScriptableObject.CreateInstance<WaveConfigs>(), "pathPrefabb", moneyPath);
        // A money bag in the scene, not a prefab, whose MoneyPathing gets that wave as its
        // waveConfig.
        Set(Make("Money Bag", false, typeof(Money), typeof(MoneyPickup), typeof(Collider2D), typeof(MoneyPathing)).GetComponent<MoneyPathing>(), "waveConfig", moneyWave);
        var timer = Set(Add<LevelTimer>("Level Timer"), "timerText", Add<TMP_Text>("Timer Text"));
        var prepare = Add<TMP_Text>("Prepare Text");
        prepare.text = "Get ready for the next level!";
        Set(timer, "prepareText", prepare);
        // TMP_Text is added after HealthDisplay on the same object, so HealthDisplay's Awake runs
        // before that text exists; the same holds for the score text.
        Add<HealthDisplay>("Health Text").gameObject.AddComponent<TMP_Text>();
        Add<ScoreDisplayer>("Score Text").gameObject.AddComponent<TMP_Text>();
    }

    // The player, at the bottom of the screen; in Level2 it removes itself when Level1's came over.
    private static GameObject Player()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0f, -4f, 0f);
        // The inner Set fills coinParticles and returns the PlayerScript, on which the outer Set
        // fills coinSound.
        Set(Set(player.AddComponent<PlayerScript>(), "coinParticles", Make("Coin Particles", true)), "coinSound", new AudioClip());
        var health = Set(player.AddComponent<PlayerHealth>(), "explosionParticles", Make("Explosion Particles", true));
        var shield = new GameObject("Shield Visual");
        shield.transform.parent = player.transform;
        Set(Set(health, "shieldVisual", shield), "hitSound", new AudioClip());
        player.AddComponent<Animator>();
        player.AddComponent<PlayerMovement>();
        player.AddComponent<Collider2D>();
        return player;
    }

    private static void ScoresScene()
    {
        var scores = Add<HighScoreManager>("High Scores");
        // Each field gets its own text object, named after the field.
        foreach (var field in new[] { "ScoreText1", "ScoreText2", "ScoreText3" })
        {
            Set(scores, field, Add<TMP_Text>(field));
        }
        Add<LevelManager>("Buttons");
    }

    public static WaveConfig Wave(GameObject enemy, params Vector3[] waypoints)
    {
        return Set(Set(ScriptableObject.CreateInstance<WaveConfig>(), "enemyPrefab", enemy), "pathPrefab", Path(waypoints));
    }

    public static GameObject Path(params Vector3[] waypoints)
    {
        // Because the path is a prefab, its waypoints are out of the scene too, since InScene
        // looks only at the root's isAsset.
        var path = Make("Path", true);
        foreach (var waypoint in waypoints)
        {
            var point = new GameObject("Waypoint").transform;
            point.parent = path.transform;
            // With the path at the origin, each waypoint's local position equals the given point.
            point.position = waypoint;
        }
        return path;
    }

    public static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    // An object with its components; a prefab is kept out of the scene until it is instantiated.
    public static GameObject Make(string name, bool prefab, params Type[] components)
    {
        // isAsset is set before any component is added, so a prefab's behaviours get no Awake
        // here.
        var made = new GameObject(name) { isAsset = prefab };
        foreach (var component in components)
        {
            made.AddComponent(component);
        }
        return made;
    }

    // Sets a serialized field, as Unity's inspector does.
    public static T Set<T>(T target, string field, object value)
    {
        for (var type = target.GetType(); type != null; type = type.BaseType)
        {
            // DeclaredOnly finds only the fields a class declares itself, so the loop climbs the
            // base types to reach a parent's private fields; a name that no class declares is
            // skipped silently.
            type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.SetValue(target, value);
        }
        return target;
    }
}
