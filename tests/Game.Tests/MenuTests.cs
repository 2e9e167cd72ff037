public class MenuTests : GameTest
{
    [Fact]
    public void TheDifficultyMenuShowsTheChoiceAndStartsLevel1WithIt()
    {
        Load("startScene");
        Assert.Equal(-1, PlayerPrefs.GetInt("Difficulty", -1));
        Assert.Equal("Selected Difficulty: Easy", Find<TMP_Text>().text);
        var music = Find<MusicPlayer>();

        Find<TMP_Dropdown>().value = 2;
        Assert.Equal("Selected Difficulty: Hard", Find<TMP_Text>().text);
        Find<DifficultyManager>().StartGame();
        Play(0.02f);

        Assert.Equal(3, PlayerPrefs.GetInt("Difficulty"));
        Assert.True(music == null);
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void EachButtonLoadsItsScene()
    {
        foreach (var (button, scene) in new[] { ("loadStartMenu", "startScene"), ("StartLevel", "Level1"), ("StartLeveltwo", "Level2"),
            ("GameOver", "GameOverScreen"), ("Winning", "WinningScreen"), ("ScoresScene", "Scores") })
        {
            Load("GameOverScreen");
            typeof(LevelManager).GetMethod(button).Invoke(Find<LevelManager>(), null);
            Play(0.02f);
            Assert.Equal(scene, Scene);
        }
    }

    [Fact]
    public void TheMusicLivesOnAcrossLevelsUntilAButtonRemovesIt()
    {
        Load("Level1");
        var music = Find<MusicPlayer>();
        Load("Level2");
        Assert.Same(music, Assert.Single(Object.FindObjectsOfType<MusicPlayer>()));

        Load("GameOverScreen");
        Find<LevelManager>().RemoveSoundGoStart();
        Play(0.02f);
        Assert.True(music == null);

        Find<LevelManager>().QuitGame();
        Assert.True(Application.quitRequested);
    }
}
