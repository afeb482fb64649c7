/*
 * Two grab states, either no grab or a random grab.
 */
using UnityEngine;

public enum PlayerGrabState {

		NO_GRAB,
		RANDOM_GRAB
}
