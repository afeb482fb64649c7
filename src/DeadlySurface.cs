using UnityEngine;

public class DeadlySurface : MonoBehaviour
{
    public float COLLISION_REMOVE_TIME = 2.0f;
    private GameObject m_player;
    /// <summary>
    /// -1 means the player is not currently touching the surface.
    /// </summary>
    private float m_collisionTime = -1;
    private float m_collisionRemoveTimer = 0;
    public float MAX_TOUCH_TIME;
    private bool m_isPlayerKilled;
	public bool IS_DEATH_MESSAGE_SUPPRESSED=false;

    public bool IsPlayerKilled
    {
        get { return m_isPlayerKilled; }
    }

    void Start()
    {
        m_player = GameObject.FindWithTag("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        collide(other.gameObject);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        collide(collisionInfo.gameObject);
    }

    void OnTriggerStay(Collider other)
    {
        collide(other.gameObject);
    }

    void OnCollisionStay(Collision collisionInfo)
    {
        collide(collisionInfo.gameObject);
    }

    void FixedUpdate()
    {
		// its a counter - if player left the surface then count time to remove the timer bcoz player could be offroad
		if (m_collisionRemoveTimer!=0.0f)
		{
            // Time.deltaTime inside FixedUpdate yields the fixed timestep.
            m_collisionRemoveTimer -= Time.deltaTime;
            if (m_collisionRemoveTimer <= 0.0f)
            {
                m_collisionTime = -1;
                m_collisionRemoveTimer = 0;
            }
		}
    }

    /// <summary>
    /// Handles collision between player and surface
    /// </summary>
    /// <param name="pGo">Game object which has collide with this surface</param>
    private void collide(GameObject pGo)
    {
        if (isPlayerColliding(pGo))
        {
            // if death is instant, call kill function
            if (MAX_TOUCH_TIME <= 0.0f)
            {
                kill();
            }
            // if we can touch surface for some time and then die, go with this
            else
            {
                m_collisionRemoveTimer = COLLISION_REMOVE_TIME;
                // Every contact frame reports off-road, not just the first.
                m_player.SendMessage("OnPlayerOffRoad");
                if (m_collisionTime == -1)
                    m_collisionTime = Time.time;
                else if (Time.time - m_collisionTime >= MAX_TOUCH_TIME)
                {
                    kill();
                }
            }
        }
    }

    /// <summary>
    /// Kills player instantly
    /// </summary>
    private void kill()
    {
        // Only the first kill sends the death messages and plays the sound.
        if (m_isPlayerKilled)
        {
            return;
        }
        m_isPlayerKilled = true;
		if (this.IS_DEATH_MESSAGE_SUPPRESSED)
		{
			// Must precede the death message so the receiver knows before handling it.
			m_player.SendMessage("SuppressDeathMessage");
		}
        m_player.SendMessage("OnPlayerCollisionDeadlySurface");
        Camera.mainCamera.audio.PlayOneShot((AudioClip)Resources.Load("Sound/Misc/37215__Jane_Doe__Ba_da_dum"), 0.275f);
    }

    /// <summary>
    /// Determines whether this instance is player colliding
    /// </summary>
    /// <param name="pGo">GameObject to test</param>
    /// <returns>True if this is player</returns>
    private bool isPlayerColliding(GameObject pGo)
    {
        // Matches any child collider of the player by comparing the root.
        return m_player != null && pGo.transform.root.gameObject == m_player;
    }
}
