using UnityEngine;

public class level10control : MonoBehaviour {
    public GameObject nextBtn, congText;
    // Use this for initialization
    void Start () {
        // Hidden by default; only level 9 shows it in place of nextBtn.
        congText.SetActive(false);
        if (PlayerPositionManager.currentLevel == 9)
        {
            nextBtn.SetActive(false);
            congText.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
