/*
 * Damages the player's health bars from this object. A Player-tagged collider entering its trigger
 * removes 0.09 from the UI bar only. A collision removes 0.028 from both bars, and the level fails
 * through the GameManager once a bar reaches zero.
 */
using UnityEngine;

public class healthManager : MonoBehaviour {

    public UnityEngine.UI.Image UIhealth;
    public UnityEngine.UI.Image car3Dhealth;
    private GameManager mGameManager;

    void Start () {
        mGameManager = FindObjectOfType<GameManager>();
    }

    void Update () {
	}
    void OnTriggerEnter(Collider col) {
        if (col.CompareTag("Player"))
        {
            UIhealth.fillAmount -= 0.09f;
            // From full, 11 trigger entries (11 × 0.09 = 0.99) leave 0.01, so the twelfth empties
            // the bar.
            if (UIhealth.fillAmount <= 0)
            {
                mGameManager.levelFailed();
            }
        }
    }
    void OnCollisionEnter(Collision col) {
        Debug.Log("Collide ho gya");
        if (col.gameObject.CompareTag("Player"))
        {
            UIhealth.fillAmount -= 0.028f;
            car3Dhealth.fillAmount -= 0.028f;

                if (UIhealth.fillAmount <= 0 || car3Dhealth.fillAmount<=0)
                {
                               
                    mGameManager.levelFailed();



                }
            
        }
    }

}
