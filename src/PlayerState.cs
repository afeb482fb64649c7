/*
 * Six player states as plain enum values, with no transitions defined here.
 */
using UnityEngine;

public enum PlayerState {
		Locked,
		Ground,
		TakeOff,
		Air,
		Dead,
		LevelEnd
}
