using UnityEngine;

/**
 * Renders a blood effect when the attached particles collide with something,
 * and creates a splat for every few particle collisions.
 */
public class BloodParticleSystemScript : MonoBehaviour {
	
	public GameObject   BloodSplatPrefab = null;
	
	/** Splat life property */
	public float spRandomLifeTime;
	public float spLifeTime;
	
	/** Blood amount property */
	public float amount;
	
	public Color bloodColor;
	
	/** Particle count for emmiting splat*/
	private static int s_particleCount = 0;
	/// <summary>
	/// The counter is static, so one count of eight collisions per splat is shared by every blood
	/// system in the scene rather than kept per emitter.
	/// </summary>
	private static int s_particlesPerSplat = 8;
		
	/// <summary>
	/// Configures and fires the given instance, not this one. The multipliers build on the
	/// emitter's current values, so a second call on the same instance scales them again. Example:
	/// bloodAmount 2 doubles emission, size and random velocity.
	/// </summary>
	public void EmitBlood(GameObject partEmitterInstance, Vector3 pos, Vector3 dir, Color pBloodColor, float bloodAmount, float splatLifeTime, float splatMaxRandomLifeTime)
	{		
		BloodParticleSystemScript partSysScript = partEmitterInstance.GetComponent<BloodParticleSystemScript>();		
		ParticleRenderer partRenderer = partEmitterInstance.GetComponent<ParticleRenderer>();
		ParticleEmitter partEmitter = partEmitterInstance.GetComponent<ParticleEmitter>();
		
		partSysScript.spLifeTime = splatLifeTime;
		partSysScript.spRandomLifeTime = splatMaxRandomLifeTime;
		partSysScript.amount = bloodAmount;
		partSysScript.bloodColor = pBloodColor;
		partRenderer.material.color = pBloodColor;
		
		/** Control particles amount using the amount variable */
		partEmitter.minEmission *= bloodAmount;
		partEmitter.maxEmission *= bloodAmount;
		
		partEmitter.minSize *= bloodAmount;
		partEmitter.maxSize *= bloodAmount;
		
		partEmitter.rndVelocity *= bloodAmount;
		
		partEmitter.transform.position = pos;
		partEmitter.transform.rotation = Quaternion.FromToRotation(Vector3.forward, dir);
		
		/** Emit */
		partEmitter.Emit();
	}
	
	/** When particle hit something... */
	public void OnParticleCollision(GameObject other)
	{
		s_particleCount++;
		/** We want to emit only 1 blood splat every 's_particlesPerSplat' */
		if(s_particleCount >= s_particlesPerSplat)
		{
			s_particleCount = 0;
			
			/** Create a random ray and shot it to collide to add more splats. create a random & normalized random ray */
			Vector3 rayDirection = new Vector3(Random.value*amount - 0.5f, -1 - Random.value, Random.value*amount - 0.5f);
			rayDirection.Normalize();
			RaycastHit hitInfo;
			/** Create a blood splat */
			if(Physics.Raycast(transform.position, rayDirection, out hitInfo, 100))
			{
				if(BloodSplatPrefab == null) { Debug.LogError("BloodSplatPrefab is not defined!"); return; }
				
				/** Create a splat and lstretch it under the hit point */
				GameObject splat = (GameObject)GameObject.Instantiate(BloodSplatPrefab,
				hitInfo.point +(hitInfo.normal*0.1f),
				Quaternion.FromToRotation(Vector3.up, hitInfo.normal));
				
				/** set the color */
				splat.GetComponent<MeshRenderer>().material.color = bloodColor;
				
				/** Random scale size & random rotation */
				float randomScaleVolume = Random.value * amount;
				splat.transform.localScale = new Vector3(splat.transform.localScale.x * randomScaleVolume,
				splat.transform.localScale.y, splat.transform.localScale.z * randomScaleVolume);
				
				// Integer overload, so whole degrees from 0 to 358.
				float randomRotation = Random.Range(0, 359);
				splat.transform.RotateAround(hitInfo.point, hitInfo.normal, randomRotation);
				
				/** Set life time */
				splat.GetComponent<BloodSplatFadeScript>().lifeTime = spLifeTime + spRandomLifeTime * Random.value;
			}
		}
	}		
}
