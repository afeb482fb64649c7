using UnityEngine;
using System.Collections.Generic;

/*
 For head and bugs. The Joint is attched to its body, but other bodies depend on them.
*/

public class PlayerDeadGutsFXColliderLess : MonoBehaviour
{
	private List<Rigidbody>		m_dependentBodies = new List<Rigidbody>();

	private Vector3		m_relaxedStartLocalPos;
	
	private void Start()
	{
		m_relaxedStartLocalPos = this.transform.localPosition;
		
		// This search includes this object's own body, which is filtered out below.
		Rigidbody[] bodies = this.transform.GetComponentsInChildren<Rigidbody>();
		foreach(Rigidbody body in bodies)
		{
			if(body.transform != this.transform)
			{
				m_dependentBodies.Add(body);
			}
		}
	}
		
	private void Update()
	{
		// Destroyed bodies are dropped from the end, and the loop returns at the first one still
		// alive. The joint therefore breaks only once all of them are gone, or on the first Update
		// if there never were any.
		for(int i = m_dependentBodies.Count-1; i >= 0; --i)
		{
			if(m_dependentBodies[i] == null)
			{
				m_dependentBodies.RemoveAt(i);
			}
			else
			{
				return;
			}
		}
		
		// Only comes here if all rigibodies are gone!
		
		BreakJoint();
	}
	
	private void BreakJoint()
	{
		this.transform.localPosition = m_relaxedStartLocalPos;
		
		foreach(Joint joint in this.transform.GetComponentsInChildren<Joint>())
		{
			Destroy(joint);
		}
		
		foreach(Rigidbody body in this.transform.GetComponentsInChildren<Rigidbody>())
		{
			Destroy(body);
		}

		Destroy(this);
	}
}
