/*
 * Runs a vehicle picker. moveLeft and moveRight step a private index that wraps between 0 and 2,
 * copy it to the static carIndex, and show only the matching vehicle and description.
 * vehiclesSelection saves carIndex as the selectedVehicle preference, which enemyHealth later
 * reads, and then loads the scene named in levelName.
 */
using UnityEngine;
using EasyRoads3Dv3;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionManager : MonoBehaviour {

    public GameObject[] vehicles;
    public GameObject[] descriptions;
    public string levelName;
    private int index;
    public static int carIndex = 0;

    void Awake(){
        // Time scale carries over between scene loads, so it is set back to normal speed in case
        // an earlier scene changed it.
        Time.timeScale = 1;
       
       

    }
    void Start(){
        carIndex = 0;
   
    }


    public void backToMain(){
        SceneManager.LoadScene("StartMenu");
    }

    public void vehiclesSelection() {
        PlayerPrefs.SetInt("selectedVehicle", carIndex);
      
        Application.LoadLevel(levelName);
    }

    public void changeDiscription( int number) {

        // Only the entry whose position equals number is shown; a number outside the array hides
        // every entry.
        for (int i = 0; i < descriptions.Length; i++)
        {
            if (number == i)
            {
                descriptions[i].SetActive(true);
            }
            else
            {
                descriptions[i].SetActive(false);
            }
        }
    }

    private void showAndHide(int number) {
        for (int i = 0; i < vehicles.Length; i++)
        {
            if (number == i)
            {
                vehicles[i].SetActive(true);
            }
            else
            {
                vehicles[i].SetActive(false);
            }
        }
    }

    public void moveLeft()
    {
        // Stepping left from 0 wraps to 2, so the picker only reaches the first three entries of
        // each array.
        if (index <= 0)
        {
            index = 2;

        }
        else
        {
            index--;
        }
        carIndex = index;
        showAndHide(index);
        changeDiscription(index);

    }
    public void moveRight()
    {
        if (index >= 2)
        {
            index = 0;

        }
          else
        {
            index++;
        }
        carIndex = index;
        showAndHide(index);
        changeDiscription(index);


        
    }

}
