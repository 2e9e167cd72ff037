using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DamageTests
{
    [Fact]
    public void AnEnemyTouchingThePlayerTakesTheDifficultysDamageAndIsGone()
    {
        PlayerLoop.Clear();
        PlayerPrefs.SetInt("Difficulty", 3);
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<PlayerScript>();
        var health = player.AddComponent<PlayerHealth>();
        typeof(PlayerHealth).GetField("explosionParticles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(health, new GameObject { isAsset = true });
        player.AddComponent<Collider2D>();
        PlayerLoop.Frame(0.02f);
        var enemy = new GameObject("Enemy");
        enemy.AddComponent<Damage>();
        enemy.AddComponent<Collider2D>();

        PlayerLoop.Frame(0.02f);

        Assert.Equal(80 - 15, health.GetHealth());
        Assert.True(enemy == null);
    }
}
