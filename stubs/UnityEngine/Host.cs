// Stands in for Unity's player loop: the scene's registry, loading a scene and running one frame.
// The program that hosts the game (player/) hands in the scene builder and calls frame().
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		private static Action sceneBuilder;
		private static bool bLoadRequested;

		// Builds the scene anew with pBuilder, which Application.LoadLevel calls again.
		public static void load(Action pBuilder)
		{
			sceneBuilder = pBuilder;
			bLoadRequested = false;
			objects.Clear();
			behaviours.Clear();
			toStart.Clear();
			Input.touches = new Touch[0];
			sceneBuilder();
		}

		// One frame: pending Starts, then FixedUpdate, then Update, with the touches given.
		public static void frame(params Touch[] pTouches)
		{
			Input.touches = pTouches;
			while (toStart.Count > 0)
			{
				List<MonoBehaviour> aStarting = new List<MonoBehaviour>(toStart);
				toStart.Clear();
				foreach (MonoBehaviour aBehaviour in aStarting) aBehaviour.call("Start");
			}
			foreach (MonoBehaviour aBehaviour in behaviours.ToArray()) if (!aBehaviour.gameObject.destroyed) aBehaviour.call("FixedUpdate");
			foreach (MonoBehaviour aBehaviour in behaviours.ToArray()) if (!aBehaviour.gameObject.destroyed) aBehaviour.call("Update");
			Time.time += Time.fixedDeltaTime;
			Input.touches = new Touch[0];
			if (bLoadRequested) load(sceneBuilder);
		}

		// The application ends: Unity's message to the scripts.
		public static void quit()
		{
			foreach (MonoBehaviour aBehaviour in behaviours.ToArray()) aBehaviour.call("OnApplicationQuit");
		}

		// The live object of that name, or null (GameObject.Find makes a placeholder instead).
		public static GameObject find(string pName)
		{
			foreach (GameObject aObject in objects) if (aObject.name == pName) return aObject;
			return null;
		}

		public static IEnumerable<GameObject> all() { return objects; }

		// The texts of the live objects that have a TextMesh, are shown and say something.
		public static IEnumerable<TextMesh> texts()
		{
			foreach (GameObject aObject in new List<GameObject>(objects))
			{
				foreach (Component aComponent in new List<Component>(aObject.all()))
				{
					TextMesh aText = aComponent as TextMesh;
					if (aText != null && aObject.renderer.enabled && aText.text != string.Empty) yield return aText;
				}
			}
		}

		internal static void requestLoad() { bLoadRequested = true; }
		internal static void add(GameObject pObject) { objects.Add(pObject); }
		internal static void started(MonoBehaviour pBehaviour) { behaviours.Add(pBehaviour); toStart.Add(pBehaviour); }

		internal static void remove(GameObject pObject)
		{
			objects.Remove(pObject);
			pObject.destroyed = true;
			foreach (Component aComponent in pObject.all())
			{
				behaviours.Remove(aComponent as MonoBehaviour);
				toStart.Remove(aComponent as MonoBehaviour);
			}
		}
	}
}
