/*
 * Leaves blood splats where this rigidbody touches other objects and spawns an explosion effect
 * when its velocity changes sharply. FixedUpdate records the velocity each physics step, and both
 * collision callbacks pass to CheckCollision, which measures the impact as the difference between
 * that stored velocity and the current one. Skids are throttled by time (REFRESH_TIME) and by
 * distance (MIN_SKID_DIST) and are placed at the mean of the contact points. drawSkid creates
 * nothing unless DoDraw is set. Hard impacts also send messages up the hierarchy and can call
 * Break on a PlayerDeadGutsFX on the same object. Awake must run before any collision, because it
 * loads both prefabs and caches the root.
 */
using System;
using UnityEngine;

public class BloodSkidEffect : MonoBehaviour {

    private const float REFRESH_TIME = 0.025f; // maximum refresh rate of skids in seconds
    private const float MIN_SKID_DIST = 0.125f; // minimal distance between skids

    private const float MAX_SKID_SCALE_V = 60.0f; // the velocity that determines that maximum skid scale
    private const float MIN_SKID_SCALE_V = 0.3f; // minimal skid thickness
    private const float MAX_SKID_SCALE = .75f; // maximum skid scale (and maximum skid stretch length)

    private const float MIN_EXPLOSION_V = 5f; // minimum velocity to show an explosion

	/// <summary>
	/// Limit on the ratio between any two axes of the hit object's lossy scale: a splat is parented
	/// only when every ratio lies strictly between 1/3 and 3.
	/// </summary>
	private const float MAX_PARENT_SCALE_DIFF = 3f;
	private const float MAX_PARENT_SCALE_DIFF_INV = 1.0f / MAX_PARENT_SCALE_DIFF;

    private GameObject m_root;
    private GameObject m_bloodSplatPrefab;
    private GameObject m_deathStarExplosionPrefab;

    private Vector3 m_lastSkidPos = Vector3.zero;
    private float m_lastSkidTime = 0;
    private Vector3 m_lastV = Vector3.zero;

    public bool DoDraw = false;
	
	void Awake ()
	{
		m_deathStarExplosionPrefab = (GameObject)Resources.Load("Effects/DeathStarExplosion");
		m_bloodSplatPrefab = (GameObject)Resources.Load("Effects/BloodSysPrefabs/BloodSplatPrefab");
        // The cached root lets CheckCollision skip contacts with other parts of this object's own
        // hierarchy.
        m_root = UtilityGameObject.FindRootParent(gameObject);
	}
	
	void FixedUpdate () 
	{
        // Sampled each physics step, so in the collision callbacks this holds the velocity from
        // before the step, and the difference measures the impact.
        m_lastV = rigidbody.velocity;
	}
	
	void OnCollisionEnter(Collision collisionInfo) 
	{
        CheckCollision(collisionInfo);
	}
	
	void OnCollisionStay(Collision collisionInfo) 
	{
        CheckCollision(collisionInfo);
	}

    private void CheckCollision(Collision collisionInfo)
    {
        // Same-root contacts return before the explosion check as well, so they never count as
        // impacts.
        if (m_root == UtilityGameObject.FindRootParent(collisionInfo.gameObject))
        {
            return;
        }

        // At most one regular skid every REFRESH_TIME (0.025 s) of game time.
        if (m_lastSkidTime + REFRESH_TIME <= Time.time)
        {
            Vector3 midPos = Vector3.zero;
            Vector3 midNormal = Vector3.zero;
            foreach (ContactPoint cp in collisionInfo.contacts)
            {
                midPos += cp.point;
                midNormal += cp.normal;
            }

            // Mean contact point and mean contact normal over all contacts of this collision.
            midPos /= collisionInfo.contacts.Length;
            midNormal /= collisionInfo.contacts.Length;

            // no skid under spawn point
            if ((m_lastSkidPos - midPos).magnitude >= MIN_SKID_DIST)
            {
                // Time and position are updated only when a skid is drawn, so a contact that stays
                // within 0.125 of the last skid is tested again on every later callback.
                m_lastSkidTime = Time.time;
                m_lastSkidPos = midPos;
                drawSkid(collisionInfo.transform, midNormal, midPos);
            }
        }

        // Impact is the velocity change times 0.03. A change of 20 gives 0.6, which is a hard hit:
        // a skid with extra scale 0.15 and OnPlayerHitHard. A change of 30 gives 0.9, which also
        // breaks the guts effect. A change between 8.33 and 16.67 gives an impact from 0.25 up to
        // 0.5 and sends only OnPlayerHitMessage. Any change over 5 spawns the explosion.
        if ((m_lastV - rigidbody.velocity).magnitude > MIN_EXPLOSION_V)
        {
            float impact = (m_lastV - rigidbody.velocity).magnitude * 0.03f;
            if (impact >= 0.5)
            {
                Vector3 midPos = Vector3.zero;
                Vector3 midNormal = Vector3.zero;
                foreach (ContactPoint cp in collisionInfo.contacts)
                {
                    midPos += cp.point;
                    midNormal += cp.normal;
                }

                midPos /= collisionInfo.contacts.Length;
                midNormal /= collisionInfo.contacts.Length;

                // This skid bypasses the REFRESH_TIME and distance throttle and does not update
                // m_lastSkidTime or m_lastSkidPos.
                drawSkid(collisionInfo.transform, midNormal, midPos, impact * 0.25f);
                gameObject.SendMessageUpwards("OnPlayerHitHard");

                if (impact >= 0.8f)
                {
                    PlayerDeadGutsFX fx = GetComponent<PlayerDeadGutsFX>();
                    if (fx != null)
                    {
                        fx.Break();
                    }
                }
            }
            else if (impact >= 0.25f)
            {
                // The sent value is the largest of impact * 2.1, 0.25 and speed / 10. For example,
                // impact 0.3 at speed 5 gives max(0.63, 0.5) = 0.63.
                gameObject.SendMessageUpwards("OnPlayerHitMessage", Mathf.Max(impact * 2.1f, Mathf.Max(0.25f, rigidbody.velocity.magnitude / 10f)));
            }

            GameObject tDeathStarExplosion = (GameObject)Instantiate(m_deathStarExplosionPrefab, transform.position, Quaternion.identity);
			tDeathStarExplosion.particleEmitter.worldVelocity = rigidbody.velocity;
			Vector3 tRndV = tDeathStarExplosion.particleEmitter.rndVelocity * impact;
			// Only x is tested. When the prefab's random velocity scaled by impact has x below 1,
			// the whole vector becomes (1, 0, 1).
			if(tRndV.x < 1.0f)
			{
				tRndV = new Vector3(1.0f, 0.0f, 1.0f);
			}
            tDeathStarExplosion.particleEmitter.rndVelocity = tRndV;
			
            // maxSize scales with twice the impact but never drops below the prefab's minSize.
            float newMaxSize = tDeathStarExplosion.particleEmitter.maxSize * impact * 2f;
            if (newMaxSize < tDeathStarExplosion.particleEmitter.minSize)
            {
                newMaxSize = tDeathStarExplosion.particleEmitter.minSize;
            }
            tDeathStarExplosion.particleEmitter.maxSize = newMaxSize;
			
            // The particle count is maxEmission * impact with a floor of 15. Min and max are set
            // equal, so the count is fixed.
            float amount = tDeathStarExplosion.particleEmitter.maxEmission * impact;
			if(amount < 15f)
			{
				amount = 15f;
			}
            tDeathStarExplosion.particleEmitter.minEmission = amount;
            tDeathStarExplosion.particleEmitter.maxEmission = amount;
        }
    }

    /// <summary>
    /// Regular skids get no extra scale.
    /// </summary>
    private void drawSkid(Transform pOtherTransform, Vector3 pNormalMiddle, Vector3 pContactMiddle)
    {
        drawSkid(pOtherTransform, pNormalMiddle, pContactMiddle, 0f);
    }

    /// <summary>
    /// pExtraScaler is added on top of the random scale. Hard hits pass impact * 0.25 so their
    /// splats come out larger.
    /// </summary>
    private void drawSkid(Transform pOtherTransform, Vector3 pNormalMiddle, Vector3 pContactMiddle, float pExtraScaler)
    {
        if (!DoDraw)
        {
            return;
        }

        // The splat is lifted 0.05 along the mean normal and rotated so its up axis matches that
        // normal.
        GameObject tBloodSplat = (GameObject)Instantiate(m_bloodSplatPrefab, pContactMiddle + pNormalMiddle * 0.05f, Quaternion.FromToRotation(Vector3.up, pNormalMiddle));
        
        // random rotation
        float randomRotation = UnityEngine.Random.Range(0, 20);
        tBloodSplat.transform.RotateAround(pContactMiddle, pNormalMiddle, randomRotation);

        // random x/z scale
        float maxScale = MAX_SKID_SCALE;
        // Below a speed of 60 the maximum scale shrinks linearly with speed: at speed 30 it is
        // 0.375, and at 60 or more it stays 0.75.
        if (rigidbody.velocity.magnitude < MAX_SKID_SCALE_V)
        {
            maxScale *= rigidbody.velocity.magnitude / MAX_SKID_SCALE_V;
        }
        float randomScale = UnityEngine.Random.value * maxScale + pExtraScaler;

        // x/z scale depending in ship velocity
        Vector3 velocityDir = Quaternion.Inverse(tBloodSplat.transform.rotation) * rigidbody.velocity;
        velocityDir.Normalize();
        velocityDir.x = Mathf.Max(Mathf.Abs(velocityDir.x), MIN_SKID_SCALE_V);
        velocityDir.z = Mathf.Max(Mathf.Abs(velocityDir.z), MIN_SKID_SCALE_V);

        // apply scales
        Vector3 splatScale = new Vector3(tBloodSplat.transform.localScale.x * randomScale, tBloodSplat.transform.localScale.y, tBloodSplat.transform.localScale.z * randomScale);
        splatScale.x *= velocityDir.x;
        splatScale.z *= velocityDir.z;
        tBloodSplat.transform.localScale = splatScale;

		// only parent to transforms that are not scaled too unevenly
		var xyScale = Mathf.Abs(pOtherTransform.lossyScale.x / pOtherTransform.lossyScale.y);
		var xzScale = Mathf.Abs(pOtherTransform.lossyScale.x / pOtherTransform.lossyScale.z);
		var yzScale = Mathf.Abs(pOtherTransform.lossyScale.y / pOtherTransform.lossyScale.z);
		if (xyScale < MAX_PARENT_SCALE_DIFF && xyScale > MAX_PARENT_SCALE_DIFF_INV
			&& xzScale < MAX_PARENT_SCALE_DIFF && xzScale > MAX_PARENT_SCALE_DIFF_INV
			&& yzScale < MAX_PARENT_SCALE_DIFF && yzScale > MAX_PARENT_SCALE_DIFF_INV)
		{
	        // set parent
	        tBloodSplat.transform.parent = pOtherTransform;
		}
    } 
}
