/*
 * When a Player-tagged collider enters this trigger, enables the Animator on cam so its animation
 * starts.
 */
using UnityEngine;

public class finishCamera : MonoBehaviour {

    public GameObject cam;

    void Start () {
	
	}
	void Update () {
	
	}
    void OnTriggerEnter(Collider col) {
        if (col.CompareTag("Player"))
        {
            cam.GetComponent<Animator>().enabled = true;
        }
    }

}
