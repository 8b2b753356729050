using UnityEngine;

public class target : MonoBehaviour {
    public GameObject targett;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies both position and rotation each frame; targett must be assigned.
        gameObject.transform.position = targett.transform.position;
        gameObject.transform.rotation = targett.transform.rotation;
    }
}
