// Stand-in for the Unity engine (not Unity's code): cameras, GUI elements, renderers, materials and
// animations. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// The size is ignored here; Unity makes a texture of that width and height.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Shader : Object { }

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source) { name = source.name; shader = source.shader; color = source.color; }
	}

	public class Renderer : Component
	{
		[SerializeField]
		private Material[] mMaterials = new Material[0];
		private bool mOwnsMaterials;

		// The renderer's own copies, made on first use.
		public Material[] materials
		{
			get
			{
				if (!mOwnsMaterials)
				{
					mMaterials = System.Array.ConvertAll(mMaterials, m => m == null ? null : new Material(m));
					mOwnsMaterials = true;
				}
				return mMaterials;
			}
		}

		public Material material
		{
			get { return materials.Length > 0 ? mMaterials[0] : null; }
			set
			{
				if (materials.Length == 0)
					mMaterials = new Material[1];
				mMaterials[0] = value;
			}
		}
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;

		// The first active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineLoop.liveObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		// Orthographic mapping around the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			// Ignores rotation and fieldOfView and adds z to the camera's z, whereas Unity
			// projects through the camera and takes z as a depth in front of it.
			Vector3 centre = transform.position;
			float halfHeight = orthographicSize, halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3(centre.x + (position.x / Screen.width * 2f - 1f) * halfWidth,
				centre.y + (position.y / Screen.height * 2f - 1f) * halfHeight, centre.z + position.z);
		}
	}

	public class GUILayer : Behaviour { }

	// x and y of the transform are screen fractions; localScale gives the size in screen fractions.
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 at = transform.position, size = transform.localScale;
			return Mathf.Abs(screenPosition.x / Screen.width - at.x) <= size.x / 2
				&& Mathf.Abs(screenPosition.y / Screen.height - at.y) <= size.y / 2;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		private string mPlaying;
		private Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();

		public bool Play(string animation)
		{
			// Succeeds for any name and never ends, while in Unity a missing clip makes Play
			// return false and a non-looping clip stops at its end.
			mPlaying = animation;
			return true;
		}

		public bool IsPlaying(string name) { return mPlaying == name; }

		public AnimationState this[string name]
		{
			get
			{
				if (!mStates.ContainsKey(name))
					mStates[name] = new AnimationState();
				return mStates[name];
			}
		}
	}
}
