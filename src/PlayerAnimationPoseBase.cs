/// <summary>
/// This is the base for poses. Callers pass the hips transform, and a subclass overrides Apply to
/// write its pose.
/// </summary>
public class PlayerAnimationPoseBase 
{
	/// <summary>
	/// The base version changes nothing, so an unspecialised pose leaves the rig as it is.
	/// </summary>
	public virtual void Apply (UnityEngine.Transform HipsBone) 
	{
		// Empty by default. Child classes can fill this with code.
	}
}
