/*
 * In the editor only, on Start, reshapes the attached terrain's heightmap to follow colliders on
 * the Road layer. Start casts a downward ray above every heightmap sample. Where a ray hits road,
 * it lowers the hit's local height by a fixed offset and passes it to getHeight, which raises it a
 * little for each nearby sample whose own ray misses the road. Samples with no road beneath keep
 * their height, and the edited array is written back in one SetHeights call.
 */
using UnityEngine;

public class TerrainRoadLeveler : MonoBehaviour {

		/// <summary>
		/// Local units taken off the road hit height before any edge raise, so road-covered samples
		/// start half a unit below the surface the ray struck.
		/// </summary>
		private const float OFFSET_UPPER_POINT = 0.5f;
		/// <summary>
		/// Halves the raise from each of the eight adjacent samples; the distance-two ring is not
		/// affected.
		/// </summary>
		public bool DO_LOWER_AROUNT_ROAD = false;
		/// <summary>
		/// Multiplies both the adjacent and the distance-two raise; 0 turns all raising off.
		/// </summary>
		public float INTERPOLATION_SCALE = 1f;
		public bool useExtendedWidth = true;

		private void Start(){
				if(Application.isEditor){
						Debug.LogError("TerrainRoadLeveler script is active! All terrain data will be altered!!!");

						Terrain t = this.GetComponent<Terrain>();
						TerrainData d = t.terrainData;

						// Sample spacing in local units. Samples cover both edges, so 513 samples
						// over 1000 units give 1000/512 ≈ 1.95.
						float cellWidth = d.size.x / (d.heightmapWidth - 1);
						float cellHeight = d.size.z / (d.heightmapHeight - 1);
						
						float[,] heights = d.GetHeights(0,0,d.heightmapWidth,d.heightmapHeight);
						
						for ( int x = 0; x < d.heightmapWidth; x++)
						{
								for (int y = 0; y < d.heightmapHeight; y++){

										// Heightmap arrays index [row, column], so the outer x
										// runs along local z and y along local x; the ray starts
										// one unit above the terrain's top.
										Vector3 rayOrigin = t.transform.TransformPoint(new Vector3(y * cellWidth, d.size.y + 1f, x * cellHeight));

										RaycastHit hit;

										// The ray length reaches exactly to the terrain's local
										// base, and only Road-layer colliders count.
										if (Physics.Raycast(rayOrigin, Vector3.down, out hit, d.size.y + 1f, 1 << LayerMask.NameToLayer("Road")))
										{
												float actualHeight = t.transform.InverseTransformPoint(hit.point).y - OFFSET_UPPER_POINT;
												// getHeight works in local units; dividing by size.y
												// converts to the 0–1 range heightmaps store.
												heights[x,y] = getHeight(d, actualHeight, cellWidth, cellHeight, x, y) / d.size.y;
												
										}
								}
						}
						
						d.SetHeights(0,0,heights);
						t.terrainData = d;

				}
		}

		/// <summary>
		/// Raises localRoadHeight by half a step for each of the eight adjacent samples whose
		/// downward ray misses the road. When useExtendedWidth is set, it adds a smaller raise for
		/// each miss two cells away. Samples at a road's edge therefore end up higher than ones in
		/// its middle. Positions past the heightmap border are not clamped and are probed the same
		/// way. With defaults and three adjacent misses: 3 × (1/7 × 0.5) ≈ 0.214, so a hit at 10
		/// becomes 10 − 0.5 + 0.214 ≈ 9.71.
		/// </summary>
		private float getHeight(TerrainData data, float localRoadHeight, float cellSizeX, float cellSizeZ, int x, int y)
		{
				float step = (1f/7f);

				if(DO_LOWER_AROUNT_ROAD)
				{
						// At scale 1, each adjacent miss then adds 1/28 instead of 1/14, so the
						// ring's maximum raise drops from 4/7 to 2/7 units.
						step *= 0.5f;
				}

				step *= INTERPOLATION_SCALE;

				Vector3 rightPoint = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, x * cellSizeZ));
				if(!Physics.Raycast(rightPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 leftPoint = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, x * cellSizeZ));
				if(!Physics.Raycast(leftPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 frontPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(frontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 backPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(backPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 rightBackPoint = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(rightBackPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				Vector3 rightFrontPoint = transform.TransformPoint(new Vector3((y+1) * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(rightFrontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 leftBackPoint = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, (x-1) * cellSizeZ));
				if(!Physics.Raycast(leftBackPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}
				
				Vector3 leftFrontPoint = transform.TransformPoint(new Vector3((y-1) * cellSizeX, data.size.y+1f, (x+1) * cellSizeZ));
				if(!Physics.Raycast(leftFrontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
				{
						localRoadHeight += step * 0.5f;
				}

				if(useExtendedWidth)
				{
						// Each outer-ring miss adds 1/28 × INTERPOLATION_SCALE, up to 2/7 units
						// for all eight, whatever DO_LOWER_AROUNT_ROAD is.
						float biggerwidthStep = (1f/14f);
						biggerwidthStep *= INTERPOLATION_SCALE;

						Vector3 farRightPoint = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, x * cellSizeZ));
						if(!Physics.Raycast(farRightPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farLeftPoint = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, x * cellSizeZ));
						if(!Physics.Raycast(farLeftPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farFrontPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(farFrontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farBackPoint = transform.TransformPoint(new Vector3(y * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(farBackPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farRightBackPoint = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(farRightBackPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farRightFrontPoint = transform.TransformPoint(new Vector3((y+2) * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(farRightFrontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farLeftBackPoint = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, (x-2) * cellSizeZ));
						if(!Physics.Raycast(farLeftBackPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
						
						Vector3 farLeftFrontPoint = transform.TransformPoint(new Vector3((y-2) * cellSizeX, data.size.y+1f, (x+2) * cellSizeZ));
						if(!Physics.Raycast(farLeftFrontPoint, Vector3.down, data.size.y+1f, 1 << LayerMask.NameToLayer("Road")))
						{
								localRoadHeight += biggerwidthStep * 0.5f;
						}
				}

				// A sample deep inside a road, where every probe hits, returns the offset hit
				// height unchanged.
				return localRoadHeight;
		}


}
