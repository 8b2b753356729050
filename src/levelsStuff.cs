/*
 * Sets up the level's HUD once at scene start from PlayerPositionManager.currentLevel, then copies
 * enemyHealth.enemyCount into an on-screen counter every frame. Start only hides objects or writes
 * a fixed enemy total and never shows anything again, so each object's starting state comes from
 * the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelsStuff : MonoBehaviour {
    public GameObject enemyDownImage;
    public Text levelFourEnemyCount;
    public GameObject healthBarForFreeMode;
    public GameObject totalEnemy;
    Text total;
    public GameObject fireBtn;
    // Use this for initialization
    void Start () {
        if (PlayerPositionManager.currentLevel == 0)
        {
            fireBtn.SetActive(false);
        }
        // Levels 0, 1 and 10 hide the enemy-down image, and level 0 also hides the fire button
        // above.
        if (PlayerPositionManager.currentLevel == 0 || PlayerPositionManager.currentLevel == 1 || PlayerPositionManager.currentLevel == 10)
        {
            enemyDownImage.SetActive(false);
        }
        if (PlayerPositionManager.currentLevel == 10)
        {
            healthBarForFreeMode.SetActive(false);
        }
        // Levels 2 to 9 each write a fixed total into the totalEnemy text, so level 4 shows "5";
        // at any other level the text keeps its scene value.
        if (PlayerPositionManager.currentLevel == 2)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "1";
        }
        if (PlayerPositionManager.currentLevel == 3)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "3";
        }
        if (PlayerPositionManager.currentLevel == 4)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "5";
        }
        if (PlayerPositionManager.currentLevel == 5)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "6";
        }
        if (PlayerPositionManager.currentLevel == 6)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "7";
        }
        if (PlayerPositionManager.currentLevel == 7)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "8";
        }
        if (PlayerPositionManager.currentLevel == 8)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "9";
        }
        if (PlayerPositionManager.currentLevel == 9)
        {
            total = totalEnemy.GetComponent<Text>();
            total.text = "10";
        }
    }
	
	// Update is called once per frame
	void Update () {
        // This runs each frame, so changes to the count made elsewhere show up on the next frame.
        levelFourEnemyCount.text = enemyHealth.enemyCount.ToString();
	}
}
