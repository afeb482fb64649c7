/*
 * Four boost kinds as plain enum values, with no behaviour attached.
 */
using UnityEngine;

public enum BoostType {

		AIR_SPIN,
		GROUND_SPIN__GRIP,
		JUMP_POWER,
		SPEED
}
