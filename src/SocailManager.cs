/*
 * Holds scene-level menu actions: hides the loading image at start, opens a given URL, quits the
 * application, and shows the loading image before loading newShop whatever name is passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SocailManager : MonoBehaviour {
    public GameObject loadingImg;
    void Start()
    {
        loadingImg.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
	
	}

    public void openThisLink( string link) {
        Application.OpenURL(link);
    }
    public void gotoLevel(string levelName)
    {
        
        loadingImg.SetActive(true);
        SceneManager.LoadScene("newShop");
    }
    public void quitGame()
    {

        Application.Quit();
    }
}
