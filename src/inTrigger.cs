using UnityEngine;

public class inTrigger : MonoBehaviour
{
    public Animator anim;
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
            // Clears gateUp, which outTrigger sets, so only gateDown stays true.
            anim.SetBool("gateDown", true);
            anim.SetBool("gateUp", false);
        }
    }
}
