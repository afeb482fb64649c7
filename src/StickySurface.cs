/*
 * Freezes any rigidbody that touches this object by zeroing its velocities, making it kinematic
 * and turning off gravity. By default the component then removes itself, so later contacts pass
 * through.
 */
using UnityEngine;

public class StickySurface : MonoBehaviour 
{
	public bool DESTROY_AFTER_COLLISION = true;
	
	void OnTriggerEnter(Collider other)
	{
		collide(other.gameObject);
	}

    void OnCollisionEnter(Collision collisionInfo)
	{
		collide(collisionInfo.gameObject);
    }

	void OnTriggerStay(Collider other)
	{
		collide(other.gameObject);
	}

    void OnCollisionStay(Collision collisionInfo)
	{
		collide(collisionInfo.gameObject);
	}
	
	private void collide(GameObject pGo)
	{
        // Objects named with "Alrotia" pass through unaffected.
        if (pGo.rigidbody != null && !pGo.name.Contains("Alrotia"))
        {
            pGo.rigidbody.velocity = Vector3.zero;
            pGo.rigidbody.angularVelocity = Vector3.zero;
            
            pGo.rigidbody.isKinematic = true;
            pGo.rigidbody.useGravity = false;
            
            if (DESTROY_AFTER_COLLISION)
            {
                // Destroy takes effect at the end of the frame, so the rest of this call still
                // runs.
                Destroy(this);
            }

            // Only objects with a CharacterJoint get these steps: very high break limits keep the
            // joint from snapping, and the two effect components are removed.
            CharacterJoint cj = pGo.GetComponent<CharacterJoint>();
            if (cj != null)
            {
                cj.breakForce = 9999999999;
                cj.breakTorque = 9999999999;
                Destroy( pGo.GetComponent<PlayerDeadGutsFX>() );
                Destroy(pGo.GetComponent<BloodSkidEffect>());
            }
        }
	}
}
