/*
 * Slides a panel in or out by setting the animator's isIN and isOut flags opposite to each other.
 * It also swaps which of the two buttons is visible, so only the action that applies next can be
 * pressed.
 */
using UnityEngine;


public class buttonMover : MonoBehaviour {

    public Animator mAnimator;

    public GameObject btn1;
    public GameObject btn2;
    // Use this for initialization
    public void Start () {
    
    }

    // Update is called once per frame
    void Update () {
	
	}
    public void panalMoverIN() {
        mAnimator.SetBool("isIN", true);
        mAnimator.SetBool("isOut", false);
        Debug.Log("active mover");
        btn1.SetActive(false);
        btn2.SetActive(true);
    }
    public void panalMoverout() {
        mAnimator.SetBool("isOut", true);
        mAnimator.SetBool("isIN", false);
        Debug.Log("active mover out");
        btn2.SetActive(false);
        btn1.SetActive(true);
    }
}
