// Stands in for Unity: the scene's objects, their components and transforms.
// Plain: parents carry their children's positions only; no physics, no rendering; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object pObject)
		{
			GameObject aObject = pObject as GameObject;
			if (aObject == null || aObject.destroyed) return;
			Host.remove(aObject);
			foreach (Transform aChild in aObject.transform.children.ToArray()) Destroy(aChild.gameObject);
		}

		public static Object Instantiate(Object pOriginal)
		{
			Material aMaterial = pOriginal as Material;
			if (aMaterial != null) return new Material(aMaterial);
			GameObject aOriginal = (GameObject)pOriginal;
			GameObject aCopy = new GameObject(aOriginal.name + "(Clone)");
			aCopy.transform.position = aOriginal.transform.position;
			aCopy.transform.localScale = aOriginal.transform.localScale;
			aCopy.transform.eulerAngles = aOriginal.transform.eulerAngles;
			aCopy.renderer.sharedMaterial = aOriginal.renderer.sharedMaterial;
			aCopy.renderer.enabled = aOriginal.renderer.enabled;
			return aCopy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// Awake, Start, FixedUpdate and Update are found by name, as Unity does.
	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal void call(string pMethod)
		{
			(Type, string) aKey = (GetType(), pMethod);
			MethodInfo aMethod;
			if (!methods.TryGetValue(aKey, out aMethod))
			{
				for (Type aType = GetType(); aType != null && aMethod == null; aType = aType.BaseType)
				{
					aMethod = aType.GetMethod(pMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[aKey] = aMethod;
			}
			if (aMethod != null)
			{
				try { aMethod.Invoke(this, null); }
				catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public Transform transform { get; private set; }

		public GameObject(string pName)
		{
			name = pName;
			transform = attach(new Transform());
			Host.add(this);
		}

		// The engine's own parts are on every object, blank, made on first use.
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component aComponent in components)
			{
				if (aComponent is T) return (T)aComponent;
			}
			if (typeof(T) == typeof(Renderer) || typeof(T) == typeof(SpriteRenderer)) return (T)(Component)attach(new SpriteRenderer());
			if (typeof(T) == typeof(TextMesh) || typeof(T) == typeof(AudioSource) || typeof(T) == typeof(Camera)) return attach((T)Activator.CreateInstance(typeof(T)));
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			T aComponent = attach((T)Activator.CreateInstance(typeof(T), true));
			MonoBehaviour aBehaviour = aComponent as MonoBehaviour;
			if (aBehaviour != null)
			{
				aBehaviour.call("Awake");
				Host.started(aBehaviour);
			}
			return aComponent;
		}

		private T attach<T>(T pComponent) where T : Component
		{
			pComponent.gameObject = this;
			components.Add(pComponent);
			return pComponent;
		}

		internal IEnumerable<Component> all() { return components; }

		public static GameObject Find(string pName)
		{
			return Host.find(pName) ?? new GameObject(pName);
		}

		public static GameObject CreatePrimitive(PrimitiveType pType)
		{
			return new GameObject(pType.ToString());
		}
	}

	// A child moves with its parent (position only: no turned or scaled children). Translate moves along the
	// object's own axes, turned by its eulerAngles as Unity turns them: z, then x, then y.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		private Transform aParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return aParent == null ? localPosition : aParent.position + localPosition; }
			set { localPosition = aParent == null ? value : value - aParent.position; }
		}

		// Set by the scene; the child keeps its world position.
		public Transform parent
		{
			get { return aParent; }
			set
			{
				Vector3 aPosition = position;
				if (aParent != null) aParent.children.Remove(this);
				aParent = value;
				if (aParent != null) aParent.children.Add(this);
				position = aPosition;
			}
		}

		public void Translate(Vector3 pMove) { position += turn(turn(turn(pMove, eulerAngles.z, 0, 1), eulerAngles.x, 1, 2), eulerAngles.y, 2, 0); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 pAngles) { eulerAngles += pAngles; }
		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }

		// pVector turned by pDegrees from its axis pFrom towards its axis pTo (x 0, y 1, z 2); exact at right angles.
		private static Vector3 turn(Vector3 pVector, float pDegrees, int pFrom, int pTo)
		{
			float[] aAxes = { pVector.x, pVector.y, pVector.z };
			float aSin = (float)double.SinPi(pDegrees / 180.0), aCos = (float)double.CosPi(pDegrees / 180.0);
			float aFrom = aAxes[pFrom], aTo = aAxes[pTo];
			aAxes[pFrom] = aFrom * aCos - aTo * aSin;
			aAxes[pTo] = aFrom * aSin + aTo * aCos;
			return new Vector3(aAxes[0], aAxes[1], aAxes[2]);
		}
	}
}
