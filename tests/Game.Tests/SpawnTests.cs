public class SpawnTests : GameTest
{
    [Fact]
    public void EnemiesFollowTheirWavePathAtTheDifficultysSpeedAndAreGoneAtItsEnd()
    {
        foreach (var (difficulty, speed) in new[] { (1, 1.6f), (2, 2f), (3, 2.6f) })
        {
            PlayerLoop.Clear();
            PlayerPrefs.SetInt("Difficulty", difficulty);
            var enemy = Scenes.Make("Enemy", true, typeof(EnemyPathing));
            var wave = Scenes.Wave(enemy, new Vector3(1f, 0f, 0f), new Vector3(1f, 10f, 0f));
            Scenes.Set(Scenes.Add<EnemySpawner>("Enemy Spawner"), "waveConfigList", new List<WaveConfig> { wave });
            Play(0.04f);
            var first = Find<EnemyPathing>();
            Assert.Equal(new Vector3(1f, 0f, 0f), first.transform.position);

            Play(1f);
            Assert.Equal(speed, first.transform.position.y, 3);
            Play(10f / speed - 0.9f);
            Assert.True(first == null);
        }
    }

    [Fact]
    public void PickupsFallFromTheTopWithinTheirSpawnTimesAndAreGoneAtTheBottom()
    {
        Load("Level1");
        var firstSeen = new Dictionary<string, float>();
        var drops = new List<Drop>();
        for (float time = 0f; time < 15.05f; time += 0.02f)
        {
            Play(0.02f);
            foreach (var drop in Object.FindObjectsOfType<Drop>().Except(drops))
            {
                drops.Add(drop);
                firstSeen.TryAdd(drop.name, time);
                Assert.InRange(drop.transform.position.x, -3f, 3f);
                Assert.InRange(drop.transform.position.y, 5.9f, 6f);
            }
        }

        Assert.InRange(firstSeen["Money Bag(Clone)"], 1f, 3.05f);
        Assert.InRange(firstSeen["Crown(Clone)"], 5f, 10.05f);
        Assert.InRange(firstSeen["Shield(Clone)"], 8f, 15.05f);
        Play(4.1f);
        Assert.All(drops, drop => Assert.True(drop == null));
    }

    [Fact]
    public void AMoneyBagFollowsItsPathAtTheConfigsSpeedAndIsGoneAtItsEnd()
    {
        var path = Scenes.Path(new Vector3(1f, 0f, 0f), new Vector3(6f, 0f, 0f));
        var wave = Scenes.Set(ScriptableObject.CreateInstance<WaveConfigs>(), "pathPrefabb", path);
        var bag = Scenes.Set(Scenes.Add<MoneyPathing>("Money Bag"), "waveConfig", wave);
        Play(1.02f);
        Assert.Equal(3.5f, bag.transform.position.x, 3);

        Play(1.1f);
        Assert.True(bag == null);
    }

    [Fact]
    public void ABallIsShotEvery2SecondsHitsThePlayerUnderItAndIsGoneOutOfView()
    {
        Load("Level1");
        var first = Find<DeleteBall>();
        Play(1.5f);
        Assert.True(first == null);
        Assert.Equal(100, Find<PlayerHealth>().GetHealth());

        Input.SetAxis("Horizontal", 1f);
        Play(0.46f);
        Assert.Null(Find<DeleteBall>());
        Play(0.08f);
        var second = Find<DeleteBall>();
        Assert.NotNull(second);
        Play(1f);
        Assert.True(second == null);
        Assert.Equal(90, Find<PlayerHealth>().GetHealth());
    }
}
