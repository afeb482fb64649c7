/*
 * Three player balance states as enum values, with no logic attached.
 */
using UnityEngine;

public enum PlayerBalanceState {

		Center,
		Normal,
		OnEdge
}
