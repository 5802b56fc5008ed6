// Stand-in for Unity, BepInEx and the game (Inscryption): only the members the plugin calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public int layer;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		List<Transform> children = new();
		public Vector3 position;
		/// <summary>
		/// Setting parent here only appends to the new parent's children; Unity also removes the
		/// transform from its old parent, and lets parent be read.
		/// </summary>
		public Transform parent { set => value.children.Add(this); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform Find(string name) => children.Find(child => child.gameObject.name == name);
		public static implicit operator bool(Transform transform) => transform != null;
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Sprite sprite;
	}

	public class Texture { }

	public class Texture2D(int width, int height) : Texture
	{
		public int width = width, height = height;
	}

	public record Sprite(Rect rect)
	{
		/// <summary>
		/// Only the rect is kept here; the texture, pivot and pixelsPerUnit are ignored, unlike
		/// Unity.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new(rect);
	}

	public record struct Rect(float x, float y, float width, float height);
	public record struct Vector2(float x, float y);
	public record struct Vector3;
}

namespace BepInEx
{
	public class BepInPlugin : System.Attribute
	{
		public BepInPlugin(string guid, string name, string version) { }
	}

	public class BaseUnityPlugin : UnityEngine.MonoBehaviour
	{
		protected Logging.ManualLogSource Logger = new();
	}
}

namespace BepInEx.Logging
{
	public class ManualLogSource
	{
		public void LogInfo(object data) => System.Console.WriteLine(data);
	}
}

namespace DiskCardGame
{
	public class CardInfo
	{
		public List<UnityEngine.Texture> Decals = new();
	}

	public class CardRenderInfo
	{
		public CardInfo baseInfo;
	}

	public class PlayableCard : UnityEngine.MonoBehaviour { }
}

namespace GBC
{
	public class PixelCardDisplayer : UnityEngine.MonoBehaviour
	{
		public UnityEngine.SpriteRenderer portraitRenderer;
		public virtual void DisplayInfo(DiskCardGame.CardRenderInfo renderInfo, DiskCardGame.PlayableCard playableCard) { }
	}

	public class PixelSnapSprite : UnityEngine.MonoBehaviour { }
}
