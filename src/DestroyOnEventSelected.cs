using UnityEngine;

/// <summary>
/// Destroys the first non-null object in ToDestroy, in order
/// </summary>
public class DestroyOnEventSelected : MonoBehaviour 
{
	public GameObject[] ToDestroy = new GameObject[0];
	
	public void DestroySelected()
	{
		// Each call removes only one object, so repeated events remove them in order.
		for(int i = 0; i < ToDestroy.Length; ++i)
		{
			if(ToDestroy[i] != null)
			{
				Destroy(ToDestroy[i]);
				return;
			}
		}
	}
}
