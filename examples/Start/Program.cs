// The start: with no Unity, this does the engine's part for the game's first scene and no more. It builds
// that scene as Unity's would hold it, runs frames until a scene is asked for, and prints what was sent to
// the platform and the scene asked for.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		BuildFirstScene();
		for (int frame = 0; EngineLoop.RequestedScene == null && frame < 600; frame++)
			EngineLoop.Step(1f / 60);
		foreach (var request in ExternalInterfaceHandler.Instance.Requests)
			Console.WriteLine("Platform request: " + request.Key + " " + request.Value);
		Console.WriteLine("Scene asked for: " + EngineLoop.RequestedScene);
	}

	// Under an inactive holder, the start scene prefab (StartScreen, and a StartScreenManager whose screen
	// list holds "loadingScreen" with LoadingScene); beside it, the GameDirector that starts that scene.
	public static GameDirector BuildFirstScene()
	{
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		GameObject loadingScreen = new GameObject("loadingScreen");
		loadingScreen.transform.parent = prefabs.transform;
		loadingScreen.AddComponent<LoadingScene>();
		GameObject startScene = new GameObject("StartScene");
		startScene.transform.parent = prefabs.transform;
		startScene.AddComponent<StartScreen>();
		GameObject screenManager = new GameObject("StartScreenManager");
		screenManager.transform.parent = startScene.transform;
		screenManager.AddComponent<StartScreenManager>().mArrScreens = new[] { loadingScreen };
		GameDirector director = new GameObject("GameDirector").AddComponent<GameDirector>();
		director.mArrScenes = new[] { new SceneData { _scenePrefab = startScene, _sceneName = "StartScene" } };
		director.mFirstScene = "StartScene";
		return director;
	}
}
