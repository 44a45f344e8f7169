// The scenes, built in code as plain objects with the names, components and children that the
// scripts in src/ look up (shared/SCENES.md). Art is not drawn: a Sprite is a named blank.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		// Builders keyed by the build index that Application.LoadLevel takes; scene 2 is the level
		// plus a Tutorial object made last.
		Engine.scenes [0] = Menu;
		Engine.scenes [1] = Level;
		Engine.scenes [2] = () => {
			Level ();
			Make ("Tutorial", typeof(Tutorial));
		};
	}

	static GameObject Make (string name, params Type[] types)
	{
		// Engine.Load sets building while a builder runs, so no Awake fires until the whole scene
		// exists; objects join Engine.objects in creation order, which is the order Step runs them
		// in.
		return new GameObject (name, types);
	}

	static GameObject UI (string name, params Type[] types)
	{
		// Putting RectTransform among the types gives the object a RectTransform, the mark of a UI
		// object.
		return new GameObject (name, [typeof(RectTransform), .. types]);
	}

	/// <summary>A popup or panel that the scripts show by scale.</summary>
	static GameObject Hidden (GameObject o)
	{
		o.transform.localScale = new Vector3 (0, 0, 0);
		return o;
	}

	static GameObject Under (GameObject parent, GameObject child)
	{
		// The parent setter keeps local values, so At after Under places the child relative to its
		// parent.
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject At (GameObject o, float x, float y, float z)
	{
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	static void Menu ()
	{
		Make ("Menu", typeof(MainMenu), typeof(GoogleMobileAdsDemoScript), typeof(Init), typeof(NotificationTest));
		UI ("continue", typeof(Button));
		UI ("Coins", typeof(Text));
		Hidden (UI ("failvideo"));
		Hidden (UI ("congo"));
		for (int i = 1; i <= 2; i++)
			Make ("Particles" + i, typeof(ParticleSystem), typeof(Renderer)).tag = "Particles";
	}

	static void Level ()
	{
		// Canvas is made first, so its Canvas_Script starts and updates ahead of the other objects
		// each frame.
		UI ("Canvas", typeof(Canvas_Script));
		Make ("CleaningLevel", typeof(GoogleMobileAdsDemoScript), typeof(CollisionDetection));
		UI ("continue");
		// Tagged MainCamera so that Camera.main finds it.
		At (Make ("Main Camera", typeof(Camera), typeof(PinchZoom)), 230, 15, 240).tag = "MainCamera";
		Make ("Terrain", typeof(Terrain));
		AnimalMoving animal = At (Make ("Animal", typeof(AnimalMoving)), 225, 0, 262).GetComponent<AnimalMoving> ();
		animal.transform.localEulerAngles = new Vector3 (0, 90, 0);
		animal.x = 245;
		animal.finalalangle = 270;
		At (Make ("Tool", typeof(Drag), typeof(BoxCollider)), 230, 15, 250);
		UI ("Store");

		GameObject waypoints = Make ("Waypoints");
		// The corners of a 14 by 14 square from (228, 258) to (242, 272), and its centre (235,
		// 265).
		float[,] spots = { { 228, 258 }, { 242, 258 }, { 242, 272 }, { 228, 272 }, { 235, 265 } };
		Transform[] point = new Transform[5];
		for (int i = 0; i < 5; i++)
			point [i] = At (Under (waypoints, Make ("waypoint" + (i + 1))), spots [i, 0], 0, spots [i, 1]).transform;
		GameObject insects = Make ("Insects");
		for (int i = 0; i < 4; i++) {
			// Insects sit at x 232, 234, 236 and 238 and start inactive, so their scripts get no
			// Awake or Start until activated; all four share the five waypoints.
			GameObject insect = At (Under (insects, Make ("insect" + (i + 1), typeof(InsectMovement))), 232 + 2 * i, 2, 264);
			insect.SetActive (false);
			Under (insect, Make ("body", typeof(Animation)));
			InsectMovement walk = insect.GetComponent<InsectMovement> ();
			walk.point1 = point [0];
			walk.point2 = point [1];
			walk.point3 = point [2];
			walk.point4 = point [3];
			walk.point5 = point [4];
			walk.speed = 2;
		}
		GameObject grass = Make ("Grass");
		// grass1 to grass4 start inactive, in child order 0 to 3.
		for (int i = 1; i <= 4; i++)
			Under (grass, Make ("grass" + i)).SetActive (false);

		string[] colours = { "red", "blue", "purple", "yellow" };
		// Flower counts per colour, 163 in all; each flower group and its slare group start hidden
		// by zero scale.
		int[] plants = { 36, 33, 73, 21 };
		for (int c = 0; c < 4; c++) {
			GameObject flowers = Hidden (Make (colours [c] + "flowers"));
			for (int i = 1; i <= plants [c]; i++)
				Under (flowers, Make (colours [c] + "flower" + i, typeof(BoxCollider), typeof(MeshRenderer)));
			GameObject finished = Hidden (Make ("slare" + colours [c]));
			for (int i = 1; i <= 3; i++)
				Under (finished, Make ("slare" + colours [c] + i));
		}

		UI ("seedingbutton", typeof(Button), typeof(PlayButtonTween), typeof(Image));
		UI ("seedingbutton10", typeof(Image)).GetComponent<Image> ().sprite = new Sprite { name = "seedingbutton10" };
		UI ("waterbutton", typeof(Button), typeof(PlayButtonTween));
		UI ("weedingbutton", typeof(Button));
		foreach (string name in new[] { "seedbar", "waterbar", "innerbar", "insectbar", "1st", "2nd", "3rd", "4th", "5th" })
			UI (name);
		for (int i = 1; i <= 5; i++)
			UI ("step" + i, typeof(Text)).GetComponent<Text> ().text = "Step " + i;
		// Starting at 1 skips red: blue, purple and yellow each get a non-interactable button with
		// four children and a lock numbered 1 to 3.
		for (int c = 1; c < 4; c++) {
			GameObject button = UI (colours [c] + "button", typeof(Button));
			button.GetComponent<Button> ().interactable = false;
			for (int i = 0; i < 4; i++)
				Under (button, UI (colours [c] + "button" + i));
			UI ("lock" + c);
		}
		UI ("pausebutton", typeof(Button));
		At (UI ("PausePanel"), -550, 550, 0);
		At (UI ("BgImage"), 1024, -1024, 0);
		Hidden (UI ("notenoughcash", typeof(Animator)));
		// failvideo and congo are made again here, since each load starts from an empty object
		// list.
		Hidden (UI ("failvideo"));
		Hidden (UI ("congo"));
		Hidden (UI ("PlusPanel"));
	}
}
