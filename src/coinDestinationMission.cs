/*
 * Holds two mission rules keyed on PlayerPositionManager.currentLevel. On level 4, each coin
 * counts itself once into the static coinPicked shared by every instance. The tenth coin resets
 * that count and completes the level after two seconds. On level 5, a lion-tagged object plays its
 * death animation on any collision, then is destroyed and the level is completed two seconds
 * later.
 */
using UnityEngine;

public class coinDestinationMission : MonoBehaviour {
    private GameManager mGameManager;
    static int coinPicked;
    bool picked;
    void Awake()
    {
        mGameManager = FindObjectOfType<GameManager>();
    }
    void Start () {
        if (PlayerPositionManager.currentLevel == 4)
        {
            coinPicked = 0;
        }
        if (PlayerPositionManager.currentLevel == 5)
        {

        }
	}

    // Update is called once per frame
    void Update () {
	
	}

   

    void OnCollisionEnter(Collision collision) {
        if (PlayerPositionManager.currentLevel == 5)
        {
            if (this.CompareTag("lion"))
            {
                this.gameObject.GetComponent<Animation>().Play("death");
                Invoke("finishObject", 2f);
                Invoke("LeveComplete", 2f);
            }
            
        }
    }
    void finishObject() {
        Destroy(this.gameObject);
    }
    void LeveComplete()
    {
        mGameManager.levelComplete();
    }
    void OnTriggerEnter(Collider col) {
        if (PlayerPositionManager.currentLevel == 4 && !picked)
        {
            // Counts the first trigger entry of each coin, whatever collider caused it.
            picked = true;
            coinPicked++;
            Debug.Log("coinPicked" + coinPicked);
        }
        if (PlayerPositionManager.currentLevel==5)
        {
           
        }
      

        // The map marker is removed on any trigger entry, on every level.
        Destroy(gameObject.GetComponent<MapMarker>());

        if (PlayerPositionManager.currentLevel==4)
        {
            if (coinPicked >= 10)
            {
                coinPicked = 0;
                Invoke("LeveComplete", 2f);
            }
        }
      



    }
}
