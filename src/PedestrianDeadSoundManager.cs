/*
 * At start, plays one random PainSounds clip at a random volume from 0.5 to 1.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class PedestrianDeadSoundManager : MonoBehaviour 
{
	public AudioClip[] PainSounds;

	void Start () 
    {
        if (PainSounds == null || PainSounds.Length < 1)
        {
			Debug.LogError("PedestrianDeadSoundManager: sounds are not set properly!");
        }
        // The int overload excludes its maximum, so the index stays below Length.
        this.audio.PlayOneShot(PainSounds[Random.Range(0, PainSounds.Length)], Random.Range(0.5f, 1f));
	}
}
