/*
 * Shows or hides two scroll arrows each frame from this object's Scrollbar value. The left arrow
 * hides at exactly 0 and reappears above 0.14; the right arrow hides at exactly 1 and reappears
 * below 0.97777.
 */
using UnityEngine;

public class arrowhndr : MonoBehaviour {

    public GameObject leftArrow;
    public GameObject rightArrow;
    void Start () {
       leftArrow.SetActive(true);
       rightArrow.SetActive(true);

    }

    void Update () {
        // Between those bounds an arrow keeps the state it last had.
        if (this.GetComponent<UnityEngine.UI.Scrollbar>().value > 0.14)
        {
            leftArrow.SetActive(true);
        }
        if (this.GetComponent<UnityEngine.UI.Scrollbar>().value == 0)
        {
            leftArrow.SetActive(false);
        }
        if (this.GetComponent<UnityEngine.UI.Scrollbar>().value == 1)
        {
            rightArrow.SetActive(false);
        }
        if (this.GetComponent<UnityEngine.UI.Scrollbar>().value <0.97777)
        {
            rightArrow.SetActive(true);
        }
    }
}
