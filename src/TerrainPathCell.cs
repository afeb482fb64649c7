/*
 * Plain value holding one path cell's height, 2D position and an added flag.
 */
using UnityEngine;

public struct TerrainPathCell {

	public float heightAtCell;
	public Vector2 position;
	public bool isAdded;
}
