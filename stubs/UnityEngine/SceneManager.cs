// 代替 Unity 引擎 (stand-in for the Unity engine): SceneManager, and the host's part of Unity: the open scene,
// the scenes it can build, and the frame (a scene asked for is loaded, Start is called once on each new
// active component, what Invoke queued runs, Destroy is applied).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static List<GameObject> roots = new List<GameObject>();

		internal static List<(MonoBehaviour, string)> invokes = new List<(MonoBehaviour, string)>();

		internal static List<GameObject> destroys = new List<GameObject>();

		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static string sceneToLoad;

		public static void LoadSceneAsync(string sceneName)
		{
			sceneToLoad = sceneName;
		}

		// the active objects of the scene, parents before children
		public static List<GameObject> ActiveObjects()
		{
			List<GameObject> active = new List<GameObject>();
			foreach (GameObject root in roots)
				AddActive(root, active);
			return active;
		}

		static void AddActive(GameObject obj, List<GameObject> active)
		{
			if (!obj.activeSelf)
				return;
			active.Add(obj);
			foreach (Transform child in obj.transform.children)
				AddActive(child.gameObject, active);
		}

		// frames run until no scene is waiting to load
		public static void RunFrames()
		{
			do
				RunFrame();
			while (sceneToLoad != null);
		}

		static void RunFrame()
		{
			if (sceneToLoad != null)
			{
				roots.Clear();
				invokes.Clear();
				destroys.Clear();
				started.Clear();
				string sceneName = sceneToLoad;
				sceneToLoad = null;
				scenes[sceneName]();
			}
			foreach (GameObject obj in ActiveObjects())
				foreach (Component component in obj.components.ToArray())
					if (component is MonoBehaviour behaviour && started.Add(behaviour))
						behaviour.Call("Start");
			List<(MonoBehaviour, string)> queued = new List<(MonoBehaviour, string)>(invokes);
			invokes.Clear();
			foreach ((MonoBehaviour behaviour, string methodName) in queued)
				if (!destroys.Contains(behaviour.gameObject))
					behaviour.Call(methodName);
			foreach (GameObject obj in destroys)
				obj.transform.parent = null;
			destroys.Clear();
		}
	}
}
