/*
 * Makes an enemy shoot on a frame counter. The first shot comes on the 100th Update; because the
 * counter restarts at 1, later shots come every 99 frames, so the fire rate follows the frame
 * rate.
 */
using UnityEngine;

public class enemyFiring : MonoBehaviour {
	public GameObject Bullet_Emitter;
	public GameObject Bullet;
	public float Bullet_Forward_Force;
    private int delay;
	void Start () {
        delay = 0;
	}


	void Update ()
    {
        delay++;
        if (delay == 100)
        {
            enemyFire();
            delay = 1;
        }
       
	}
	void enemyFire() {
		GameObject BulletHandler = Instantiate (Bullet, Bullet_Emitter.transform.position, Bullet_Emitter.transform.rotation);
		BulletHandler.transform.Rotate (Vector3.forward * 90);
		
		Rigidbody Temporary_RigidBody;
		Temporary_RigidBody = BulletHandler.GetComponent<Rigidbody> ();
		// The push follows this shooter's forward direction, not the rotated bullet's, and is one
		// AddForce at spawn. The bullet is destroyed after one second.
		Temporary_RigidBody.AddForce (transform.forward * Bullet_Forward_Force);
		
	
		Destroy (BulletHandler, 1.0f);
	}
}
