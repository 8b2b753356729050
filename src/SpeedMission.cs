/*
 * Shows a vehicle-specific finish camera once the player enters this trigger, then completes the
 * level. Awake hides three action cameras, Start picks one by the saved "selectedVehicle" index,
 * and the trigger swaps the race camera for it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpeedMission : MonoBehaviour
{
    GameManager mGameManager;
    public GameObject ActionCam;
    public GameObject RCC_Cam;
    public GameObject []ActionCams;

    Vector3 Point;
     void Awake()
    {
        // ActionCams needs at least three entries or this throws.
        ActionCams[0].SetActive(false);
        ActionCams[1].SetActive(false);
        ActionCams[2].SetActive(false);
    }
    void Start()
    {
        mGameManager = FindObjectOfType<GameManager>();
        // Values other than 0 to 2 keep the Inspector-assigned ActionCam.
        switch (PlayerPrefs.GetInt("selectedVehicle")) //will switch between vehicles
        {
            case 0:
                ActionCam = ActionCams[0];
            break;
            case 1:
                ActionCam = ActionCams[1];
                break;

            case 2:
                ActionCam = ActionCams[2];
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
      
       
        if (col.CompareTag("Player"))
        {

            RCC_Cam.SetActive(false);
            ActionCam.SetActive(true);

            // The string must match leveComplete exactly, and each re-entry schedules another
            // call.
            Invoke("leveComplete", 10);
        }
    }
    void leveComplete()
    {
        mGameManager.levelComplete();
    }
}
