using UnityEngine;

/// <summary>
/// The rider: wears the character generated from the saved config and the equipped items, waits
/// at the start until the first push forward, then rides what the input device says. On the ground
/// it rolls down the road, pushes, brakes, steers, jumps and slides (a spin of the board); in the
/// air it spins and grabs. Each is shown with its pose on the character, and skills and item boosts
/// make it faster, higher and quicker to spin. Its tricks are scored when it is back on the ground
/// and, in trick levels, reported to the score. It slows off-road, stops at the level end and, on a
/// deadly surface, leaves its body behind as a ragdoll tagged "DeadPlayer".
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class PlayerController : MonoBehaviour
{
	private const float ROLL_SPEED = 10f;
	private const float ROLL_ACCELERATION = 5f;
	private const float PUSH_SPEED = 14f;
	private const float PUSH_ACCELERATION = 6f;
	private const float BRAKE_DECELERATION = 8f;
	private const float SLIDE_DECELERATION = 2f;
	// Degrees a second.
	private const float STEER_SPEED = 60f;
	private const float AIR_ROT_SPEED = 450f;
	private const float GROUND_ROT_SPEED = 360f;
	// Metres a second upwards: 6 keeps the rider about 1.2 s in the air.
	private const float JUMP_SPEED = 6f;
	// A skill or boost of 1 (ten points) makes what it boosts half as much again.
	private const float SKILL_FACTOR = 0.5f;
	// How far below the feet the ground still carries the rider.
	private const float GROUND_DISTANCE = 0.1f;
	// The board may land this far turned from the way of travel: cleanly, or just safely.
	private const float CLEAN_LAND_ANGLE = 15f;
	private const float SAFE_LAND_ANGLE = 45f;
	private const float UNSAFE_LAND_SLOW_DOWN = 0.5f;
	private const float BALANCE_RECOVER_TIME = 1f;
	private const float GRAB_MIN_TIME = 0.3f;
	private const float POSE_BLEND_TIME = 0.2f;
	private const float LAND_POSE_TIME = 0.15f;
	// Applied on every off-road contact step, so the rider settles at a crawl while it lasts.
	private const float OFF_ROAD_SLOW_DOWN = 0.95f;
	// The dead body gets its parts on the hips, the bones two levels below them and the head.
	private const int DEAD_BODY_DEPTH = 2;
	private const float DEAD_BODY_PART_SIZE = 0.25f;
	private const string DEATH_MESSAGE = "You are dead!";

	private static readonly string[] GRAB_NAMES = new string[] { "Nose Grab", "Tail Grab", "Melon Grab", "Bomb" };

	private PlayerState m_state = PlayerState.Locked;
	private PlayerBalanceState m_balanceState = PlayerBalanceState.Center;
	private float m_balanceTime;
	private PlayerGrabState m_grabState = PlayerGrabState.NO_GRAB;
	private int m_grabIndex;
	private float m_grabTime;
	private GameObject m_character;
	private Transform m_hips;
	private bool m_isDeathMessageSuppressed;

	private float m_speedFactor;
	private float m_jumpSpeed;
	private float m_airRotSpeed;
	private float m_groundRotSpeed;

	// The board's turn from the way of travel, counted on over whole turns.
	private float m_spinAngle = 0;
	private float m_spinDirection = 1;
	private bool m_isSliding = false;
	private bool m_wasJump = false;
	private bool m_wasGrab = false;

	private IPlayerScoreTrick[] m_tricks;
	private float[] m_trickScores;

	private PlayerAnimationPoseBase m_poseRide = new PlayerAnimationPoseRide();
	private PlayerAnimationPoseBase m_poseRoll = new PlayerAnimationPoseRoll();
	private PlayerAnimationPoseBase m_poseUnsafe = new PlayerAnimationPoseUnsafe();
	private PlayerAnimationPoseBase m_poseAir = new PlayerAnimationPoseAir();
	private PlayerAnimationPoseBase m_poseLand = new PlayerAnimationPoseLand();
	private PlayerAnimationPoseBase[] m_poseGrabs = new PlayerAnimationPoseBase[] { new PlayerAnimationPoseNoseGrab(), new PlayerAnimationPoseTailGrab(), new PlayerAnimationPoseMelonGrab(), new PlayerAnimationPoseBomb() };
	private PlayerAnimationPoseBase m_pose;
	private PlayerAnimationPoseLerperBase m_poseLerper;

	public PlayerState State
	{
		get { return m_state; }
	}

	public PlayerBalanceState BalanceState
	{
		get { return m_balanceState; }
	}

	public PlayerGrabState GrabState
	{
		get { return m_grabState; }
	}

	public string GrabName
	{
		get { return GRAB_NAMES[m_grabIndex]; }
	}

	public float SpinAngle
	{
		get { return m_spinAngle; }
	}

	public bool IsSliding
	{
		get { return m_isSliding; }
	}

	private void Awake()
	{
		PlayerInventory inventory = new PlayerInventory();
		m_character = CharacterGenerator.CreateWithConfig(Database.Instance.CharacterGeneratorConfigString + inventory.EquipedItemsString).Generate();
		m_character.transform.parent = transform;
		m_character.transform.localPosition = Vector3.zero;
		m_character.transform.localRotation = Quaternion.identity;
		UtilityQuality.HandleQualityForGameObject(m_character);

		PlayerSkills skills = new PlayerSkills();
		m_speedFactor = 1 + SKILL_FACTOR * (skills.Speed + inventory.GetBoost(BoostType.SPEED));
		m_jumpSpeed = JUMP_SPEED * (1 + SKILL_FACTOR * (skills.JumpPower + inventory.GetBoost(BoostType.JUMP_POWER)));
		m_airRotSpeed = AIR_ROT_SPEED * (1 + SKILL_FACTOR * (skills.AirRotSpeed + inventory.GetBoost(BoostType.AIR_SPIN)));
		m_groundRotSpeed = GROUND_ROT_SPEED * (1 + SKILL_FACTOR * (skills.GroundRotSpeed + inventory.GetBoost(BoostType.GROUND_SPIN__GRIP)));

		m_tricks = new IPlayerScoreTrick[] { new PlayerScoreTrickSlide(this), new PlayerScoreTrickAirSpin(this), new PlayerScoreTrickGrab(this) };
		m_trickScores = new float[m_tricks.Length];

		m_hips = PlayerAnimationHelper.GetHipsBone(m_character);
		m_pose = m_poseRide;
		m_pose.Apply(m_hips);
	}

	public void SetState(PlayerState pState)
	{
		m_state = pState;

		if (m_state == PlayerState.LevelEnd)
		{
			rigidbody.velocity = Vector3.zero;

			foreach (IPlayerScoreTrick trick in m_tricks)
			{
				trick.EndLevel();
			}
			reportTricks();
		}
	}

	private void Update()
	{
		if (m_state == PlayerState.Locked && PlayerInput.Device != null && PlayerInput.Device.AxisY > 0)
		{
			SetState(PlayerState.Ground);
		}

		if (m_state == PlayerState.Ground || m_state == PlayerState.TakeOff || m_state == PlayerState.Air)
		{
			control();

			foreach (IPlayerScoreTrick trick in m_tricks)
			{
				trick.OnUpdate();
			}
			reportTricks();
		}

		if (m_state != PlayerState.Dead)
		{
			updatePose();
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
	/// On the ground the rider keeps to the way it faces and rolls down towards its rolling speed,
	/// or its pushing speed while pushed; braking stops it, sliding slows it.
	/// </summary>
	private void ride()
	{
		float axisY = PlayerInput.Device.AxisY;
		float speed = Mathf.Max(0f, Vector3.Dot(rigidbody.velocity, transform.forward));
		if (axisY < 0)
		{
			speed = Mathf.MoveTowards(speed, 0f, BRAKE_DECELERATION * Time.deltaTime);
		}
		else if (m_isSliding)
		{
			speed = Mathf.MoveTowards(speed, 0f, SLIDE_DECELERATION * Time.deltaTime);
		}
		else if (axisY > 0)
		{
			speed = Mathf.MoveTowards(speed, PUSH_SPEED * m_speedFactor, PUSH_ACCELERATION * Time.deltaTime);
		}
		else
		{
			speed = Mathf.MoveTowards(speed, ROLL_SPEED * m_speedFactor, ROLL_ACCELERATION * Time.deltaTime);
		}
		rigidbody.velocity = transform.forward * speed + Vector3.up * rigidbody.velocity.y;
	}

	/// <summary>
	/// Reads the device: on the ground the jump, the slide and the steering; in the air the spin
	/// and the grab, until the rider lands.
	/// </summary>
	private void control()
	{
		PlayerInputDevice device = PlayerInput.Device;
		bool isOnGround = Physics.Raycast(transform.position + Vector3.up * 0.5f, Vector3.down, 0.5f + GROUND_DISTANCE);
		bool isJumpDown = device.IsJump && !m_wasJump;
		bool isGrabDown = device.IsGrab && !m_wasGrab;
		m_wasJump = device.IsJump;
		m_wasGrab = device.IsGrab;

		if (m_balanceState != PlayerBalanceState.Center && Time.time - m_balanceTime > BALANCE_RECOVER_TIME)
		{
			m_balanceState = PlayerBalanceState.Center;
		}

		if (m_state == PlayerState.Ground)
		{
			if (!isOnGround)
			{
				m_isSliding = false;
				SetState(PlayerState.Air);
			}
			else if (isJumpDown)
			{
				Vector3 velocity = rigidbody.velocity;
				rigidbody.velocity = new Vector3(velocity.x, m_jumpSpeed, velocity.z);
				m_isSliding = false;
				SetState(PlayerState.TakeOff);
			}
			else if (device.IsSlide)
			{
				// The slide spins the board the way the rider steers, or on the way it last spun,
				// from the frame after it starts, so its trick sees the board in line.
				if (m_isSliding)
				{
					spin(device.AxisX != 0 ? device.AxisX : m_spinDirection, m_groundRotSpeed);
				}
				m_isSliding = true;
			}
			else if (m_isSliding)
			{
				m_isSliding = !spin(0, m_groundRotSpeed);
			}
			else
			{
				transform.Rotate(0f, device.AxisX * STEER_SPEED * Time.deltaTime, 0f);
			}
			return;
		}

		if (m_state == PlayerState.TakeOff && !isOnGround)
		{
			SetState(PlayerState.Air);
		}
		else if (m_state == PlayerState.Air && isOnGround && rigidbody.velocity.y <= 0)
		{
			land();
			return;
		}

		spin(device.AxisX, m_airRotSpeed);

		if (m_grabState == PlayerGrabState.NO_GRAB)
		{
			if (isGrabDown)
			{
				m_grabState = PlayerGrabState.RANDOM_GRAB;
				m_grabIndex = Random.Range(0, GRAB_NAMES.Length);
				m_grabTime = Time.time;
			}
		}
		else if (!device.IsGrab && Time.time - m_grabTime >= GRAB_MIN_TIME)
		{
			m_grabState = PlayerGrabState.NO_GRAB;
		}
	}

	/// <summary>
	/// Turns the board pAxis' way at pSpeed degrees a second; with no way given it turns on to the
	/// next half turn, in line with the way of travel again. True once it is in line.
	/// </summary>
	private bool spin(float pAxis, float pSpeed)
	{
		float step = pSpeed * Time.deltaTime;
		if (pAxis != 0)
		{
			m_spinDirection = Mathf.Sign(pAxis);
			m_spinAngle += m_spinDirection * step;
		}
		else
		{
			float halfTurns = m_spinAngle / 180f;
			m_spinAngle = Mathf.MoveTowards(m_spinAngle, 180f * (m_spinDirection > 0 ? Mathf.Ceil(halfTurns) : Mathf.Floor(halfTurns)), step);
		}
		m_character.transform.localRotation = Quaternion.Euler(0f, m_spinAngle, 0f);
		return pAxis == 0 && m_spinAngle % 180f == 0;
	}

	/// <summary>
	/// The landing is as good as the board is in line with the way of travel: clean, safe but
	/// shaky, or unsafe (too far turned, or still grabbing), which costs the jump's tricks and half
	/// the speed. The rider then rides on in line.
	/// </summary>
	private void land()
	{
		float inLine = 180f * Mathf.Round(m_spinAngle / 180f);
		float lean = Mathf.Abs(m_spinAngle - inLine);
		if (m_grabState == PlayerGrabState.RANDOM_GRAB || lean > SAFE_LAND_ANGLE)
		{
			m_balanceState = PlayerBalanceState.OnEdge;
			rigidbody.velocity *= UNSAFE_LAND_SLOW_DOWN;
		}
		else if (lean > CLEAN_LAND_ANGLE)
		{
			m_balanceState = PlayerBalanceState.Normal;
		}
		else
		{
			m_balanceState = PlayerBalanceState.Center;
		}
		m_balanceTime = Time.time;
		m_grabState = PlayerGrabState.NO_GRAB;
		m_spinAngle = inLine;
		m_character.transform.localRotation = Quaternion.Euler(0f, m_spinAngle, 0f);
		SetState(PlayerState.Ground);

		// Down into the landing pose, then up into the pose the balance asks for.
		PlayerAnimationPoseBase pose = getPose();
		PlayerAnimationPoseLerper toLand = createLerper(m_poseLand);
		m_poseLand.Apply(m_hips);
		PlayerAnimationPoseLerper toPose = createLerper(pose);
		toLand.Apply(m_hips, 0);
		PlayerAnimationPoseLerperSeq landing = new PlayerAnimationPoseLerperSeq();
		landing.AddPose(toLand, LAND_POSE_TIME);
		landing.AddPose(toPose, POSE_BLEND_TIME);
		landing.Start(LAND_POSE_TIME + POSE_BLEND_TIME);
		m_poseLerper = landing;
		m_pose = pose;
	}

	private PlayerAnimationPoseBase getPose()
	{
		if (m_state == PlayerState.TakeOff || m_state == PlayerState.Air)
		{
			return m_grabState == PlayerGrabState.RANDOM_GRAB ? m_poseGrabs[m_grabIndex] : m_poseAir;
		}
		if (m_balanceState == PlayerBalanceState.OnEdge)
		{
			return m_poseUnsafe;
		}
		if (m_balanceState == PlayerBalanceState.Normal)
		{
			return m_poseRoll;
		}
		return m_poseRide;
	}

	private void updatePose()
	{
		PlayerAnimationPoseBase pose = getPose();
		if (pose != m_pose)
		{
			m_pose = pose;
			PlayerAnimationPoseLerper lerper = createLerper(pose);
			lerper.Start(POSE_BLEND_TIME);
			m_poseLerper = lerper;
		}
		if (m_poseLerper != null)
		{
			m_poseLerper.Update(m_hips);
		}
	}

	/// <summary>
	/// A blend from the character's pose as it stands to pPose, which leaves the character as it
	/// stands.
	/// </summary>
	private PlayerAnimationPoseLerper createLerper(PlayerAnimationPoseBase pPose)
	{
		PlayerAnimationPoseLerper lerper = new PlayerAnimationPoseLerper();
		lerper.SetStartPose(m_hips);
		pPose.Apply(m_hips);
		lerper.SetPose(false, m_hips);
		lerper.Apply(m_hips, 0);
		return lerper;
	}

	/// <summary>
	/// Adds up the tricks' scores; when some were scored, in trick levels the sum goes to the score
	/// with their names, those landed together joined by their connectives ("360 Air Spin with a
	/// Nose Grab").
	/// </summary>
	private void reportTricks()
	{
		float score = 0;
		string latestTrick = null;
		for (int i = 0; i < m_tricks.Length; i++)
		{
			score += m_tricks[i].Score;
			if (m_tricks[i].Score != m_trickScores[i])
			{
				m_trickScores[i] = m_tricks[i].Score;
				latestTrick = (latestTrick == null) ? m_tricks[i].Name : latestTrick + m_tricks[i].Connective + m_tricks[i].Name;
			}
		}
		if (latestTrick != null && GUILevelBase.IsTrickDetectedLevel)
		{
			GUITrickLevel.ReportScore(((int)score).ToString(), latestTrick);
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
	/// Only the first one kills, and none after the level end.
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
		// PlayerDeadWaterDriftManager plays its splash on the parent of the hips.
		m_character.AddComponent<AudioSource>();

		Transform hipsBone = PlayerAnimationHelper.GetHipsBone(m_character);
		Transform headBone = PlayerAnimationHelper.GetHeadBone(m_character);
		addDeadBodyPart(hipsBone, DEAD_BODY_DEPTH, false);
		addDeadBodyPart(headBone, 0, true);
		PlayerAnimationHelper.ConnectDeadBodyJoints(m_character.GetComponentsInChildren<Transform>());
		hipsBone.gameObject.AddComponent<PlayerDeadAnimationManager>();
		// PlayerDeadGutsFX turns the blood on when the head tears off.
		hipsBone.gameObject.AddComponent<BloodFlowScript>().enabled = false;
		hipsBone.gameObject.AddComponent<PlayerDeadWaterDriftManager>().WaterSplashSounds = (AudioClip)Resources.Load("Sound/Misc/WaterSplash");
		headBone.gameObject.AddComponent<PlayerDeadGutsFX>();

		new PlayerAnimationPoseDeadFace().Apply(headBone);
		// The death plays in slow motion under the red screen mask.
		m_character.AddComponent<SlowMotion>();
	}

	/// <summary>
	/// Gives pBone a collider, a body moving at the rider's speed and blood skids, joined to the part
	/// above it when pIsJoined, and does the same for its children down to pDepth levels.
	/// </summary>
	private void addDeadBodyPart(Transform pBone, int pDepth, bool pIsJoined)
	{
		pBone.gameObject.AddComponent<BoxCollider>().size = Vector3.one * DEAD_BODY_PART_SIZE;
		Rigidbody body = pBone.gameObject.AddComponent<Rigidbody>();
		body.velocity = rigidbody.velocity;
		pBone.gameObject.AddComponent<BloodSkidEffect>();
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
