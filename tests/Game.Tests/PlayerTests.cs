public class PlayerTests : GameTest
{
    [Fact]
    public void TheAxisMovesThePlayerAtItsSpeedWithinTheBorders()
    {
        Load("Level1");
        Input.SetAxis("Horizontal", 1f);
        Play(0.1f);
        var player = Find<PlayerMovement>();
        Assert.Equal(1f, player.transform.position.x, 3);
        Assert.Equal(1f, player.GetComponent<Animator>().GetFloat("MoveX"));
        Assert.True(player.GetComponent<Animator>().GetBool("IsMoving"));

        Play(0.5f);
        Input.SetAxis("Horizontal", 0f);
        Play(0.02f);
        Assert.Equal(3f, player.transform.position.x);
        Assert.False(player.GetComponent<Animator>().GetBool("IsMoving"));
    }

    [Fact]
    public void PickupsAddToTheScoreAndAShieldTakesTheNextHit()
    {
        Load("Level1");
        var bag = AtPlayer(typeof(Money), typeof(MoneyPickup), typeof(Collider2D));
        var crown = AtPlayer(typeof(CrownPickup), typeof(Collider2D));
        Play(0.04f);
        Assert.Equal(25, Find<PlayerScript>().GetScore());
        Assert.Contains("Score: 25", Texts());
        Assert.True(bag == null && crown == null);

        AtPlayer(typeof(ShieldPickup), typeof(Collider2D));
        Play(0.02f);
        AtPlayer(typeof(Damage), typeof(Collider2D));
        AtPlayer(typeof(Damage), typeof(Collider2D));
        Play(0.02f);
        Assert.Equal(90, Find<PlayerHealth>().GetHealth());
    }

    [Fact]
    public void HitsTakeHealthByDifficultyUntilTheGameIsOver()
    {
        foreach (var (difficulty, health, damage) in new[] { (1, 150, 7), (2, 100, 10), (3, 80, 15) })
        {
            PlayerLoop.Clear();
            Load("Level1", difficulty);
            Assert.Equal(health, Find<PlayerHealth>().GetHealth());
            var enemy = AtPlayer(typeof(Damage), typeof(Collider2D));
            Play(0.04f);
            Assert.Contains("Health: " + (health - damage), Texts());
            Assert.True(enemy == null);
        }

        for (int hit = 0; hit < 5; hit++)
        {
            AtPlayer(typeof(Damage), typeof(Collider2D));
        }
        Play(0.04f);
        Assert.Equal("GameOverScreen", Scene);
        Assert.True(PlayerScript.Instance == null);
    }
}
