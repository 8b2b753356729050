using UnityEngine;

public class outTrigger : MonoBehaviour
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
            // Leaves gateDown as inTrigger set it; only gateUp changes here.
            anim.SetBool("gateUp", true);
        }
    }
}
