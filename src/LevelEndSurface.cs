/*
 * Ends the level when the tagged player's hierarchy enters this trigger or collider: it sets the
 * player's state, calls GUILevelBase.EndLevel and plays this object's audio.
 */
using UnityEngine;

public class LevelEndSurface : MonoBehaviour 
{
    private GameObject m_player;

    private void Start()
    {
        m_player = GameObject.FindWithTag("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        collision(other.gameObject);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        collision(collisionInfo.gameObject);
    }

    private void collision(GameObject pGameObject)
    {
        // The finished and failed checks stop repeated contacts from ending the level twice.
        // Comparing roots lets any child collider of the player count.
        if (m_player != null && !GUILevelBase.IsLevelFinished && !GUILevelBase.IsLevelFailed && pGameObject.transform.root.gameObject == m_player)
        {
            m_player.GetComponent<PlayerController>().SetState(PlayerState.LevelEnd);
            GUILevelBase.EndLevel();

            if (audio != null)
            {
                audio.Play();
            }
            else
            {
                Debug.LogError("LevelEndSurface: owner game object has no sound source attached!");
            }
        }
    }
}
