using UnityEngine;

public class camRotate : MonoBehaviour {

    public GameObject player;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns at 20 degrees per second around the player's vertical axis, one full turn every 18
        // seconds.
        transform.RotateAround(player.transform.position, Vector3.up, 20 * Time.deltaTime);
    }
}
