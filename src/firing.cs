/*
 * Spawns a player bullet at Bullet_Emitter when PlayerFire is called and turns it 90 degrees about
 * its forward axis. It then pushes the bullet once along this object's forward direction by
 * Bullet_Forward_Force and destroys it after one second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public class firing : MonoBehaviour
{
    public GameObject Bullet_Emitter;
    public GameObject Bullet;
    public float Bullet_Forward_Force;

	void Start ()
    {
	}

	

	void Update ()
	{ 
		

	}
    public void PlayerFire()
    {
        GameObject BulletHandler = Instantiate(Bullet, Bullet_Emitter.transform.position, Bullet_Emitter.transform.rotation);
        BulletHandler.transform.Rotate(Vector3.forward * 90);

        Rigidbody Temporary_RigidBody;
        Temporary_RigidBody = BulletHandler.GetComponent<Rigidbody>();
        Temporary_RigidBody.AddForce(transform.forward * Bullet_Forward_Force);

        Destroy(BulletHandler, 1.0f);
    }
   
    
}
