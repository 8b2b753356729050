/*
 * Checks the game's core rules by building small scenes, running time forward and reading panel,
 * health and camera state. Each test sets the static PlayerPositionManager.currentLevel first,
 * then builds the scene with Scenes, runs frames or seconds with Engine, and asserts on the
 * result.
 */
using UnityEngine;
using Xunit;

/// <summary>The branches that the game rests on.</summary>
public class RuleTests : SceneTest
{
    /// <summary>
    /// Level 2 with one enemy and level 4 with five complete on the last wreck, but level 1 with
    /// two enemies does not.
    /// </summary>
    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(4, 5, true)]
    [InlineData(1, 2, false)]
    public void TheDecidingKillCompletesTheLevel(int level, int enemyCount, bool completes)
    {
        PlayerPositionManager.currentLevel = level;
        var (manager, _, player, enemies) = Scenes.Level(enemyCount);
        Engine.RunFrames(1);
        // Wrecks every enemy but the last, so the panel must stay hidden and the first enemy's
        // camera still active.
        for (int i = 0; i < enemyCount - 1; i++) Scenes.Wreck(player, enemies[i]);
        // Eleven seconds gives any delayed completion time to show before the checks.
        Engine.RunSeconds(11);
        Assert.False(manager.levelCompletePanel.activeSelf);
        Assert.True(enemies[0].RCC_Cam.activeSelf);
        Scenes.Wreck(player, enemies[enemyCount - 1]);
        Engine.RunSeconds(11);
        Assert.Equal(completes, manager.levelCompletePanel.activeSelf);
        Assert.Equal(completes, !enemies[0].RCC_Cam.activeSelf);
    }

    [Fact]
    public void FreeModeTakesNoDamage()
    {
        // Level 10 is set, and the ram must leave all three health fills at 1.
        PlayerPositionManager.currentLevel = 10;
        var (_, _, player, enemies) = Scenes.Level(1);
        Engine.RunFrames(1);
        Scenes.Ram(player, enemies[0]);
        Assert.Equal(1, enemies[0].car3Dhealth.fillAmount);
        Assert.Equal(1, player.UIhealth.fillAmount);
        Assert.Equal(1, player.car3Dhealth.fillAmount);
    }

    [Fact]
    public void OnLevel5TheLionCountsAndCoinsDoNot()
    {
        PlayerPositionManager.currentLevel = 5;
        var manager = Scenes.Results();
        var coin = Scenes.Add<coinDestinationMission>("coin");
        var lion = Scenes.Add<coinDestinationMission>("lion", "lion");
        lion.gameObject.AddComponent<Animation>();
        Engine.RunFrames(1);
        var player = Body("Player");
        // Ten coin pickups must not complete level 5.
        for (int i = 0; i < 10; i++) Send(coin, "OnTriggerEnter", player);
        Engine.RunSeconds(3);
        Assert.False(manager.levelCompletePanel.activeSelf);

        Send(lion, "OnCollisionEnter", new Collision(player.gameObject));
        Assert.True(lion.GetComponent<Animation>().IsPlaying("death"));
        // The lion must still exist at 1.9 seconds after the collision and be gone by 2.1 seconds,
        // and the panel appears in that same window.
        Engine.RunSeconds(1.9f);
        Assert.NotNull(Find("lion"));
        Assert.False(manager.levelCompletePanel.activeSelf);
        Engine.RunSeconds(0.2f);
        Assert.Null(Find("lion"));
        Assert.True(manager.levelCompletePanel.activeSelf);
    }

    [Theory]
    [InlineData(9, true)]
    [InlineData(3, false)]
    public void OnlyLevel9CongratulatesInPlaceOfNext(int level, bool last)
    {
        PlayerPositionManager.currentLevel = level;
        var manager = Scenes.Results();
        Engine.RunFrames(1);
        // Calls levelComplete directly and runs a frame, so the panel's level10control can set its
        // buttons.
        manager.levelComplete();
        Engine.RunFrames(1);
        var panel = manager.levelCompletePanel.GetComponent<level10control>();
        Assert.Equal(!last, panel.nextBtn.activeSelf);
        Assert.Equal(last, panel.congText.activeSelf);
    }

    [Fact]
    public void CameraTriggersSetHeightAndAnimation()
    {
        var box = Scenes.Add<boxForRCC>("box");
        box.cars = new[] { new GameObject("car0"), new GameObject("car1") };
        var rcc = Scenes.Add<RCC_Camera>("rccCam");
        box.rccCam = rcc.gameObject;
        var player = Body("Player");
        // A body tagged "enemy" leaves the height at 0.
        Send(box, "OnTriggerEnter", Body("enemy"));
        Assert.Equal(0, rcc.height);
        Send(box, "OnTriggerEnter", player);
        Assert.Equal(8, rcc.height);
        // Setting the height to 5 shows that OnTriggerStay sets it back to 8.
        rcc.height = 5;
        Send(box, "OnTriggerStay", player);
        Assert.Equal(8, rcc.height);
        Send(box, "OnTriggerExit", player);
        // Leaving the box sets the height to 4.
        Assert.Equal(4, rcc.height);

        var stunt = Scenes.Add<stuntCam>("stunt");
        stunt.RCC_Cam = rcc;
        Send(stunt, "OnTriggerEnter", player);
        // The stunt trigger sets the height to 7.
        Assert.Equal(7, rcc.height);

        var finish = Scenes.Add<finishCamera>("finish");
        finish.cam = Scenes.Add<Animator>("finishCam").gameObject;
        // The Animator starts disabled, so the check shows the finish trigger turned it on.
        finish.cam.GetComponent<Animator>().enabled = false;
        Send(finish, "OnTriggerEnter", player);
        Assert.True(finish.cam.GetComponent<Animator>().enabled);
    }
}
