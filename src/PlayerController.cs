using UnityEngine;

/// <summary>
/// The rider: wears the character generated from the saved config and the equipped items, waits
/// at the start until the first push forward, then rolls down the road while on the ground, slows
/// off-road, stops at the level end and, on a deadly surface, leaves its body behind as a ragdoll
/// tagged "DeadPlayer".
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class PlayerController : MonoBehaviour
{
	private const float ROLL_SPEED = 10f;
	private const float ROLL_ACCELERATION = 5f;
	// Applied on every off-road contact step, so the rider settles at a crawl while it lasts.
	private const float OFF_ROAD_SLOW_DOWN = 0.95f;
	// The dead body gets its parts on the hips, the bones two levels below them and the head.
	private const int DEAD_BODY_DEPTH = 2;
	private const float DEAD_BODY_PART_SIZE = 0.25f;
	private const string DEATH_MESSAGE = "You are dead!";

	private PlayerState m_state = PlayerState.Locked;
	private GameObject m_character;
	private bool m_isDeathMessageSuppressed;

	private void Awake()
	{
		PlayerInventory inventory = new PlayerInventory();
		m_character = CharacterGenerator.CreateWithConfig(Database.Instance.CharacterGeneratorConfigString + inventory.EquipedItemsString).Generate();
		m_character.transform.parent = transform;
		m_character.transform.localPosition = Vector3.zero;
		m_character.transform.localRotation = Quaternion.identity;
		UtilityQuality.HandleQualityForGameObject(m_character);
	}

	public void SetState(PlayerState pState)
	{
		m_state = pState;

		if (m_state == PlayerState.LevelEnd)
		{
			rigidbody.velocity = Vector3.zero;
		}
	}

	private void Update()
	{
		if (m_state == PlayerState.Locked && PlayerInput.Device != null && PlayerInput.Device.AxisY > 0)
		{
			SetState(PlayerState.Ground);
		}
	}

	private void FixedUpdate()
	{
		if (m_state == PlayerState.Ground)
		{
			ride();
		}
	}

	/// <summary>
	/// On the ground the rider rolls along its forward direction up to the rolling speed.
	/// </summary>
	private void ride()
	{
		if (Vector3.Dot(rigidbody.velocity, transform.forward) < ROLL_SPEED)
		{
			rigidbody.AddForce(transform.forward * ROLL_ACCELERATION, ForceMode.Acceleration);
		}
	}

	private void OnPlayerOffRoad()
	{
		rigidbody.velocity *= OFF_ROAD_SLOW_DOWN;
	}

	/// <summary>
	/// Sent before OnPlayerCollisionDeadlySurface by surfaces whose death is part of the game.
	/// </summary>
	private void SuppressDeathMessage()
	{
		m_isDeathMessageSuppressed = true;
	}

	/// <summary>
	/// DeadlySurface sends this on every contact step after its limit; only the first one kills,
	/// and none after the level end.
	/// </summary>
	private void OnPlayerCollisionDeadlySurface()
	{
		if (m_state == PlayerState.Dead || m_state == PlayerState.LevelEnd)
		{
			return;
		}
		SetState(PlayerState.Dead);

		createDeadBody();

		if (!m_isDeathMessageSuppressed)
		{
			GUILevelBase.SetLevelFailed(DEATH_MESSAGE);
		}

		// The live rider goes, so the dead body is what the camera's wind and the world follow.
		Destroy(gameObject);
	}

	private void createDeadBody()
	{
		m_character.transform.parent = null;
		m_character.tag = "DeadPlayer";

		Transform hipsBone = PlayerAnimationHelper.GetHipsBone(m_character);
		Transform headBone = PlayerAnimationHelper.GetHeadBone(m_character);
		addDeadBodyPart(hipsBone, DEAD_BODY_DEPTH, false);
		addDeadBodyPart(headBone, 0, true);
		PlayerAnimationHelper.ConnectDeadBodyJoints(m_character.GetComponentsInChildren<Transform>());
		hipsBone.gameObject.AddComponent<PlayerDeadAnimationManager>();

		new PlayerAnimationPoseDeadFace().Apply(headBone);
	}

	/// <summary>
	/// Gives pBone a collider and a body moving at the rider's speed, joined to the part above it
	/// when pIsJoined, and does the same for its children down to pDepth levels.
	/// </summary>
	private void addDeadBodyPart(Transform pBone, int pDepth, bool pIsJoined)
	{
		pBone.gameObject.AddComponent<BoxCollider>().size = Vector3.one * DEAD_BODY_PART_SIZE;
		Rigidbody body = pBone.gameObject.AddComponent<Rigidbody>();
		body.velocity = rigidbody.velocity;
		if (pIsJoined)
		{
			pBone.gameObject.AddComponent<CharacterJoint>();
		}

		if (pDepth > 0)
		{
			foreach (Transform child in pBone)
			{
				addDeadBodyPart(child, pDepth - 1, true);
			}
		}
	}
}
