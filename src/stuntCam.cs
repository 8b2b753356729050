using UnityEngine;

public class stuntCam : MonoBehaviour {

    public RCC_Camera RCC_Cam;
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // Fixed height; nothing here sets it back when the car leaves.
            RCC_Cam.height = 7;
        }
    }
}
