/*
 * Tracks the player car's health on two fill bars that drop on each collision with an enemy-tagged
 * object, except on level 10. When either bar empties, the car shows its wrecked model and
 * particles, chasei is hidden, and the level fails two seconds later through the GameManager found
 * in Start.
 */
using UnityEngine;

public class carHealth : MonoBehaviour {
    public UnityEngine.UI.Image UIhealth;
    public UnityEngine.UI.Image car3Dhealth;
    private GameManager mGameManager;
    public GameObject destructModel;
    public GameObject particleSystem;
    public GameObject chasei;
    private bool wrecked;

    void Awake()
    {
        destructModel.SetActive(false);
        particleSystem.SetActive(false);
    }
    void Start () {
       
        mGameManager =FindObjectOfType<GameManager>();
    }
	
	// Update is called once per frame
	void Update () { 
	
	}
    void OnCollisionEnter(Collision col) {
        if (col.gameObject.CompareTag("enemy"))
        {
            if (PlayerPositionManager.currentLevel != 10)
            {
                // Image fill is clamped to 0..1. From full, 35 hits (35 × 0.028 = 0.98) leave
                // 0.02, so the 36th hit empties a bar.
                UIhealth.fillAmount -= 0.028f;
                car3Dhealth.fillAmount -= 0.028f;

                // wrecked makes the failure sequence run only once even if hits continue.
                if (!wrecked && (UIhealth.fillAmount <= 0 || car3Dhealth.fillAmount<=0))
                {
                    wrecked = true;
                    particleSystem.SetActive(true);
                    chasei.SetActive(false);
                    destructModel.SetActive(true);
                    Invoke("levelfail", 2);

                }

            }
           
        }
    }
    void levelfail() {
        mGameManager.levelFailed();
    }
    }
