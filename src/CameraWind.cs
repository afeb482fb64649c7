using UnityEngine;

/// 
/// Will create a WIND sound effect attached to your camera and has a high chance of scaring you.. >( - 3 - )<
/// 
[RequireComponent(typeof(AudioSource))]
public class CameraWind : MonoBehaviour {
    /// <summary>
    /// Looped for the camera's lifetime; pitch and volume are driven every frame from the rider's
    /// speed.
    /// </summary>
    public AudioClip SoundWind;

    private Rigidbody m_playerBody;
    private float m_lastRealTime = 0.0f;

    void Start() {
        if (SoundWind == null) {
            Debug.LogError("CameraWind: sounds are not set properly!");
        }
        // Set a reference to the avatar by tag
        m_playerBody = GameObject.FindWithTag("Player").rigidbody;

        // Set the camera audiosource clip to whatever you defined as SoundWind
        audio.clip = SoundWind;

        // Sets the loop on to true causing the sound clip become a constant
        // audio sound.
        audio.loop = true;

        // Plays the Sound........
        audio.Play();
    }

    void Update() {
        if (m_playerBody != null) {
            // Real time is used so smoothing still runs when Time.timeScale is zero or scaled; the
            // first frame's delta is the whole time since startup.
            float realDeltaTime = Time.realtimeSinceStartup - m_lastRealTime;
            m_lastRealTime = Time.realtimeSinceStartup;

            // Scaling by timeScale makes slow motion quieten the wind. Example: 20 units/s at
            // timeScale 0.5 gives 10.
            float speed = m_playerBody.velocity.magnitude * Time.timeScale;

            // The speed of the avatar all multiplied by 0.025 CAN NOT BE HIGHER THAN 1!!
            float amount = Mathf.Min(1, Mathf.Pow(speed * 0.025f, 2));

            // The pitch of the sound will be increased the faster the avatar is moving.
            // The volume of the sound will increase as well the faster the avatar is travelling.
            audio.pitch = UtilityAlgebra.SmoothFloat(audio.pitch, 0.75f + amount * 0.75f, 5, realDeltaTime);
            audio.volume = UtilityAlgebra.SmoothFloat(audio.volume, amount * 0.4f, 5, realDeltaTime);
        } else {
            // Once the live rider is gone, the wind follows the ragdoll's hips instead.
            GameObject deadPlayerObject = GameObject.FindWithTag("DeadPlayer");

            if (deadPlayerObject != null) {
                m_playerBody = PlayerAnimationHelper.GetHipsBone(deadPlayerObject).GetComponentInChildren<Rigidbody>();
            }

            // With neither a live nor a dead rider, the whole camera object is destroyed, not just
            // this component.
            if (m_playerBody == null) {
                audio.Stop();
                GameObject.Destroy(this.gameObject);
            }
        }
    }
}
