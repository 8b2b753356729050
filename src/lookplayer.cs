/*
 * Turns this object toward the car picked by the saved "selectedVehicle" preference, only once
 * every 100 frames.
 */
using UnityEngine;

public class lookplayer : MonoBehaviour
{
    GameObject player;
    Vector3 lookto;
    public GameObject[] cars;
    int delay;
    // Use this for initialization
    void Start()
    {
        delay = 0;
        // Only saved values 0 to 2 choose a car; any other value leaves player unset.
        switch (PlayerPrefs.GetInt("selectedVehicle"))
        {
            case 0:
                player = cars[0];
                break;
            case 1:
                player = cars[1];
                break;
            case 2:
                player = cars[2];
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        delay++;
        // The interval counts frames, not time, so at 60 fps it is about 1.7 seconds.
        if (delay == 100)
        {
            loook();
            delay = 0;
        }

    }
    void loook()
    {
        lookto = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
        gameObject.transform.LookAt(lookto);
    }
}
