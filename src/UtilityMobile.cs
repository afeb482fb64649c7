/*
 * Reports whether any current touch lies in a GUI-space rect, flipping touch y from the screen
 * bottom to the top.
 */
using System;
using UnityEngine;

public static class UtilityMobile {
	public static bool IsTouchInArea(Rect area) {
		for(int i = 0; i < Input.touchCount; ++i) {
			Touch touch = Input.GetTouch(i);
			Vector2 pos = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if(area.Contains(pos)) return true;
		}
    	return false;
	}
}
