// The engine's part, and no more: builds each scene in code as Unity would load it (objects, tags,
// inspector fields), then plays once through the start menu, the vehicle picker and level 3.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The tag is set before the component is added, so a script can read its own tag from its
    /// first frame. The default "Untagged" is the same value a bare GameObject gets. The new object
    /// joins Engine's scene list in its constructor, so it takes part in the next frame.
    /// </summary>
    public static T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>
    /// An inactive object's scripts are skipped by every frame step, so nothing on it wakes or
    /// updates until something calls SetActive(true).
    /// </summary>
    public static GameObject Hidden(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    public static SocailManager StartMenu()
    {
        // The StartMenu test expects loadingImg hidden after the first frame and shown once
        // gotoLevel is called.
        var menu = Add<SocailManager>("Canvas");
        menu.loadingImg = new GameObject("loadingImg");
        return menu;
    }

    public static SelectionManager Shop()
    {
        var shop = Add<SelectionManager>("SelectionManager");
        // vehicles and descriptions are parallel arrays: index i of one goes with index i of the
        // other. levelName is the scene the picker loads after a selection.
        shop.vehicles = new[] { new GameObject("vehicle0"), new GameObject("vehicle1"), new GameObject("vehicle2") };
        shop.descriptions = new[] { new GameObject("description0"), new GameObject("description1"), new GameObject("description2") };
        shop.levelName = "Level";
        return shop;
    }

    /// <summary>The GameManager with its result panels, hidden until the level ends.</summary>
    public static GameManager Results()
    {
        var manager = Add<GameManager>("GameManager");
        manager.levelCompletePanel = Hidden("levelCompletePanel");
        // level10control sits on the hidden panel, so it gets no Awake or Start until
        // levelComplete shows that panel.
        var result = manager.levelCompletePanel.AddComponent<level10control>();
        result.nextBtn = new GameObject("nextBtn");
        result.congText = new GameObject("congText");
        manager.levelFailedPanel = Hidden("levelFailedPanel");
        return manager;
    }

    /// <summary>A level: the result panels, the HUD, the player's car and its enemies.</summary>
    public static (GameManager manager, levelsStuff hud, carHealth player, enemyHealth[] enemies) Level(int enemyCount)
    {
        // The GameManager is built first, so it is in the scene when the HUD, player and enemies
        // start.
        var manager = Results();
        var hud = Add<levelsStuff>("HUD");
        hud.enemyDownImage = new GameObject("enemyDownImage");
        hud.levelFourEnemyCount = Add<Text>("enemyCount");
        hud.healthBarForFreeMode = new GameObject("healthBarForFreeMode");
        // totalEnemy is kept as a GameObject, so its count is read back through
        // GetComponent<Text>.
        hud.totalEnemy = Add<Text>("totalEnemy").gameObject;
        hud.fireBtn = new GameObject("fireBtn");

        // The player is tagged "Player" and each enemy "enemy"; Wreck relies on that enemy tag.
        var player = Add<carHealth>("PlayerCar", "Player");
        player.UIhealth = Add<Image>("UIhealth");
        player.car3Dhealth = Add<Image>("car3Dhealth");
        player.destructModel = new GameObject("destructModel");
        player.particleSystem = new GameObject("particleSystem");
        player.chasei = new GameObject("chase");

        // One RCC camera and one set of three action cameras are shared by all enemies, so
        // enemies[0].ActionCams shows their state for every enemy.
        var rccCam = new GameObject("RCC_Camera");
        var actionCams = new[] { new GameObject("ActionCam0"), new GameObject("ActionCam1"), new GameObject("ActionCam2") };
        // With enemyCount 0 the array is empty and the level holds only the results, HUD and
        // player, as LevelHud uses it.
        var enemies = new enemyHealth[enemyCount];
        for (int i = 0; i < enemyCount; i++)
        {
            var enemy = enemies[i] = Add<enemyHealth>("Enemy" + i, "enemy");
            enemy.gameObject.AddComponent<Rigidbody>();
            enemy.car3Dhealth = Add<Image>("enemyHealth" + i);
            enemy.RCC_Cam = rccCam;
            enemy.ActionCams = actionCams;
            enemy.particle = new GameObject("particle" + i);
            enemy.destCar = new GameObject("destCar" + i);
            enemy.chasei = new GameObject("chase" + i);
        }
        return (manager, hud, player, enemies);
    }

    /// <summary>One ram: the physics tells both cars of the same contact.</summary>
    public static void Ram(carHealth player, enemyHealth enemy)
    {
        // Each SendMessage calls OnCollisionEnter on every script of that car, passing a Collision
        // whose gameObject is the other car.
        player.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy.gameObject));
        enemy.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
    }

    /// <summary>
    /// Rams until the enemy's tag is no longer "enemy"; in WreckEnemiesToWin it turns to "DesEnemy"
    /// when the car is wrecked.
    /// </summary>
    public static void Wreck(carHealth player, enemyHealth enemy)
    {
        while (enemy.CompareTag("enemy")) Ram(player, enemy);
    }
}

public static class Program
{
    public static void Main()
    {
        var menu = Scenes.StartMenu();
        // One frame runs Awake and Start before any button method is called.
        Engine.RunFrames(1);
        // Per the StartMenu test the loaded scene is "newShop" whatever name is passed. Loading
        // clears every object, so each scene below is built afresh.
        menu.gotoLevel("newShop");
        Console.WriteLine("Scene loaded: " + SceneManager.loadedScene);

        var shop = Scenes.Shop();
        Engine.RunFrames(1);
        // From vehicle 0, two moves right show vehicle 2, which vehiclesSelection saves under
        // "selectedVehicle" before loading the "Level" scene.
        shop.moveRight();
        shop.moveRight();
        shop.vehiclesSelection();
        Console.WriteLine("Selected vehicle: " + PlayerPrefs.GetInt("selectedVehicle"));
        Console.WriteLine("Scene loaded: " + SceneManager.loadedScene);

        // currentLevel is set before the level's scripts start, since the HUD reads it; for level
        // 3 LevelHud expects a total of "3" enemies.
        PlayerPositionManager.currentLevel = 3;
        var (manager, hud, player, enemies) = Scenes.Level(3);
        Engine.RunFrames(1);
        foreach (var enemy in enemies) Scenes.Wreck(player, enemy);
        // Ten seconds is 600 frames at 1/60 s, giving time for the effects that follow the wrecks
        // after a delay.
        Engine.RunSeconds(10);

        Console.WriteLine("Kill count: " + hud.levelFourEnemyCount.text + " of " + hud.totalEnemy.GetComponent<Text>().text);
        Console.WriteLine("Player health bar: " + player.UIhealth.fillAmount.ToString("0.###"));
        // FindIndex gives -1 when no action camera is active.
        Console.WriteLine("Action camera on: " + Array.FindIndex(enemies[0].ActionCams, c => c.activeSelf));
        Console.WriteLine("Level complete panel shown: " + manager.levelCompletePanel.activeSelf);
    }
}
