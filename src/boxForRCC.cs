/*
 * Orbits rccCam around the second entry of cars at 10 degrees per second. While a Player-tagged
 * collider is inside this trigger it raises the RCC_Camera height to 8, and drops it back to 4 on
 * exit.
 */
using UnityEngine;

public class boxForRCC : MonoBehaviour {

    public GameObject rccCam;
    public GameObject[] cars;

    void Start () {
	}

    void Update () {
        rccCam.transform.RotateAround(cars[1].transform.position, Vector3.up, 10 * Time.deltaTime);
    }
    void OnTriggerEnter(Collider car) {
        if (car.CompareTag("Player"))
        {
            rccCam.GetComponent<RCC_Camera>().height = 8;
        }
    }
    void OnTriggerStay(Collider car)
    {
        if (car.CompareTag("Player"))
        {
            rccCam.GetComponent<RCC_Camera>().height = 8;
        }
    }
    private void OnTriggerExit(Collider car)
    {
        if (car.CompareTag("Player"))
        {
            rccCam.GetComponent<RCC_Camera>().height = 4;
        }
    }
}
