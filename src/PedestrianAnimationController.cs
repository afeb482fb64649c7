/*
 * Loops the attached animation and, while it plays, puts back the local position and rotation
 * captured in Awake each frame, so the clip cannot move the object from where it was placed.
 */
using UnityEngine;

public class PedestrianAnimationController : MonoBehaviour 
{
    private Vector3 m_origLocalPos;
    private Quaternion m_origLocalRot;

	void Awake () 
    {
        m_origLocalPos = transform.localPosition;
        m_origLocalRot = transform.localRotation;	
	}

    void Start()
    {
        animation.wrapMode = WrapMode.Loop;

        if (!animation.isPlaying)
        {
            animation.Play();
        }

        
    }

    void Update()
    {
        if (animation.isPlaying)
        {
            transform.localPosition = m_origLocalPos;
            transform.localRotation = m_origLocalRot;
        }
    }
}
