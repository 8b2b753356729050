using UnityEngine;

public class lookToPlayer : MonoBehaviour {
    private Transform player;
    public Transform[] cars;
    // Use this for initialization
    void Start () {
        player = cars[PlayerPrefs.GetInt("selectedVehicle")];
    }
	
	// Update is called once per frame
	void Update () {
        // Re-aims every frame, so the object keeps facing the car.
        transform.LookAt(player);
	}
}
