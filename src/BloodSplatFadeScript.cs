/*
 * Fades a splat's material alpha linearly to zero over the later part of lifeTime and then
 * destroys the object. With lifeTime 3 and fadeStart 0.5, the splat keeps full alpha for 1.5 s
 * after Start and then fades over the last 1.5 s.
 */
using UnityEngine;

public class BloodSplatFadeScript : MonoBehaviour {
	
	private float startTime;
	public float fadeStart = 0.5f;
	public float lifeTime = 3;
	private float startAlpha = 1.0f;
	
	void Start () {
		startTime = Time.time;
		startAlpha = renderer.material.color.a;
	}

	void Update ()
	{
		if(startTime +lifeTime < Time.time)
		{
			Destroy(gameObject);
		} else if(startTime + lifeTime * fadeStart < Time.time)
		{			
			float diff = (Time.time - (startTime + lifeTime*fadeStart)) / (lifeTime*(1.0f-fadeStart));
			Color tCol = renderer.material.color;
			tCol.a = startAlpha * (1.0f - diff);
			renderer.material.color = tCol;
		}
	}
}
