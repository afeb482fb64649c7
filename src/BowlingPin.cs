/*
 * Keeps a pin asleep until something wakes it, then gives it a bouncy shared material for half a
 * second and a non-bouncy one afterwards, pushing it down while it still stands nearly upright.
 */
using UnityEngine;

public class BowlingPin : MonoBehaviour
{
	public float G_ADD = 10;
	
    private PhysicMaterial m_physicMaterial = null;
    private float m_awakeTime = -1;
	private Vector3 m_initPos;
	
    public bool IsDown 
	{
        get 
		{
            // An up.y below 0.85 means the pin is tilted more than about 32 degrees; moving more
            // than one unit from its start position also counts as down.
            return transform.up.y < 0.85f || (m_initPos - transform.position).magnitude > 1;
        }
    }
    private void Start () 
	{
		m_initPos = transform.position;
		
        rigidbody.Sleep();
		Collider[] colliders = this.GetComponentsInChildren<Collider>();
		for(int i = 0; i < colliders.Length; ++i)
		{
			if (m_physicMaterial == null)
			{
		        // Only the first collider's material is cloned, and every child collider then
		        // shares that one copy, so setPhysicMaterials changes them all at once.
		        m_physicMaterial = (PhysicMaterial)Instantiate(colliders[i].material);				
			}
			colliders[i].sharedMaterial = m_physicMaterial;
		}
		setPhysicMaterials(1, PhysicMaterialCombine.Maximum);
	}
    
	// Update is called once per frame
	void Update () 
	{
		if (!rigidbody.IsSleeping())
		{
			// Newly waked up?
			if(m_awakeTime == -1)
			{
				m_awakeTime = Time.time;
			}
			
			if (transform.up.y > 0.75f)
			{
				if (transform.up.y < 0.99f)
				{
					rigidbody.AddForce(-Vector3.up * G_ADD);
				}
				else if (transform.up.y < 0.999f)
				{
					rigidbody.AddForce(-Vector3.up * G_ADD * 0.5f);
				}
			}
		}
		
		// For half a second when woken up - control pin in air by small bounciness
		if (m_awakeTime > 0 && m_awakeTime + 0.5f < Time.time)
		{
			setPhysicMaterials(0, PhysicMaterialCombine.Average);
			// -2 is neither -1 nor positive, so the timer never restarts and the material never
			// switches again.
			m_awakeTime = -2;
		}
	}
	
	private void setPhysicMaterials(float pBounciness, PhysicMaterialCombine pCombine)
	{
		m_physicMaterial.bounciness = pBounciness;
        m_physicMaterial.bounceCombine = pCombine;
	}
}
