using UnityEngine;

public static class UtilityQuality

{
	/// <summary>
	/// Applies the selected quality level
	/// </summary>
	public static void HandleQuality()

	{
		// Post effects are toggled before the level change so they follow the setting even when
		// the level is already current.
		HandlePostFX();
		
		int level;
		switch (GUISettings.Quality)
		
		{
		case 0: level = 0; break;
		// Medium picks a level a bit below the middle of the list: with 6 names, (5*0.5 - 0.5) =
		// 2, so levels 0, 2 and 5 are used.
		case 1: level = (int)((QualitySettings.names.Length - 1)*0.5f - 0.5f); break;
		default:level = QualitySettings.names.Length - 1; break;
		}

		// Only switches when it differs, so repeated calls do not reapply the same level.
		if (level != QualitySettings.GetQualityLevel())
		
		{
			QualitySettings.SetQualityLevel(level);
		}

		// The per-object pass runs for low and medium only; high keeps authored materials, lights
		// and shadows.
		if (GUISettings.Quality != 2)

		{
			setLowQualityCamera();
			// Visits every GameObject in the scene, including children, so a renderer may be
			// processed once per ancestor too.
			Object[] objects = Object.FindObjectsOfType( typeof(GameObject) );
			foreach (GameObject obj in objects)
			{
				HandleQualityForGameObject(obj);
			}			
		}
	}
	
	/// <summary>
	/// Handles Post Effects
	/// </summary>
	public static void HandlePostFX()

	{
		setPostFXState(GUISettings.Quality != 0);
	}
	
	// Setter
	private static void setPostFXState(bool enabled)
	
	{
		SetComponentState<GlowEffect>(enabled);
		SetComponentState<SSAOEffect>(enabled);
		SetComponentState<BloomAndLensFlares>(enabled);
		SetComponentState<Vignetting>(enabled);
		SetComponentState<AntialiasingAsPostEffect>(enabled);
	}

	/// <summary>
	/// Toggle component state of select post effect component
	/// </summary>
	/// <param name='enabled'>
	/// If set to <c>true</c> post fx is enabled.
	/// </param>
	public static void SetComponentState<T>(bool enabled) where T : MonoBehaviour
	
	{ 
		// Components missing on the main camera are skipped, so any subset of post effects may be
		// attached.
		if (Camera.mainCamera.GetComponent<T>() != null){
			T postScript = Camera.mainCamera.GetComponent<T>();
			postScript.enabled = enabled;
		}
	}
	
	private static void setLowQualityCamera()
	
	{
		// optimize cameras far clippin plane
	    Camera.mainCamera.far = Mathf.Min(250f, Camera.mainCamera.far);
		// optimize camera clear flags
		Camera.mainCamera.clearFlags = CameraClearFlags.SolidColor;
		// make sure to set up the right fog settings
		if (!RenderSettings.fog)
		
		{
			// Density and mode are set only when fog was off, so a level's own fog settings are
			// kept.
			RenderSettings.fog = true;
			RenderSettings.fogDensity = 0.0075f;
			RenderSettings.fogMode = FogMode.Linear;
		}
		RenderSettings.fogColor = Camera.mainCamera.backgroundColor;
		// Linear fog ends at the far plane: with far 250, fog starts at 165; below 85 it starts at
		// 0.
		RenderSettings.fogEndDistance = Camera.mainCamera.far;
		RenderSettings.fogStartDistance = Mathf.Max(0.0f, RenderSettings.fogEndDistance - 85.0f);
		
		GameObject go = Camera.mainCamera.gameObject;
		// disable post effects
		Object.DestroyImmediate(go.GetComponent<SSAOEffect>());
		Object.DestroyImmediate(go.GetComponent<BloomAndLensFlares>());
		Object.DestroyImmediate(go.GetComponent<Vignetting>());
	}

	/// <summary>
	/// Applies graphics setting to game object
	/// </summary>
	public static void HandleQualityForGameObject(GameObject pObject)
	
	{
		if (GUISettings.Quality == 0)
		
		{
			// Low quality removes lights entirely; medium only turns off their shadows.
			if (pObject.light != null)
			
			{
				Object.Destroy(pObject.light);
			}
			
			if (pObject.GetComponent<Terrain>() != null)
			
			{
				Terrain terrain = pObject.GetComponent<Terrain>();
				terrain.heightmapPixelError = 200.0f;
				terrain.basemapDistance = 0.0f;
				// Trees draw at most 60% of the far plane: 150 with far 250.
				terrain.treeDistance = Mathf.Min( terrain.treeDistance, Camera.mainCamera.far * 0.6f );
				terrain.treeBillboardDistance	= 0;
				terrain.detailObjectDistance	= 0.0f;
				terrain.detailObjectDensity	= 0.0f;
			}
		}
			
		else if (GUISettings.Quality == 1)
		
		{
			if (pObject.light != null)
			
			{
				pObject.light.shadows = LightShadows.None;
			}
			
			if (pObject.GetComponent<Terrain>() != null)
			
			{
				Terrain terrain = pObject.GetComponent<Terrain>();
				// Medium scales the terrain's current values, so calling this again on the same
				// object lowers detail further each time.
				terrain.heightmapPixelError *= 5.0f;
				terrain.basemapDistance *= 0.3f;
				terrain.treeDistance = Mathf.Min( terrain.treeDistance, Camera.mainCamera.far * 0.7f );
				// Billboards start at half the capped tree distance.
				terrain.treeBillboardDistance	= terrain.treeDistance * 0.5f;
				terrain.detailObjectDistance	= Mathf.Min( terrain.detailObjectDistance, terrain.treeDistance * 0.5f );
				terrain.detailObjectDensity	*= 0.5f;
			}
		}
		
		// apply changes to renderers
		foreach (Renderer renderer in pObject.GetComponentsInChildren<Renderer>()) 
		{
			// turn off shadows unless in high mode
			if (GUISettings.Quality != 2)
			
			{
				renderer.castShadows = false;
				renderer.receiveShadows = false;
			}

			foreach ( Material current in renderer.materials ) 
			{
				string shaderName = null;
				
				if (GUISettings.Quality == 0)
				
				{
					// A water object is destroyed and the loop stops, since the remaining
					// materials belong to a dead object.
					if (current.shader.name.Contains("Water"))
					
					{
						// this object is a water --> destroy it, because we can't use any water effects
						Object.Destroy(renderer.gameObject);
						break;
					}
					else if (current.HasProperty("_MainTex") &&
						!current.shader.name.Contains("Particle"))
					{
						// object with own texture, use unlit with texture
						if (current.shader.name.Contains("Transparent"))
						
						{
							shaderName = "Unlit/Transparent";
						}
						
						else
						
						{
							//Material of low color (<0.4) will be darkened. Use custom colored shader to colorize it.
							if (current.HasProperty("_Color"))
							
							{
								Color matColor = current.color;
								// Any channel below 0.4 counts as dark, not only all three.
								if (matColor.r < 0.4f ||
									matColor.g < 0.4f ||
									matColor.b < 0.4f)
								
								{
									shaderName = "Unlit/Texture Colored";
								}
							}
							if (shaderName == null)
							
							{
								shaderName = "Unlit/Texture";
							}
						}
					}
					else if (current.shader.name == "Toon/Lighted Outline Color" ||
							 current.shader.name == "Toon/Unlit Outline Color"   ||
							 current.shader.name == "VertexLit Simple" )
					{
                        // object without own texture and made of color, use unlit with color
						shaderName = "Unlit Simple Color";
					}
				}
				
				else if (GUISettings.Quality == 1)
				
				{
					if (current.shader.name == "Toon/Lighted" ||
						current.shader.name == "Toon/Lighted Outline")
					
					{
						// Exact white means the tint changes nothing, so the cheaper mobile shader
						// gives the same look.
						if (current.color == Color.white)
						
						{
							shaderName = "Mobile/Diffuse";
						}
						
						else
						
						{
							shaderName = "Diffuse";
						}
					}
					
					else if (current.shader.name == "Toon/Lighted Bumped" ||
						     current.shader.name == "Toon/Lighted Outline Bumped")
					
					{
						if (current.color == Color.white)
						
						{
							shaderName = "Mobile/Bumped Diffuse";
						}
						
						else
						
						{
							shaderName = "Bumped Diffuse";
						}
						
					}
					
					else if (current.shader.name == "Toon/Lighted Outline Color" ||
							 current.shader.name == "Toon/Unlit Outline Color")
					
					{
						shaderName = "VertexLit Simple";
					}
				}
				
				// apply new shader
				if (shaderName != null) 
				{
					// A shader name that is unknown or unsupported is only logged; the material
					// keeps whatever Find returned.
					current.shader = Shader.Find(shaderName);
                    if (!current.shader.isSupported)
                    {
                        Debug.LogError("Shader(" + shaderName + "-" + current.shader.name + ") not found or not supported");
                    }
					
				}
			}
		}
	}
}
