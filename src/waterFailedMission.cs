/*
 * Fails the level one second after a Player-tagged collider enters this trigger, using the
 * GameManager found in Start.
 */
using UnityEngine;

public class waterFailedMission : MonoBehaviour {
    private GameManager mGameManager;
    void Start () {
        mGameManager = FindObjectOfType<GameManager>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col) {
        if(col.CompareTag("Player"))
        {
            Invoke("levFailed", 1f);
        }
    }
    void  levFailed() {
        mGameManager.levelFailed();
    }
}
