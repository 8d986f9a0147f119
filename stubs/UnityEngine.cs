// Stand-in for the Unity engine, which these machines lack: no rendering, only what the scripts,
// the tests and the example call.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
	public struct Bounds {
		public Vector3 size;
	}

	public class GameObject {
		private readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject() {
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : class {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}
	public class MonoBehaviour : Component {
	}

	public class Transform : Component, IEnumerable {
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		/// <summary>
		/// Unlike Unity, where position is a world-space property derived through the parent chain,
		/// here it is a plain field that setting parent never touches.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public void Translate(Vector3 translation) {
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public int childCount => children.Count;
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}
	public class Renderer : Component {
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
		protected virtual Vector3 size => new Vector3(1, 1, 1);
		public Bounds bounds {
			get {
				Vector3 scale = transform.localScale;
				// Only localScale scales this size, while Unity's bounds are a world-space box
				// that also follows parent scale, rotation and position.
				return new Bounds { size = new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z) };
			}
		}
	}
	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		/// <summary>
		/// The sprite's pixel rect is used as it is, unlike Unity, which divides it by the sprite's
		/// pixels per unit.
		/// </summary>
		protected override Vector3 size => sprite == null ? new Vector3() : new Vector3(sprite.rect.width, sprite.rect.height, 0);
	}

	public class Texture2D {
		public int width { get; private set; }
		public int height { get; private set; }
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
		// Only the PNG header is read, for the size: no pixels are decoded.
		public bool LoadImage(byte[] data, bool markNonReadable) {
			byte[] signature = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };
			if (data.Length < 24 || !data.AsSpan(0, 8).SequenceEqual(signature)) {
				return false;
			}
			width = (int)BinaryPrimitives.ReadUInt32BigEndian(data.AsSpan(16));
			height = (int)BinaryPrimitives.ReadUInt32BigEndian(data.AsSpan(20));
			return true;
		}
	}
	public class Sprite {
		public Rect rect { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { rect = rect };
		}
	}

	public static class Application {
		public static string persistentDataPath = Path.GetFullPath("persistent");
		public static string streamingAssetsPath = Path.GetFullPath("StreamingAssets");
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
	}
}
