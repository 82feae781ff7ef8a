// Stands in for Unity: renderers, materials, texts, sprites, the camera and colliders. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	// One material slot, shared by material and sharedMaterial; a blank material when none.
	public class Renderer : Component
	{
		public bool enabled = true;
		private Material aMaterial;
		public Material material { get { return aMaterial ?? (aMaterial = new Material()); } set { aMaterial = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		private readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public Material() { name = "Blank"; }
		public Material(Material pSource)
		{
			name = pSource.name;
			color = pSource.color;
			offsets = new Dictionary<string, Vector2>(pSource.offsets);
			scales = new Dictionary<string, Vector2>(pSource.scales);
		}

		public void SetTextureOffset(string pProperty, Vector2 pOffset) { offsets[pProperty] = pOffset; }
		public void SetTextureScale(string pProperty, Vector2 pScale) { scales[pProperty] = pScale; }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public int fontSize;
	}

	public class Font : Object
	{
		public void RequestCharactersInTexture(string pCharacters) { }
	}

	// Only where the scene put one: a rectangle of size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		// The view is 179.2 by 100.8 world units on a 1280 by 720 screen.
		public const float UNITS_PER_PIXEL = 179.2f / 1280f;

		public static Camera current { get { return GameObject.Find("Camera").GetComponent<Camera>(); } }

		public Ray ScreenPointToRay(Vector3 pPosition)
		{
			Vector3 aOrigin = transform.position + new Vector3(pPosition.x - Screen.width / 2f, pPosition.y - Screen.height / 2f, 0) * UNITS_PER_PIXEL;
			return new Ray(aOrigin, new Vector3(0, 0, 1));
		}
	}
}
