/*
 * On OnPlayerCollision, replaces this pedestrian with PedestrianDeadPrefab. Each like-named bone
 * pose is copied onto the spawned body before this object is destroyed.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
	public GameObject PedestrianDeadPrefab;
	private bool m_isDead = false;
	
	public void Start ()
	{
		if(PedestrianDeadPrefab == null)
		{
			Debug.LogWarning("PedestrianController: dead prefab is not set!");
		}
	}
	
	public void OnPlayerCollision ()
	{
		if(!m_isDead)
		{
			GameObject deadBody = (GameObject)Instantiate( PedestrianDeadPrefab, this.transform.position, this.transform.rotation );
			
			Transform[] oldBones = this.GetComponentsInChildren<Transform>();
			Transform[] newBones = deadBody.GetComponentsInChildren<Transform>();
			
			foreach (Transform newBone in newBones)
			{
				for (int i=0; i<oldBones.Length; i++)
				{
					// Bones with no parent, or parented to "Male_Head", keep the prefab pose.
					// Setting i past the end stops at the first name match.
					if (newBone.parent != null && newBone.parent.name != "Male_Head" && newBone.name == oldBones[i].name)
					{
						newBone.position = oldBones[i].position;
						newBone.rotation = oldBones[i].rotation;
						i = oldBones.Length;
					}
				}
			}

			Destroy( this.gameObject );
			m_isDead = true;
		}
	}
}
