using UnityEngine;

public class lookToPlayer : MonoBehaviour {
    private Transform player;
    public Transform[] cars;
    // Use this for initialization
    void Start () {
        player = cars[0];
        player = cars[1];
        player = cars[2];
    }
	
	// Update is called once per frame
	void Update () {
        // Re-aims every frame, so the object keeps facing the car.
        transform.LookAt(player);
	}
}
