/*
 * Fails the level two seconds after this object collides with anything tagged terrain; each such
 * collision schedules another failure call.
 */
using UnityEngine;

public class levelObjects : MonoBehaviour {
    private GameManager mGameManager;
    void Start () {
        mGameManager = FindObjectOfType<GameManager>();
    }
	

	void Update () {
	
	}
    void OnCollisionEnter(Collision terrain) {
        if (terrain.gameObject.CompareTag("terrain"))
        {
            Debug.Log("gir gya");
           Invoke("objectdropFail", 2f);
        }
       
    }
    void objectdropFail() {

        mGameManager.levelFailed();

    }
}
