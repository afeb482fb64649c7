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
			GameObject go = (GameObject)Instantiate( PedestrianDeadPrefab, this.transform.position, this.transform.rotation );
			
			Transform[] oldT = this.GetComponentsInChildren<Transform>();
			Transform[] newT = go.GetComponentsInChildren<Transform>();
			
			foreach (Transform newOne in newT)
			{
				for (int i=0; i<oldT.Length; i++)
				{
					// Bones are matched by name and copied to the ragdoll; children of Male_Head
					// are skipped.
					if (newOne.parent != null && newOne.parent.name != "Male_Head" && newOne.name == oldT[i].name)
					{
						newOne.position = oldT[i].position;
						newOne.rotation = oldT[i].rotation;
						// Ends the inner loop after the first match.
						i = oldT.Length;
					}
				}
			}

			// The flag guards repeat messages arriving before the destroy takes effect.
			Destroy( this.gameObject );
			m_isDead = true;
		}
	}
}
