/*
 * Gives an enemy car a health bar that drops when the player rams it, and turns the kill count
 * into level completion. Each hit from a Player-tagged object removes 0.16 while this object is
 * tagged enemy, except on level 10. At zero the enemy is retagged and shows its wreck, turns
 * kinematic after two seconds and deactivates after three, and the shared enemyCount rises. Once
 * the level's kill target is reached, camMovement switches to the action camera chosen in Start,
 * and leveComlete asks the GameManager to finish the level.
 */
using UnityEngine;

public class enemyHealth : MonoBehaviour {
    public UnityEngine.UI.Image car3Dhealth;
    /// <summary>
    /// Shared by every enemy; each instance sets it to 0 in its own Start.
    /// </summary>
    public static int enemyCount;

    private GameManager mGameManager;
    public GameObject ActionCam;
    public GameObject RCC_Cam;
    public GameObject[] ActionCams;
    
    public GameObject particle;
    public GameObject destCar;
    public GameObject chasei;

    void Awake()
    {
        ActionCams[0].SetActive(false);
        ActionCams[1].SetActive(false);
        ActionCams[2].SetActive(false);
        particle.SetActive(false);
        destCar.SetActive(false);
    }
    void Start () {
        enemyCount = 0;
        mGameManager = FindObjectOfType<GameManager>();
        // selectedVehicle is the index saved by SelectionManager. Any value other than 0, 1 or 2
        // keeps the ActionCam assigned in the inspector.
        switch (PlayerPrefs.GetInt("selectedVehicle"))
        {
            case 0:
                {
                    ActionCam = ActionCams[0];
                    break;
                }
            case 1:
                {
                    ActionCam = ActionCams[1];
                    break;
                }
            case 2:
                {
                    ActionCam = ActionCams[2];
                    break;
                }
            default:
                {

                    break;
                }
        }
    }

   

    void Update () {
	
	}
    void leveComplete()
    {
        mGameManager.levelComplete();

    }
    

    void OnCollisionEnter(Collision col) {
        if (col.gameObject.CompareTag("Player") )
        {
            if (this.CompareTag("enemy")) {
                if (PlayerPositionManager.currentLevel != 10)
                {
                    // From full, seven hits empty the bar: 6 × 0.16 = 0.96 leaves 0.04, and the
                    // seventh hit clamps the fill to 0.
                    car3Dhealth.fillAmount -= 0.16f;
                    if (car3Dhealth.fillAmount <= 0)
                    {
                        // Retagging makes the enemy-tag check above fail, so later collisions
                        // neither damage nor count this enemy again, and carHealth stops taking
                        // damage from the wreck.
                        this.gameObject.tag = "DesEnemy";
                        particle.SetActive(true);
                        chasei.SetActive(false);
                        destCar.SetActive(true);
                        // Invoke looks methods up by name, so these strings must match kenamatic,
                        // destro, camMovement and leveComlete exactly.
                        Invoke("kenamatic", 2);
                        Invoke("destro",3);

                        enemyCount++;
                        Debug.Log(enemyCount);

                        // Kill targets: level 2 ends on the first kill and level 3 needs 3. Levels
                        // 4 to 9 need one more than the level number, so level 6 needs 7. Any
                        // other level never completes from here.
                        switch (PlayerPositionManager.currentLevel)
                        {
                            case 2:
                                {

                                    // The camera switches 3 seconds after the kill, the same
                                    // moment the wreck is deactivated, and the level completes 10
                                    // seconds after the kill.
                                    Invoke("camMovement", 3);
                                    Invoke("leveComlete", 10f);

                                    break;
                                }
                            case 3:
                                {
                                    if (enemyCount >= 3)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    if (enemyCount >= 5)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    if (enemyCount >= 6)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    if (enemyCount >= 7)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 7:
                                {
                                    if (enemyCount >= 8)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 8:
                                {
                                    if (enemyCount >= 9)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            case 9:
                                {
                                    if (enemyCount >= 10)
                                    {
                                        Invoke("camMovement", 3);
                                        Invoke("leveComlete", 10f);
                                    }
                                    break;
                                }
                            default:
                                {

                                    break;
                                }
                        }




                    }

                }

                }
               
            }
    }
    void kenamatic() {
        // While this component is enabled, enabled is true, so the body becomes kinematic and
        // stops reacting to physics.
        this.gameObject.GetComponent<Rigidbody>().isKinematic=this.enabled;
    }
    void camMovement() {
        // Only the camera picked in Start is turned on, in place of the RCC camera.
        RCC_Cam.SetActive(false);
        ActionCam.SetActive(true);

    }
    void leveComlete() {
        mGameManager.levelComplete();

    }
    void destro() {
        this.gameObject.SetActive(false);
    }
   


}
