public class LevelTests : GameTest
{
    [Fact]
    public void TheTimerCountsDownThenClearsTheLevelAndLeadsToTheNext()
    {
        Load("Level1");
        Scenes.Set(Scenes.Set(Find<SpawnMoney>(), "minMoneySpawnTime", 0.5f), "maxMoneySpawnTime", 0.5f);
        Play(1f);
        Assert.Contains("Survive for: 59s", Texts());

        Play(58.9f);
        var enemies = Object.FindObjectsOfType<EnemyPathing>();
        Assert.NotEmpty(enemies);
        Play(0.2f);
        Assert.All(enemies, enemy => Assert.True(enemy == null));
        Assert.Contains("Get ready for the next level!", Texts());
        Play(2.8f);
        Assert.Empty(Object.FindObjectsOfType<Money>());
        Assert.Equal("Level1", Scene);
        Play(0.2f);
        Assert.Equal("Level2", Scene);

        Play(63.2f);
        Assert.Equal("WinningScreen", Scene);
    }

    [Fact]
    public void WinningKeepsTheScoreAndANewGameStartsAtZero()
    {
        Load("Level1");
        PlayerScript.Instance.AddScore(25);
        GameController.Instance.WinGame();
        Play(0.02f);
        Assert.Equal("WinningScreen", Scene);
        Assert.Equal(25, PlayerPrefs.GetInt("LastScore"));
        Assert.True(PlayerScript.Instance == null);
        Assert.Null(Find<MusicPlayer>());

        Load("Level1");
        Assert.Contains("Score: 0", Texts());
    }

    [Fact]
    public void TheLastScoreIsRankedIntoTheTopThreeUnlessItIsZeroOrListed()
    {
        string Rank(int lastScore)
        {
            PlayerPrefs.SetInt("LastScore", lastScore);
            Load("Scores");
            return string.Join(", ", Texts());
        }

        PlayerPrefs.SetInt("HighScore1", 50);
        PlayerPrefs.SetString("HighName1", "Ann");
        PlayerPrefs.SetInt("HighScore2", 30);
        Assert.Equal("1st Ann - 50, 2nd Anonymous - 40, 3rd --- - 30", Rank(40));
        Assert.Equal("1st Anonymous - 60, 2nd Ann - 50, 3rd Anonymous - 40", Rank(60));
        Assert.Equal("1st Anonymous - 60, 2nd Ann - 50, 3rd Anonymous - 45", Rank(45));
        Assert.Equal("1st Anonymous - 60, 2nd Ann - 50, 3rd Anonymous - 45", Rank(50));
        Assert.Equal("1st Anonymous - 60, 2nd Ann - 50, 3rd Anonymous - 45", Rank(0));
    }

    [Fact]
    public void TheBackgroundScrollsUpAtItsSpeed()
    {
        Load("Level1");
        var background = Find<MeshRenderer>().material;
        float start = background.mainTextureOffset.y;
        Play(1f);
        Assert.Equal(0.3f, background.mainTextureOffset.y - start, 3);
    }
}

public class UnusedPartsTests : GameTest
{
    [Fact]
    public void TheScoreTextTheSingleScoreManagerAndTheOtherMoneyWorkAsTheirCallersWouldUseThem()
    {
        var text = Scenes.Add<UnityEngine.UI.Text>("Score Text");
        Scenes.Set(Scenes.Add<UIManager>("UI Manager"), "scoreText", text);
        UIManager.Instance.UpdateScore(7);
        Assert.Equal("Score: 7", text.text);

        var manager = Scenes.Add<ScoreManager2>("Score Manager");
        var second = Scenes.Add<ScoreManager2>("Score Manager");
        var money = Scenes.Add<MoneyCollect2>("Money");
        Assert.Equal(1, money.Returnmoney2());
        money.Hit2();
        Play(0.02f);
        Assert.True(money == null);
        Load("Scores");
        Assert.True(second == null);
        Assert.Same(manager, Find<ScoreManager2>());
    }
}
