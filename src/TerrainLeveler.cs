/*
 * In the editor only, on Start, replaces every heightmap sample of the attached terrain with the
 * level curve evaluated at the sample's row index divided by the heightmap height, so height
 * varies along one axis only.
 */
using UnityEngine;

public class TerrainLeveler : MonoBehaviour {
		
		public AnimationCurve level;

		public void Start(){

				if(Application.isEditor){
						Debug.LogError("TerrainLeveler script is active! All terrain data will be overwritten!!!");

						Terrain t = this.GetComponent<Terrain>();
						TerrainData d = t.terrainData;

						float[,] heights = d.GetHeights(0,0,d.heightmapWidth,d.heightmapHeight);

						for ( int x = 0; x < d.heightmapWidth; x++)
						{
								for (int y = 0; y < d.heightmapHeight; y++){

										heights[x,y] = level.Evaluate((float)x / d.heightmapHeight);          	

								}
						}

						d.SetHeights(0,0,heights);
						t.terrainData = d;

				}
		}
	
}
