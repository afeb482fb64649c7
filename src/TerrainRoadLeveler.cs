using UnityEngine;

/// <summary>
/// Flattens terrain cells under objects on the "Road" layer and lifts them slightly where
/// neighbouring cells miss the road.
/// </summary>
public class TerrainRoadLeveler : MonoBehaviour {

		private const float OFFSET_UPPER_POINT = 0.5f;
		public bool DO_LOWER_AROUNT_ROAD = false;
		public float INTERPOLATION_SCALE = 1f;
		public bool useExtendedWidth = true;

		private void Start(){
				if(Application.isEditor){
						Debug.LogError("TerrainRoadLeveler script is active! All terrain data will be altered!!!");

						Terrain t = this.GetComponent<Terrain>();
						TerrainData d = t.terrainData;

						// Heightmap arrays are indexed [z, x], so y walks world x and x walks
						// world z, which the ray origins below follow.
						float cellWidth = d.size.x / (d.heightmapWidth - 1);
						float cellHeight = d.size.z / (d.heightmapHeight - 1);
						
						float[,] heights = d.GetHeights(0,0,d.heightmapWidth,d.heightmapHeight);
						
						for ( int x = 0; x < d.heightmapWidth; x++)
						{
								for (int y = 0; y < d.heightmapHeight; y++){

										// Rays start one unit above the terrain's top so any road
										// surface inside the terrain volume is hit.
										Vector3 rayOrigin = t.transform.TransformPoint(new Vector3(y * cellWidth, d.size.y + 1f, x * cellHeight));

										RaycastHit hit;

										// Cells with no road below keep their original height.
										if (Physics.Raycast(rayOrigin, Vector3.down, out hit, d.size.y + 1f, 1 << LayerMask.NameToLayer("Road")))
										{
												// Dropping half a unit below the road surface keeps
												// terrain from poking through the road mesh.
												float actualHeight = t.transform.InverseTransformPoint(hit.point).y - OFFSET_UPPER_POINT;
												// Local metres are divided by terrain height to get
												// the 0..1 range SetHeights expects.
												heights[x,y] = getHeight(d, actualHeight, cellWidth, cellHeight, x, y) / d.size.y;
												
										}
								}
						}
						
						// Written back in one call after the loop so earlier edits never feed
						// later raycasts, which only hit roads.
						d.SetHeights(0,0,heights);
						t.terrainData = d;

				}
		}

		/// <summary>
		/// Returns localRoadHeight raised by a fixed amount per neighbour that has no road beneath
		/// it. With defaults, eight off-road ring cells add 8 × (1/7 × 0.5) ≈ 0.571, and the
		/// extended ring adds up to 8 × (1/14 × 0.5) ≈ 0.286.
		/// </summary>
		private float getHeight(TerrainData data, float localRoadHeight, float cellSizeX, float cellSizeZ, int x, int y)
		{
				float step = (1f/7f);

				// Lowering mode halves the lift, so fewer units are added per off-road neighbour.
				if(DO_LOWER_AROUNT_ROAD)
				{
						step *= 0.5f;
				}

				// INTERPOLATION_SCALE scales the inner-ring lift linearly; zero disables it.
				step *= INTERPOLATION_SCALE;

				Vector3 leftUpVectorPoint = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, x * cellSizeZ));
				// Neighbours past the terrain edge usually find no road and so count as off-road,
				// lifting edge cells.
				if(!Physics.Raycast(leftUpVectorPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 leftDownVectorPoint = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, x * cellSizeZ));
				if(!Physics.Raycast(leftDownVectorPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 upVectorPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(upVectorPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 downVectorPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(downVectorPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 diagonalLU = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(diagonalLU, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 diagonalRU = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(diagonalRU, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 diagonalLB = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(diagonalLB, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 diagonalRB = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(diagonalRB, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				// A second ring two cells out adds half the inner per-neighbour lift, which widens
				// the raised shoulder.
				if(useExtendedWidth)
				{
						float biggerwidthStep = (1f/14f);
						biggerwidthStep *= INTERPOLATION_SCALE;

						Vector3 leftX = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, x * cellSizeZ));
						if(!Physics.Raycast(leftX, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 rightX = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, x * cellSizeZ));
						if(!Physics.Raycast(rightX, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 upY = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(upY, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 downY = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(downY, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 diagonalUL = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(diagonalUL, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 diagonalUR = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(diagonalUR, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 diagonalDL = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(diagonalDL, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 diagonalDR = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(diagonalDR, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
				}

				return localRoadHeight;
		}


}
