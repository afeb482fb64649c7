using UnityEngine;

/// <summary>
/// Common interface for single and sequential pose blends driven each frame from the hips bone.
/// </summary>
public abstract class PlayerAnimationPoseLerperBase : PlayerAnimationPoseBase {

    /*! \brief Check if the animation has finished.
    */
    public abstract bool IsFinished();

    /*! \brief Set the starting pose.

    \param RootBone Humanoid hips bone to pose.
    */
    public abstract void SetStartPose(Transform RootBone);

    /*! \brief Start the animation.

    \param duration Duration of the animation in seconds.
    */
    public abstract void Start(float duration);

    /*! \brief Lerp to the new current interpolated pose.

    \param HipsBone Humanoid hips bone to pose.
    */
    public abstract bool Update(Transform HipsBone);
}
