/*
 * Breaks a body part off a dead player. It runs OnJointBreak once when the part's local position
 * moves more than one unit farther out than at Start, or when Break is called on a part whose name
 * contains "Head". That run notifies the parents through OnPlayerHitHard, collapses the part to
 * zero scale at its start position and strips its physics components. It also switches on blood
 * effects across the whole hierarchy, spawns a guts effect for 12 seconds and removes this script.
 */
using UnityEngine;

public class PlayerDeadGutsFX : MonoBehaviour
{
	public float	BreakForce = 25;
	
	private Vector3		m_relaxedStartLocalPos;
	
	private float		m_relaxedStartLength;
	
	/////////////////////////////////////////////////////

	public void Break() // Called remotely in the game. So don't remove!
	{
		if(this.transform.name.Contains("Head")) // Only if head : guts paarticicles dont work on splitted parents.
		{
			OnJointBreak(0); // Fake joint break!
		}
	}
	
	public void ActivateBreakForce() // Called remotely in the game. So don't remove!
	{
		CharacterJoint joint = this.GetComponent<CharacterJoint>();
		if(joint)
		{
			// Once this is set, a pull above BreakForce lets the physics engine break the joint,
			// which calls OnJointBreak on this object.
			joint.breakForce = BreakForce;
		}
	}
	
	private void Start()
	{
		m_relaxedStartLocalPos = this.transform.localPosition;
		m_relaxedStartLength = m_relaxedStartLocalPos.magnitude;
	}
	
	private void Update()
	{
		// Example: a part starting 0.5 units from its parent triggers once it is more than 1.5
		// units away.
		if(m_relaxedStartLength + 1.0F < this.transform.localPosition.magnitude)
		{
			OnJointBreak(0); // Fake joint break!
		}
	}
	
	private void OnJointBreak(float breakForce) 
	{		
		gameObject.SendMessageUpwards("OnPlayerHitHard");
		
		
		Break(this.transform, m_relaxedStartLocalPos);
		
		Transform root = this.transform.root;
		
		MonoBehaviour[] components = root.GetComponentsInChildren<BloodFlowScript>(false);
		foreach(MonoBehaviour component in components)
		{
			component.enabled = true;
		}
		
		components = root.GetComponentsInChildren<BloodSkidEffect>(false);
		foreach(BloodSkidEffect component in components)
		{
			component.DoDraw = true;
		}
		
		GameObject guts = (GameObject)Object.Instantiate(Resources.Load("Effects/GutsFX"), this.transform.position, Quaternion.identity);
		guts.transform.parent = this.transform.parent;
		Destroy(guts, 12); // Destroy after 12 seconds!
		
		// With the script gone, Update no longer runs, so the break happens only once per part.
		Destroy(this);
	}
	
	private static void Break(Transform transform, Vector3 relaxedStartLocalPos)
	{
		transform.localPosition = relaxedStartLocalPos;
		
		transform.localScale = Vector3.zero;
		
		foreach(Collider collider in transform.GetComponentsInChildren<Collider>())
		{
			Destroy(collider);
		}
		
		foreach(Joint joint in transform.GetComponentsInChildren<Joint>())
		{
			Destroy(joint);
		}
		
		foreach(Rigidbody body in transform.GetComponentsInChildren<Rigidbody>())
		{
			Destroy(body);
		}
		
		foreach(BloodSkidEffect skidEffect in transform.GetComponentsInChildren<BloodSkidEffect>())
		{
			Destroy(skidEffect);
		}
	}
}
