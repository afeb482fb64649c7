/*
 * Merges the child meshes that have a MeshRenderer into one new child object per material, and
 * hides the source renderers. Start first sorts meshes into per-material lists, skipping renderers
 * with more than one material, then bakes each list into a "_CombMesh" child that uses that
 * material.
 */
using UnityEngine;
using System.Collections.Generic;
 
[AddComponentMenu("Mesh/Combine Child Meshes From Script")]
public class CombineChildMeshes : MonoBehaviour {
	// One renderer will be created for each material
	void Start() {
		Dictionary<Material, List<CombineInstance>> combines = new Dictionary<Material, List<CombineInstance>>();
		// Grouping is by material name, so different materials that share a name go into the first
		// one's list and render with that first material.
		Dictionary<string, Material> materials = new Dictionary<string, Material>();
		
		foreach( MeshFilter filter in GetComponentsInChildren<MeshFilter>() ) {
			GameObject go = filter.gameObject;
			MeshRenderer r = go.GetComponent<MeshRenderer>();
			
			if ( r == null )
				continue;
			
			Material[] materialsInRenderer = r.sharedMaterials;
			if ( materialsInRenderer.Length > 1 ) {
				Debug.LogWarning( "CombineChildMeshes: could not combine mesh because it has multiple materials. " + go.name );
				continue;
			}
			
			Material material = materialsInRenderer[0];
			if ( !materials.ContainsKey( material.name ) ) {
				materials.Add( material.name, material );
				combines.Add( material, new List<CombineInstance>() );
			}
			
			CombineInstance instance = new CombineInstance();
			instance.mesh = filter.sharedMesh;
			// Storing the world matrix puts the merged vertices in world space.
			instance.transform = go.transform.localToWorldMatrix;
			
			combines[materials[material.name]].Add( instance );
			r.enabled = false;
		}
		
		foreach( KeyValuePair<Material, List<CombineInstance>> kvp in combines ) {
			GameObject go = new GameObject( "_CombMesh" );
			go.transform.parent = transform;
			
			MeshFilter f = go.AddComponent<MeshFilter>();
			MeshRenderer r = go.AddComponent<MeshRenderer>();
			
			f.mesh = new Mesh();
			f.mesh.CombineMeshes( kvp.Value.ToArray() );
			r.sharedMaterial = kvp.Key;
		}
	}
}
