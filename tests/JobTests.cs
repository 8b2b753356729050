using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing the game does.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void StartMenu()
    {
        var menu = Scenes.StartMenu();
        // One frame runs the menu's Start, after which loadingImg is expected to be hidden.
        Engine.RunFrames(1);
        Assert.False(menu.loadingImg.activeSelf);
        menu.openThisLink("https://example.com/game");
        Assert.Equal("https://example.com/game", Application.openedURL);
        menu.quitGame();
        Assert.True(Application.quitRequested);
        // The argument "anything" still loads "newShop", so the scene that gotoLevel loads does
        // not follow the name passed in.
        menu.gotoLevel("anything");
        Assert.True(menu.loadingImg.activeSelf);
        Assert.Equal("newShop", SceneManager.loadedScene);
    }

    [Fact]
    public void VehiclePicker()
    {
        // The time scale is set to 0.5 before the shop exists, so the check after one frame shows
        // that the shop's first frame puts it back to 1.
        Time.timeScale = 0.5f;
        var shop = Scenes.Shop();
        Engine.RunFrames(1);
        Assert.Equal(1, Time.timeScale);
        // Exactly one vehicle and one description may be shown, and both at the same index.
        void Shows(int index)
        {
            Assert.Equal(index, shop.vehicles.ToList().FindIndex(v => v.activeSelf));
            Assert.Single(shop.vehicles, v => v.activeSelf);
            Assert.Equal(index, shop.descriptions.ToList().FindIndex(d => d.activeSelf));
            Assert.Single(shop.descriptions, d => d.activeSelf);
        }
        // Starting at index 0, three moves right give 1, 2, then wrap to 0; three moves left give
        // 2, 1, then 0 again, so both directions wrap around the three vehicles.
        foreach (var index in new[] { 1, 2, 0 }) { shop.moveRight(); Shows(index); }
        foreach (var index in new[] { 2, 1, 0 }) { shop.moveLeft(); Shows(index); }
        // This extra move left wraps from 0 to index 2, the value vehiclesSelection is expected to
        // save; changeDiscription(3) asks for an index past the three descriptions and leaves none
        // shown.
        shop.moveLeft();
        shop.changeDiscription(3);
        Assert.DoesNotContain(shop.descriptions, d => d.activeSelf);
        shop.vehiclesSelection();
        Assert.Equal(2, PlayerPrefs.GetInt("selectedVehicle"));
        Assert.Equal("Level", SceneManager.loadedScene);
        shop.backToMain();
        Assert.Equal("StartMenu", SceneManager.loadedScene);
    }

    [Fact]
    public void ShopScrollArrows()
    {
        // Each step sets the scrollbar and runs one frame before reading the arrows. The arrows
        // depend on the last state as well as the value: 0.1 keeps the left arrow hidden when
        // coming from 0 but shows it when coming from 0.5, and 0.98 keeps the right arrow hidden
        // when coming from 1 while 0.9 shows it.
        var bar = Scenes.Add<Scrollbar>("Scrollbar");
        var arrows = bar.gameObject.AddComponent<arrowhndr>();
        arrows.leftArrow = new GameObject("leftArrow");
        arrows.rightArrow = new GameObject("rightArrow");
        void Scroll(float value, bool left, bool right)
        {
            bar.value = value;
            Engine.RunFrames(1);
            Assert.Equal(left, arrows.leftArrow.activeSelf);
            Assert.Equal(right, arrows.rightArrow.activeSelf);
        }
        Scroll(0, false, true);
        Scroll(0.1f, false, true);
        Scroll(0.5f, true, true);
        Scroll(0.1f, true, true);
        Scroll(1, true, false);
        Scroll(0.98f, true, false);
        Scroll(0.9f, true, true);
    }

    [Fact]
    public void SlidingPanel()
    {
        // No frame is run, so the panel methods must act at once: moving in sets isIN, clears
        // isOut and swaps btn1 off for btn2, and moving out does the reverse.
        var mover = Scenes.Add<buttonMover>("mover");
        mover.mAnimator = Scenes.Add<Animator>("panel");
        mover.btn1 = new GameObject("btn1");
        mover.btn2 = new GameObject("btn2");
        mover.panalMoverIN();
        Assert.True(mover.mAnimator.GetBool("isIN"));
        Assert.False(mover.mAnimator.GetBool("isOut"));
        Assert.False(mover.btn1.activeSelf);
        Assert.True(mover.btn2.activeSelf);
        mover.panalMoverout();
        Assert.False(mover.mAnimator.GetBool("isIN"));
        Assert.True(mover.mAnimator.GetBool("isOut"));
        Assert.True(mover.btn1.activeSelf);
        Assert.False(mover.btn2.activeSelf);
    }

    [Fact]
    public void WreckEnemiesToWin()
    {
        // currentLevel must be set before the first frame, since the level's scripts are built for
        // level 3 here.
        PlayerPositionManager.currentLevel = 3;
        var (manager, hud, player, enemies) = Scenes.Level(3);
        Engine.RunFrames(1);
        var first = enemies[0];
        Scenes.Ram(player, first);
        // One ram is expected to take the enemy's bar from 1 to 0.84, a loss of 0.16 per contact.
        Assert.Equal(0.84f, first.car3Dhealth.fillAmount, 4);
        Scenes.Wreck(player, first);
        // The wreck is marked by the tag turning to "DesEnemy", which is also what stops Wreck's
        // loop; the wreck model and particles show and the chase object hides.
        Assert.Equal("DesEnemy", first.tag);
        Assert.True(first.destCar.activeSelf && first.particle.activeSelf);
        Assert.False(first.chasei.activeSelf);
        // 1.9 s is 114 frames: by then the kill count reads "1" but the body is not yet kinematic;
        // 12 more frames (0.2 s) make it kinematic while the car is still active, and 60 more (1
        // s) deactivate it.
        Engine.RunSeconds(1.9f);
        Assert.Equal("1", hud.levelFourEnemyCount.text);
        Assert.False(first.GetComponent<Rigidbody>().isKinematic);
        Engine.RunSeconds(0.2f);
        Assert.True(first.GetComponent<Rigidbody>().isKinematic);
        Assert.True(first.gameObject.activeSelf);
        Engine.RunSeconds(1);
        Assert.False(first.gameObject.activeSelf);

        // After the remaining two wrecks, the first action camera is expected to come on, the RCC
        // camera to go off and the other two action cameras to stay off, and later the complete
        // panel to show.
        Scenes.Wreck(player, enemies[1]);
        Scenes.Wreck(player, enemies[2]);
        ShowsAfter(3, first.ActionCams[0]);
        Assert.False(first.RCC_Cam.activeSelf);
        Assert.False(first.ActionCams[1].activeSelf || first.ActionCams[2].activeSelf);
        ShowsAfter(6.9f, manager.levelCompletePanel);
    }

    [Fact]
    public void PlayerCarDamage()
    {
        // Level 1 with a single enemy, used only as the source of the hits.
        PlayerPositionManager.currentLevel = 1;
        var (manager, _, player, enemies) = Scenes.Level(1);
        Engine.RunFrames(1);
        Assert.False(player.destructModel.activeSelf || player.particleSystem.activeSelf);
        var hit = new Collision(enemies[0].gameObject);
        Send(player, "OnCollisionEnter", hit);
        // One hit is expected to take 0.028 from both the screen bar and the car's own bar.
        Assert.Equal(0.972f, player.UIhealth.fillAmount, 4);
        Assert.Equal(0.972f, player.car3Dhealth.fillAmount, 4);
        // With the first hit this makes 35, leaving 1 − 35 × 0.028 = 0.02, so the car is not
        // wrecked yet; the 36th hit would reach −0.008, which fillAmount clamps to 0, and that one
        // wrecks it.
        for (int i = 1; i < 35; i++) Send(player, "OnCollisionEnter", hit);
        Assert.False(player.destructModel.activeSelf);
        Send(player, "OnCollisionEnter", hit);
        Assert.True(player.destructModel.activeSelf && player.particleSystem.activeSelf);
        Assert.False(player.chasei.activeSelf);
        // The failed panel follows the player's wreck.
        ShowsAfter(2, manager.levelFailedPanel);
    }

    [Fact]
    public void ObstacleDamage()
    {
        var manager = Scenes.Results();
        var obstacle = Scenes.Add<healthManager>("obstacle");
        obstacle.UIhealth = Scenes.Add<Image>("UIhealth");
        obstacle.car3Dhealth = Scenes.Add<Image>("car3Dhealth");
        Engine.RunFrames(1);
        var player = Body("Player");
        // A trigger touch by the player is expected to take 0.09 from the screen bar only; the car
        // bar stays at 1.
        Send(obstacle, "OnTriggerEnter", player);
        Assert.Equal(0.91f, obstacle.UIhealth.fillAmount, 4);
        Assert.Equal(1, obstacle.car3Dhealth.fillAmount);
        var hit = new Collision(player.gameObject);
        Send(obstacle, "OnCollisionEnter", hit);
        // A collision then takes 0.028 from both: 0.91 − 0.028 = 0.882 and 1 − 0.028 = 0.972.
        Assert.Equal(0.882f, obstacle.UIhealth.fillAmount, 4);
        Assert.Equal(0.972f, obstacle.car3Dhealth.fillAmount, 4);
        while (obstacle.UIhealth.fillAmount > 0.028f) Send(obstacle, "OnCollisionEnter", hit);
        Assert.False(manager.levelFailedPanel.activeSelf);
        Send(obstacle, "OnCollisionEnter", hit);
        Assert.True(manager.levelFailedPanel.activeSelf);

        manager.levelFailedPanel.SetActive(false);
        // From 0.1 one trigger leaves 0.01, which does not fail; a second takes it below 0, which
        // does.
        obstacle.UIhealth.fillAmount = 0.1f;
        Send(obstacle, "OnTriggerEnter", player);
        Assert.False(manager.levelFailedPanel.activeSelf);
        Send(obstacle, "OnTriggerEnter", player);
        Assert.True(manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void CoinMission()
    {
        PlayerPositionManager.currentLevel = 4;
        var manager = Scenes.Results();
        // Level 4 with eleven coins, each carrying a map marker.
        var coins = Enumerable.Range(0, 11).Select(i => Scenes.Add<coinDestinationMission>("coin" + i)).ToArray();
        foreach (var coin in coins) coin.gameObject.AddComponent<MapMarker>();
        Engine.RunFrames(1);
        var player = Body("Player");
        Send(coins[0], "OnTriggerEnter", player);
        Engine.RunFrames(1);
        // The marker on the collected coin is expected to be gone after one more frame, and the
        // other coins' markers to stay.
        Assert.Null(coins[0].GetComponent<MapMarker>());
        Assert.NotNull(coins[1].GetComponent<MapMarker>());
        // Coins 0 to 8 are nine different coins; a second touch of coin 0 is expected not to
        // complete the level, while coin 9, the tenth different coin, does.
        for (int i = 1; i < 9; i++) Send(coins[i], "OnTriggerEnter", player);
        Send(coins[0], "OnTriggerEnter", player);
        Engine.RunSeconds(3);
        Assert.False(manager.levelCompletePanel.activeSelf);
        Send(coins[9], "OnTriggerEnter", player);
        ShowsAfter(2, manager.levelCompletePanel);

        manager.levelCompletePanel.SetActive(false);
        // With the panel hidden again, an eleventh coin is expected not to show it a second time.
        Send(coins[10], "OnTriggerEnter", player);
        Engine.RunSeconds(3);
        Assert.False(manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void SpeedMission()
    {
        // The saved vehicle 2 decides which action camera the finish line turns on.
        PlayerPrefs.SetInt("selectedVehicle", 2);
        var manager = Scenes.Results();
        var finish = Scenes.Add<SpeedMission>("finish");
        finish.RCC_Cam = new GameObject("RCC_Camera");
        finish.ActionCams = new[] { new GameObject("ActionCam0"), new GameObject("ActionCam1"), new GameObject("ActionCam2") };
        Engine.RunFrames(1);
        Assert.DoesNotContain(finish.ActionCams, c => c.activeSelf);
        Send(finish, "OnTriggerEnter", Body("Player"));
        Assert.False(finish.RCC_Cam.activeSelf);
        // Only action camera 2 is expected on, the index saved as selectedVehicle, with the RCC
        // camera off.
        Assert.Equal(new[] { false, false, true }, finish.ActionCams.Select(c => c.activeSelf));
        ShowsAfter(10, manager.levelCompletePanel);
    }

    [Fact]
    public void FailingZones()
    {
        var manager = Scenes.Results();
        var water = Scenes.Add<waterFailedMission>("water");
        var load = Scenes.Add<levelObjects>("load");
        Engine.RunFrames(1);
        // Water touched by the player fails the level.
        Send(water, "OnTriggerEnter", Body("Player"));
        ShowsAfter(1, manager.levelFailedPanel);

        manager.levelFailedPanel.SetActive(false);
        // The load failing on contact with an object tagged "terrain" checks the tag of what it
        // hits, not its name.
        Send(load, "OnCollisionEnter", new Collision(new GameObject("ground") { tag = "terrain" }));
        ShowsAfter(2, manager.levelFailedPanel);
    }

    [Fact]
    public void Shooting()
    {
        var bullet = new GameObject("bullet");
        bullet.AddComponent<Rigidbody>();
        var gun = Scenes.Add<firing>("gun");
        // Turning the gun 90° about y points its forward along +x, which is why the shot's
        // velocity is expected to be (500, 0, 0).
        gun.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        gun.Bullet = bullet;
        gun.Bullet_Emitter = new GameObject("emitter");
        gun.Bullet_Emitter.transform.position = new Vector3(1, 2, 3);
        gun.Bullet_Forward_Force = 500;
        var enemy = Scenes.Add<enemyFiring>("enemy");
        enemy.Bullet = bullet;
        enemy.Bullet_Emitter = gun.Bullet_Emitter;
        Engine.RunFrames(1);

        gun.PlayerFire();
        var shot = Find("bullet(Clone)");
        Near(new Vector3(1, 2, 3), shot.transform.position);
        // The shot's up is expected along −x, so its rotation is the gun's turned further, not the
        // gun's alone.
        Near(new Vector3(-1, 0, 0), shot.transform.rotation * Vector3.up);
        Near(new Vector3(500, 0, 0), shot.GetComponent<Rigidbody>().velocity);
        // 0.9 s (54 frames) finds the shot still present; 0.2 s more (12 frames) finds it gone.
        Engine.RunSeconds(0.9f);
        Assert.NotNull(Find("bullet(Clone)"));
        Engine.RunSeconds(0.2f);
        Assert.Null(Find("bullet(Clone)"));

        // One frame, 54 and 12 make 67 frames so far, so 32 more bring the total to 99 with no
        // enemy shot; the 100th frame brings one. That shot is gone by frame 198, and another
        // appears at frame 199.
        Engine.RunFrames(100 - 67 - 1);
        Assert.Null(Find("bullet(Clone)"));
        Engine.RunFrames(1);
        Assert.NotNull(Find("bullet(Clone)"));
        Engine.RunFrames(98);
        Assert.Null(Find("bullet(Clone)"));
        Engine.RunFrames(1);
        Assert.NotNull(Find("bullet(Clone)"));
    }

    [Fact]
    public void LevelHud()
    {
        // Expected enemy totals by level 0 to 10; levels 0, 1 and 10 show no total.
        string[] totals = { null, null, "1", "3", "5", "6", "7", "8", "9", "10", null };
        for (int level = 0; level <= 10; level++)
        {
            // Each level starts from a clean engine so that the HUD's first frame reads that level
            // alone.
            Engine.Reset();
            PlayerPositionManager.currentLevel = level;
            var hud = Scenes.Level(0).hud;
            Engine.RunFrames(1);
            // The fire button hides only on level 0, the enemy-down image on levels 0, 1 and 10,
            // and the free-mode health bar only on level 10.
            Assert.Equal(level != 0, hud.fireBtn.activeSelf);
            Assert.Equal(level is not (0 or 1 or 10), hud.enemyDownImage.activeSelf);
            Assert.Equal(level != 10, hud.healthBarForFreeMode.activeSelf);
            Assert.Equal(totals[level], hud.totalEnemy.GetComponent<Text>().text);
        }
    }

    [Fact]
    public void CamerasFollow()
    {
        // Vehicle 1 is the one the box camera and the watcher follow.
        PlayerPrefs.SetInt("selectedVehicle", 1);
        var cars = new[] { new GameObject("car0"), new GameObject("car1"), new GameObject("car2") };
        cars[1].transform.position = new Vector3(0, 0, 10);
        cars[2].transform.position = new Vector3(-5, 0, 0);
        var orbit = Scenes.Add<camRotate>("orbitCam");
        orbit.player = cars[0];
        orbit.transform.position = new Vector3(10, 0, 0);
        var box = Scenes.Add<boxForRCC>("box");
        box.cars = cars;
        box.rccCam = new GameObject("rccCam");
        box.rccCam.transform.position = new Vector3(0, 0, 20);
        var follower = Scenes.Add<target>("follower");
        follower.targett = cars[2];
        var watcher = Scenes.Add<lookToPlayer>("watcher");
        watcher.cars = cars.Select(c => c.transform).ToArray();
        var slow = Scenes.Add<lookplayer>("slowWatcher");
        slow.cars = cars;
        slow.transform.position = new Vector3(10, 0, 10);
        cars[2].transform.rotation = Quaternion.Euler(new Vector3(0, 30, 0));

        Engine.RunFrames(99);
        // After 99 frames the slow watcher still faces the default +z; on frame 100 it turns
        // toward car 1 at (0, 0, 10), straight along −x from (10, 0, 10).
        Near(Vector3.forward, slow.transform.forward);
        Engine.RunFrames(1);
        Near(new Vector3(-1, 0, 0), slow.transform.forward);
        Engine.RunFrames(20);
        // The orbit camera is expected at its start (10, 0, 0) turned 40° about the world up
        // around car 0, using cos 40° = 0.7660 and sin 40° = 0.6428.
        Near(new Vector3(10 * 0.7660f, 0, -10 * 0.6428f), orbit.transform.position);
        // The RCC camera is expected at its start turned 20° about the world up around car 1 at
        // (0, 0, 10): offset (0, 0, 10) becomes (10 sin 20°, 0, 10 cos 20°).
        Near(new Vector3(10 * 0.3420f, 0, 10 + 10 * 0.9397f), box.rccCam.transform.position);
        // The follower copies car 2's position and its 30° turn exactly.
        Near(cars[2].transform.position, follower.transform.position);
        Assert.Equal(cars[2].transform.rotation, follower.transform.rotation);
        cars[1].transform.position = new Vector3(0, 0, -5);
        Engine.RunFrames(1);
        // After one frame the watcher at the origin faces car 1's new place (0, 0, −5), so its
        // forward is (0, 0, −1).
        Near(new Vector3(0, 0, -1), watcher.transform.forward);
    }

    [Fact]
    public void Gates()
    {
        var anim = Scenes.Add<Animator>("gate");
        var gateIn = Scenes.Add<inTrigger>("in");
        var gateOut = Scenes.Add<outTrigger>("out");
        gateIn.anim = gateOut.anim = anim;
        var player = Body("Player");
        // An out-trigger first, then an in-trigger, leaves gateDown set and gateUp clear; a later
        // out-trigger sets gateUp without clearing gateDown.
        Send(gateOut, "OnTriggerEnter", player);
        Send(gateIn, "OnTriggerEnter", player);
        Assert.True(anim.GetBool("gateDown"));
        Assert.False(anim.GetBool("gateUp"));
        Send(gateOut, "OnTriggerEnter", player);
        Assert.True(anim.GetBool("gateUp"));
        Assert.True(anim.GetBool("gateDown"));
    }
}
