/*
 * Holds an inspector-set vinayl object array; Start and Update do nothing.
 */
using UnityEngine;

public class vinaylmanage : MonoBehaviour {

   public GameObject[] vinayl;
	void Start () {
	
	}

	void Update () {
	
	}
}
