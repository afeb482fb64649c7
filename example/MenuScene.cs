// The scene "Menu": the main camera that carries the menu GUI, the debug overlay and the TV.
using UnityEngine;

public static class MenuScene
{
	public static void Build()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(2.15f, 1.8f, 3.04f);
		camera.transform.rotation = Quaternion.Euler(8.22f, 214.27f, 0.7344382f);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>().playOnAwake = false;
		camera.AddComponent<GUIMainMenu>();

		new GameObject("GUIDebug").AddComponent<GUIDebug>();
		// in the menu it clears the level type and start pose a level was last started with
		new GameObject("GUILevelCreator").AddComponent<GUILevelCreator>();

		GameObject tv = new GameObject("TV");
		tv.transform.position = new Vector3(1.1f, 0.9f, -1.4f);
		tv.transform.rotation = Quaternion.Euler(0f, 16f, 0f);
		tv.AddComponent<MeshFilter>();
		tv.AddComponent<MeshRenderer>();
		tv.AddComponent<TV>();
	}
}
