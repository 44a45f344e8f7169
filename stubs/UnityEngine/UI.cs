// Stand-in for Unity's UI package (Button, Text, Image, Sprite) and for the SceneManagement and
// EventSystems namespaces that src/ names; state only, nothing drawn. Not Unity's code.
namespace UnityEngine
{
	/// <summary>An image asset: here a named blank.</summary>
	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.EventSystems
{
}
