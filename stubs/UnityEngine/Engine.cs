// Stands in for Unity: time, screen, touches, raycasts, sound sources, saved settings and the application.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest collider whose rectangle holds the ray's x and y.
		public static bool Raycast(Ray pRay, out RaycastHit pHit, float pDistance)
		{
			// Unlike Unity, this ignores pDistance and the ray's direction. Among the hits, the
			// one with the smallest z wins.
			pHit = new RaycastHit();
			foreach (GameObject aObject in Host.all())
			{
				Collider aCollider = aObject.GetComponent<Collider>();
				if (aCollider == null) continue;
				Vector3 aPosition = aObject.transform.position;
				if (Math.Abs(pRay.origin.x - aPosition.x) > aCollider.size.x / 2 || Math.Abs(pRay.origin.y - aPosition.y) > aCollider.size.y / 2) continue;
				if (pHit.collider == null || aPosition.z < pHit.collider.transform.position.z) pHit.collider = aCollider;
			}
			return pHit.collider != null;
		}
	}

	// Plays for one second of game time (the scene gives no clips).
	public class AudioSource : Behaviour
	{
		public const float CLIP_LENGTH = 1f;
		public float volume = 1f;
		public float pitch = 1f;
		private float playedAt = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time < playedAt + CLIP_LENGTH; } }
		public void Play() { playedAt = Time.time; }
		public void Stop() { playedAt = float.NegativeInfinity; }
		/// <summary>
		/// Pause here is the same as Stop, unlike Unity, which keeps a paused source's place for
		/// UnPause.
		/// </summary>
		public void Pause() { Stop(); }
	}

	// Ints and strings kept in a plain file: $PLAYERPREFS_FILE, else PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private static string loadedPath;

		private static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		private static void load()
		{
			if (loadedPath == path) return;
			loadedPath = path;
			values.Clear();
			if (!File.Exists(loadedPath)) return;
			foreach (string aLine in File.ReadAllLines(loadedPath))
			{
				int aTab = aLine.IndexOf('\t');
				if (aTab > 0) values[aLine.Substring(0, aTab)] = aLine.Substring(aTab + 1);
			}
		}

		private static void set(string pKey, string pValue)
		{
			load();
			values[pKey] = pValue;
			List<string> aLines = new List<string>();
			foreach (KeyValuePair<string, string> aPair in values) aLines.Add(aPair.Key + "\t" + aPair.Value);
			// Every set rewrites the whole file at once, whereas Unity saves on Save or on quit.
			File.WriteAllLines(loadedPath, aLines);
		}

		private static string get(string pKey)
		{
			load();
			string aValue;
			return values.TryGetValue(pKey, out aValue) ? aValue : null;
		}

		public static int GetInt(string pKey) { int aValue; return int.TryParse(get(pKey), out aValue) ? aValue : 0; }
		public static void SetInt(string pKey, int pValue) { set(pKey, pValue.ToString()); }
		public static string GetString(string pKey) { return get(pKey) ?? string.Empty; }
		public static void SetString(string pKey, string pValue) { set(pKey, pValue); }
	}

	public static class Application
	{
		public static int targetFrameRate;

		// The scene is built again from the start at the end of this frame.
		public static void LoadLevel(string pName) { Host.requestLoad(); }
	}

	public enum AnisotropicFiltering { Disable }

	public static class QualitySettings
	{
		public static int antiAliasing, pixelLightCount, maxQueuedFrames, masterTextureLimit, shadowCascades, vSyncCount, maximumLODLevel;
		public static AnisotropicFiltering anisotropicFiltering;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public enum PrimitiveType { Plane }

	public static class Debug
	{
		public static void Log(object pMessage) { Console.Error.WriteLine(pMessage); }
	}
}
