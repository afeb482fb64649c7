/*
 * Eases the main-menu camera toward a fixed pose for each menu state. In the default state it also
 * lets the user turn the player character by dragging across it with the mouse. SetState only
 * picks the target; Update moves toward it every frame.
 */
using UnityEngine;

public class MainMenuCamera : MonoBehaviour {
    public enum State {
        STATE_LOADING,
        STATE_DEFAULT,
        STATE_TV
    };

    const float CAM_V_SMOOTH_TIME = 1.0f;
    const float CAM_ROT_SMOOTH_TIME = 1.0f;

    /// <summary>
    /// Indexed by (int)State, so the entries must stay in the order LOADING, DEFAULT, TV.
    /// </summary>
    Vector3[] CAM_POS_ARRAY = new Vector3[] { new Vector3(2.15f, 1.8f, 3.04f), new Vector3(1.300221f, 1.207615f, 2.027778f), new Vector3(1.6f, 1.0f, 0.3f) };
    Quaternion[] CAM_ROT_ARRAY = new Quaternion[] { Quaternion.Euler(8.22f, 214.27f, 0.7344382f), Quaternion.Euler(7.475741f, 208.5577f, 0), Quaternion.Euler(8.22f, 196.2f, 0.7344382f) };

    State m_currentState;

    GameObject m_playerChar;
    SkinnedMeshRenderer m_playerCharRenderer;
    bool m_isDragStarted;
    float m_lastMousePos = -1;

    float m_mouseRotSpeed = -1;
    float MOUSE_ROTATION_SPEED {
        get {
            if (m_mouseRotSpeed == -1) {
                // Computed once on first use, so a drag across the whole screen width adds up to
                // 15 in the angle passed to RotateAroundLocal.
                m_mouseRotSpeed = 15.0f / Screen.width;
            }
            return m_mouseRotSpeed;
        }
    }

    Vector3 m_currCamV = Vector3.zero;

    private static MainMenuCamera s_instance = null;
    public static MainMenuCamera Instance {
        get {
            if (s_instance == null) {
                s_instance = Camera.main.gameObject.AddComponent<MainMenuCamera>();
            }

            return s_instance;
        }
    }

    public void SetState(State state) {
        m_currentState = state;
    }

    void Update() {
        Vector3 camPos = CAM_POS_ARRAY[(int)m_currentState];
        Quaternion camRotation = CAM_ROT_ARRAY[(int)m_currentState];
        transform.position = Vector3.SmoothDamp(transform.position, camPos, ref m_currCamV, CAM_V_SMOOTH_TIME);
        // With t = deltaTime, each frame covers a fixed share of the remaining angle, about 1.7%
        // at 60 fps, so the turn slows as it closes in.
        transform.rotation = Quaternion.Slerp(transform.rotation, camRotation, CAM_ROT_SMOOTH_TIME * Time.deltaTime);

        switch (m_currentState) {
            case State.STATE_LOADING: {
                break;
            }

            case State.STATE_DEFAULT: {
                handlePlayerCharacterRotation();
                break;
            }
        }
    }

    void handlePlayerCharacterRotation() {
        // The character and its renderer are found by the "Player" tag on the first press, or
        // again after either has been lost.
        if (Input.GetMouseButtonDown(0)) {
            // Just pressed
            if (m_playerChar == null || m_playerCharRenderer == null) {
                m_playerChar = GameObject.FindWithTag("Player");
                m_playerCharRenderer = m_playerChar.GetComponent<SkinnedMeshRenderer>();
            }

            Ray mouseRay = camera.ScreenPointToRay(Input.mousePosition);
            // A drag starts only when the press lands on the renderer's world-space bounds.
            if (m_playerCharRenderer.bounds.IntersectRay(mouseRay)) {
                m_isDragStarted = true;
            }
        } else if (m_isDragStarted && Input.GetMouseButton(0)) {
            // Dragging player character around
            float mouseDelta = m_lastMousePos - Input.mousePosition.x;
            m_playerChar.transform.RotateAroundLocal(Vector3.up, mouseDelta * MOUSE_ROTATION_SPEED);            
        } else {
            m_isDragStarted = false;
        }

        m_lastMousePos = Input.mousePosition.x;
    }
}
