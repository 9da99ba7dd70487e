/*
 * Drives the Dash scene through DashScene.Frame and checks the line it prints. The constructor
 * resets the clock, seeds the random rolls with 3 and reloads the scene, so each test starts from
 * the same objects and the same rolls, which the asserted positions rely on. Touch stands in for
 * the collisions the stub engine never computes: it sends an enter or exit message, carrying the
 * collider of the first object with a tag, to every live object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DashSceneTests
{
    public DashSceneTests()
    {
        Time.time = 0;
        Random.InitState(3);
        DashScene.Load();
    }

    /// <summary>
    /// Enumerable.Repeat is lazy, so ToList is what runs every frame before the last line is
    /// picked.
    /// </summary>
    static string Play(int frames, bool space = false) => Enumerable.Repeat(space, frames).Select(DashScene.Frame).ToList()[^1];

    // As Unity's physics would: the first object of a tag leaves, or enters, the rest.
    static void Touch(string byTag, string message = "OnTriggerExit2D")
    {
        var by = Engine.scene.Find(o => o.tag == byTag).GetComponent<Collider2D>();
        Engine.scene.FindAll(o => o != null).ForEach(o => o.SendMessage(message, by));
    }

    [Fact]
    public void SpaceJumpsAndPushesHarderInTheAir()
    {
        Assert.Contains("force 5 |", Play(1, true));
        Assert.Contains("force 0 |", Play(1, true));
        // The three calls total 25 frames, so the clock reads 1.25 s.
        Assert.Contains("force 25 | Player 0,0 | Platform -6.25,-1 |", Play(23, true)); // in the air from 1 s
    }

    [Fact]
    public void SplashesComeAtTheSpawnPointsAndOnlyInkysTouchTakesThem()
    {
        Assert.Contains("Ink 2,0 | Ink 4,0 |", Play(1));
        Touch("Platform", "OnTriggerEnter2D");
        Touch("Player", "OnTriggerEnter2D");
        Assert.Contains("Score: 2 | Ink 1.75,0 | Ink 3.75,0", Play(1));
        Assert.Contains("Score: 2 | Platform", Play(2));
    }

    [Fact]
    public void WhatLeavesIsDestroyedAndInkyLeavingEndsTheGame()
    {
        Play(1);
        Touch("Ink");
        Touch("Player");
        Touch("Platform");
        Assert.EndsWith("force 0 | Score: 0 | Ink 3.75,0 | Platform 11.75,-3.62 | Game Over", Play(1));
    }

    [Fact]
    public void TheSceneStartsAgainFiveSecondsAfterInkyIsGone()
    {
        ScoreManager.score = 4;
        Touch("Player");
        // 98 frames bring the clock to 4.9 s, short of five seconds; the next four pass it.
        Assert.DoesNotContain("Player", Play(98));
        Assert.Matches("Player .* Score: 0", Play(4));
    }

    [Fact]
    public void PlatformsComeEachSecondFromTheOriginUntilInkyIsGone()
    {
        Assert.EndsWith("| Platform 12,-3.62", Play(1));
        // Split gives one more piece than there are matches, so 5 means four platforms are listed.
        Assert.Equal(5, Play(49).Split("Platform").Length);
        Touch("Player");
        Assert.Equal(5, Play(40).Split("Platform").Length);
    }

    [Fact]
    public void APatternComesTwoUpAndAlongOnSomePlatforms() =>
        Assert.Contains("Platform -2.75,0.16 | Platform 2.25,-0.03 | Ink 4.5,1.97 |", Play(200));
}
