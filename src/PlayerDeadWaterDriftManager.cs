/*
 * Makes a dead body float after parts drop below the height of the object tagged "Water". Each
 * rigidbody under that height gets a lift that grows with depth, heavy drag and a small random
 * push. The first body to go under also spawns one splash and plays one sound. Without a water
 * object, the script removes itself.
 */
using UnityEngine;

public class PlayerDeadWaterDriftManager : MonoBehaviour
{
	public AudioClip WaterSplashSounds;
	
	private float m_waterHeight;
	private Rigidbody[] m_bodies;
	private const float LIFT = 20;
	
	private bool m_isSoundPlayed;
	private bool m_splashDone;
	
	private void Start()
	{
		GameObject water = GameObject.FindWithTag("Water");
		if(water)
		{
			m_waterHeight = water.transform.position.y;
			
			m_bodies = GetComponentsInChildren<Rigidbody>();
		}
		else
		{
			// Update still runs this frame, before the destroy takes effect.
			m_bodies = new Rigidbody[0];
			Destroy(this);
		}
	}
	
	private void Update()
	{
		foreach(Rigidbody body in m_bodies)
		{
			if(body == null)
			{
				continue;
			}
			
			
			if(body.position.y < m_waterHeight)
			{
				if(!m_splashDone)
				{
					GameObject splash = (GameObject)Object.Instantiate(Resources.Load("Prefabs/WaterSplash"), body.position, Quaternion.identity);
					splash.transform.position -= Vector3.up * 2;	// Adjust a bit to ensure the surface is reached.
					// Splash strength follows fall speed: sinking at 60 units/s gives 60*0.05 = 3,
					// kept between 1 and 10.
					float emissionFactor = Mathf.Clamp(Mathf.Abs(body.velocity.y * 0.05f), 1, 10);
					splash.particleEmitter.minEmission *= emissionFactor;
					splash.particleEmitter.maxEmission *= emissionFactor;
					splash.particleEmitter.localVelocity *= emissionFactor;
					
					m_splashDone = true;
				}
				
				// Add sound only when first bodies are hitting the water surface.
				if(!m_isSoundPlayed)
				{
					m_isSoundPlayed = true;
				
					this.transform.parent.audio.PlayOneShot(WaterSplashSounds, Mathf.Clamp(Mathf.Abs(body.velocity.y * 0.05f), 0, 1));
				}
				
				
				// Depth is floored at 0.75, so a body just under the surface still gets 0.75*20
				// times its mass upward.
				body.AddForce(Mathf.Max(0.75f, Mathf.Abs(body.position.y - m_waterHeight)) * Vector3.up * LIFT * body.mass + Random.insideUnitSphere * body.mass);
				
				body.drag = 10F;
			}
			else
			{
				body.drag = 0;
			}
		}
	}
}
