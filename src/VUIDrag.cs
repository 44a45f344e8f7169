/*
 * Rebuilds a garden scene's camera position, flower bed and step interface from two saved
 * integers, Field and Step, when this component wakes. Awake first parks the Store panel, then
 * reads Field (1 to 4). Field picks the camera target, which flower group is shown and how many of
 * its children are handled. Step (1 to 5) then sets flower size, bar widths, which buttons work,
 * and which step label and numbered marker are shown. At Step 5 Awake queues Weeding two seconds
 * later, and Weeding reads Field again to switch on one child of the Insects object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Has no fields: all the state it reads lives in PlayerPrefs, and every scene object is looked up
/// by name when it is used. If a scene object is renamed, its GameObject.Find returns null and the
/// member access that follows throws, which stops the rest of Awake.
/// </summary>
public class VUIDrag : MonoBehaviour
{

	// Use this for initialization
	void Awake()
	{

		// Runs whatever the saved state is. PlayerPrefs.GetInt returns 0 for a key that was never
		// written, so on a first run no Field branch matches and moving Store is the only change
		// Awake makes. GameObject.Find only returns active objects, so Store must be active when
		// the scene loads.
		GameObject.Find("Store").GetComponent<RectTransform>().localPosition = new Vector2(0, -525);

		// The four Field checks are separate if statements, not else-if, and each one reads
		// PlayerPrefs again. Each branch fixes three values used all through it: the camera
		// target, the name of the flower parent, and the child count, which is 36 here.
		if (PlayerPrefs.GetInt("Field") == 1)
		{
			// Finds the camera by the object name "Main Camera", not by tag. iTween starts the
			// move toward these local coordinates with an easeInBack curve, which first backs up a
			// little and then speeds toward the target. The call only starts the tween, so the
			// rest of Awake runs in the same frame while the move plays over later frames.
			iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 234f, "y", 15f, "z", 255f, "easetype", iTween.EaseType.easeInBack, "islocal", true));

			// Each Step branch follows the same pattern: show the flower parent, set its children,
			// set the bars and buttons, then make one step label opaque and give one numbered
			// marker a nonzero scale. A Step of 0 or above 5 matches no branch, so only the camera
			// move happens for this field.
			if (PlayerPrefs.GetInt("Step") == 1)
			{
				// The parent's scale is reset to 1 in every branch, so the scale saved in the
				// scene does not matter. The child scales set below are therefore the sizes the
				// flowers end up with inside this field.
				GameObject.Find("redflowers").transform.localScale = new Vector3(1, 1, 1);
				// The loop bound is a fixed child count. GetChild throws once i passes the last
				// child, so redflowers needs at least 36 children, and children from index 36 on
				// are not touched.
				for (int i = 0; i < 36; i++)
				{
					// With the collider off, physics and raycasts ignore the flower, so a restored
					// bed cannot be hit or clicked.
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					// Turning the renderer on makes every handled flower visible, whatever state
					// it was saved in.
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					// In this field, flower size grows with the step: 0.1 at Step 1, 0.15 at Steps
					// 2 to 4, and 0.2 at Step 5. For example, restoring Field 1 at Step 5 leaves
					// all 36 flowers at 0.2.
					GameObject.Find("redflowers").transform.GetChild(i).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
				}
				// At Step 1 in Fields 1 and 2, watering is made available and seeding is turned
				// off two lines below.
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				// Bars are drawn by their horizontal scale: an x of 0.7 draws waterbar at 70% of
				// the width it was built with.
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				// Across Steps 1 to 5 in this field, innerbar goes 0.4, 0.7, 0.8, 0.9, 1, growing
				// with the step number. The Vector2 is converted to a Vector3 whose z is 0.
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector2(0.4f, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				// While this component is disabled, Unity does not call its per-frame callbacks.
				// It stays disabled at every step in Fields 1 and 2.
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				// Alpha works as an on/off switch here: 0 is fully transparent and 1 fully opaque,
				// with the colour kept white. In Fields 1 and 2 the opaque label is one ahead of
				// the saved step (Step 1 shows step2, Step 3 shows step4), and both Step 4 and
				// Step 5 show step5.
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				// Markers are hidden with a scale of 0 and shown with a scale of 3. After a branch
				// runs, only one of 1st to 5th has a nonzero scale, and here it is 2nd, the same
				// number as the visible label.
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				// The seeding button takes the sprite shown on seedingbutton10. Sprite is a
				// reference type, so both images then point to the same sprite asset. Only Fields
				// 1 and 2 make this swap, and they make it at every step.
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			// Step 2 in this field puts the flowers at 0.15, shrinks seedbar to zero width and
			// sets innerbar to 0.7. No button's interactable flag is set here, so each keeps the
			// value it had when the scene loaded.
			if (PlayerPrefs.GetInt("Step") == 2)
			{
				GameObject.Find("redflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 36; i++)
				{
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("redflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// An x scale of 0 hides seedbar completely. Every step from 2 up, in every field,
				// sets it this way.
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0f, 1f);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			// Step 3 in this field turns off all three action buttons, seeding, weeding and water,
			// and the tweens on seeding and water. That leaves no action available while innerbar
			// sits at 0.8.
			if (PlayerPrefs.GetInt("Step") == 3)
			{
				GameObject.Find("redflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 36; i++)
				{
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("redflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// innerbar goes from 0.7 at Step 2 to 0.8 here.
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 1, 1);
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("weedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("waterbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			// Step 4 makes watering available again while seeding stays off, and innerbar reaches
			// 0.9.
			if (PlayerPrefs.GetInt("Step") == 4)
			{
				GameObject.Find("redflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 36; i++)
				{
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("redflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.9f, 1, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				// Step 4 turns watering back on in every field.
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			// Step 5 is the only step that queues more work. After the bars and buttons are set,
			// Weeding is scheduled to run two seconds later.
			if (PlayerPrefs.GetInt("Step") == 5)
			{
				GameObject.Find("redflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 36; i++)
				{
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("redflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					// The final flower size in this field, 0.2, is twice the 0.1 used at Step 1.
					GameObject.Find("redflowers").transform.GetChild(i).transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				// innerbar reaches its full built width at Step 5.
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				// insectbar is shrunk to zero width two seconds before Weeding switches on the
				// insect object, so the bar has no width when the insects appear.
				GameObject.Find("insectbar").GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
				// MonoBehaviour.Invoke calls the method named by this string on this component
				// after 2 seconds of scaled game time, so a time scale of 0 holds it back. The
				// compiler does not check the name, so renaming Weeding without changing this
				// string stops the call. Destroying this object first cancels it.
				Invoke("Weeding", 2f);
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
		}
		// Field 2 repeats Field 1 step for step. Only the camera target, the flower parent
		// blueflowers and its child count of 33 differ.
		if (PlayerPrefs.GetInt("Field") == 2)
		{
			// This camera target is one unit further along x and ten along z than Field 1's. The
			// easing and the local-space flag are the same.
			iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 235f, "y", 15f, "z", 265f, "easetype", iTween.EaseType.easeInBack, "islocal", true));

			if (PlayerPrefs.GetInt("Step") == 1)
			{
				GameObject.Find("blueflowers").transform.localScale = new Vector3(1, 1, 1);
				// blueflowers needs at least 33 children. Otherwise GetChild throws partway
				// through, after the earlier children have already been changed.
				for (int i = 0; i < 33; i++)
				{
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("blueflowers").transform.GetChild(i).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
				}
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector2(0.4f, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			if (PlayerPrefs.GetInt("Step") == 2)
			{
				GameObject.Find("blueflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 33; i++)
				{
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("blueflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// As in Field 1, Step 2 shrinks seedbar to zero and sets innerbar to 0.7, and
				// leaves the buttons' interactable flags as the scene set them.
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0f, 1f);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			if (PlayerPrefs.GetInt("Step") == 3)
			{
				GameObject.Find("blueflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 33; i++)
				{
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("blueflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// Same Step 3 layout as Field 1: innerbar at 0.8 and no action button available.
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.8f, 1, 1);
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("weedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("waterbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			if (PlayerPrefs.GetInt("Step") == 4)
			{
				GameObject.Find("blueflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 33; i++)
				{
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("blueflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// innerbar at 0.9, with watering available again, as in Field 1's Step 4.
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(0.9f, 1, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
			if (PlayerPrefs.GetInt("Step") == 5)
			{
				GameObject.Find("blueflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 33; i++)
				{
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("blueflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("blueflowers").transform.GetChild(i).transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				}
				// The Step 5 layout matches Field 1: seedbar at zero, innerbar full, and seeding
				// and water turned off.
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("innerbar").GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("insectbar").GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
				// When Weeding runs, it reads Field again and, for this field, switches on the
				// second child of Insects.
				Invoke("Weeding", 2f);
				GameObject.Find("seedingbutton").GetComponent<PlayButtonTween>().enabled = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("seedingbutton").GetComponent<Image>().sprite = GameObject.Find("seedingbutton10").GetComponent<Image>().sprite;
			}
		}
		// Field 3 follows a different layout from Fields 1 and 2. It sets waterbar and seedbar
		// instead of innerbar, disables no PlayButtonTween and swaps no sprite. Its visible label
		// matches the saved step, from step1 at Step 1 to step5 at Step 5.
		if (PlayerPrefs.GetInt("Field") == 3)
		{
			// Camera target for Field 3, using the same easing and local-space flag as the other
			// fields.
			iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 240f, "y", 15f, "z", 275f, "easetype", iTween.EaseType.easeInBack, "islocal", true));
			if (PlayerPrefs.GetInt("Step") == 1)
			{
				GameObject.Find("purpleflowers").transform.localScale = new Vector3(1, 1, 1);
				// purpleflowers is the largest group handled, at 73 children, and needs at least
				// that many.
				for (int i = 0; i < 73; i++)
				{
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("purpleflowers").transform.GetChild(i).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
				}
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				// At Step 1 of Fields 3 and 4, seedbar is drawn at 1.2 times its built width; from
				// Step 2 on it is zero. waterbar stays at 0.7 through all five steps in these two
				// fields.
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1);
				// Seeding is turned off at Step 1 here as well, while watering stays available.
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 2)
			{
				GameObject.Find("purpleflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 73; i++)
				{
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("purpleflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// Calls Grass on the CollisionDetection component of CleaningLevel. This call
				// happens only at Steps 2 and 3 of Fields 3 and 4, and CleaningLevel must be
				// active for Find to return it.
				GameObject.Find("CleaningLevel").GetComponent<CollisionDetection>().Grass();
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0f, 1f);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 3)
			{
				GameObject.Find("purpleflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 73; i++)
				{
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("purpleflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				// The second of the two Grass calls in this field, made again because each step is
				// restored on its own, not step after step.
				GameObject.Find("CleaningLevel").GetComponent<CollisionDetection>().Grass();
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				// As at Step 3 in every field, no action button is left available here.
				GameObject.Find("weedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 4)
			{
				GameObject.Find("purpleflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 73; i++)
				{
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("purpleflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				// Watering comes back at Step 4, as in the other fields.
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 5)
			{
				GameObject.Find("purpleflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 73; i++)
				{
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("purpleflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("purpleflowers").transform.GetChild(i).transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				// insectbar is shrunk to zero before the delayed Weeding call below.
				GameObject.Find("insectbar").GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
				// Two seconds from now, Weeding switches on the third Insects child for this
				// field.
				Invoke("Weeding", 2f);
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
			}
		}

		// Field 4 uses Field 3's layout, with the yellowflowers group of 21 children and its own
		// flower sizes.
		if (PlayerPrefs.GetInt("Field") == 4)
		{
			// Camera target for Field 4, the furthest along x of the four targets.
			iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 259f, "y", 15f, "z", 275f, "easetype", iTween.EaseType.easeInBack, "islocal", true));

			if (PlayerPrefs.GetInt("Step") == 1)
			{
				GameObject.Find("yellowflowers").transform.localScale = new Vector3(1, 1, 1);
				// yellowflowers needs at least 21 children for this loop to finish.
				for (int i = 0; i < 21; i++)
				{
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					// Yellow flowers use their own size table: 0.25 at Step 1, 0.3 at Steps 2 and
					// 3, 0.15 at Step 4 and 0.2 at Step 5. Their size therefore does not rise with
					// the step the way the other fields' sizes do.
					GameObject.Find("yellowflowers").transform.GetChild(i).transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
				}
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 2)
			{
				GameObject.Find("yellowflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 21; i++)
				{
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("yellowflowers").transform.GetChild(i).transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				}
				// The same Grass call as at Steps 2 and 3 of Field 3.
				GameObject.Find("CleaningLevel").GetComponent<CollisionDetection>().Grass();
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0f, 1f);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 3)
			{
				GameObject.Find("yellowflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 21; i++)
				{
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("yellowflowers").transform.GetChild(i).transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				}
				GameObject.Find("CleaningLevel").GetComponent<CollisionDetection>().Grass();
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("weedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 4)
			{
				GameObject.Find("yellowflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 21; i++)
				{
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					// At Step 4 this field's flowers are set to 0.15, smaller than the 0.3 used at
					// Steps 2 and 3.
					GameObject.Find("yellowflowers").transform.GetChild(i).transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = true;
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
			}
			if (PlayerPrefs.GetInt("Step") == 5)
			{
				GameObject.Find("yellowflowers").transform.localScale = new Vector3(1, 1, 1);
				for (int i = 0; i < 21; i++)
				{
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("yellowflowers").transform.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("yellowflowers").transform.GetChild(i).transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				}
				GameObject.Find("seedbar").GetComponent<RectTransform>().localScale = new Vector2(0, 1);
				GameObject.Find("waterbar").GetComponent<RectTransform>().localScale = new Vector3(0.7f, 1f, 1f);
				GameObject.Find("seedingbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("waterbutton").GetComponent<Button>().interactable = false;
				GameObject.Find("insectbar").GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
				// When it fires, Weeding switches on the fourth Insects child, at index 3.
				Invoke("Weeding", 2f);
				GameObject.Find("step1").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step2").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step3").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step4").GetComponent<Text>().color = new Color(1, 1, 1, 0);
				GameObject.Find("step5").GetComponent<Text>().color = new Color(1, 1, 1, 1);
				GameObject.Find("1st").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("2nd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("3rd").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("4th").GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
				GameObject.Find("5th").GetComponent<RectTransform>().localScale = new Vector3(3, 3, 3);
			}
		}
	}

	/// <summary>
	/// This per-frame callback is empty; no code in this class runs each frame.
	/// </summary>
	void Update()
	{

	}

	/// <summary>
	/// Runs two seconds after a Step 5 restore; being public, it can also be called from outside.
	/// It takes no argument and reads Field again, switching on the Insects child at index Field
	/// minus one: Field 1 gives child 0 and Field 4 gives child 3. For Field 0, or any value above
	/// 4, it does nothing. Insects must itself be active for Find to locate it, though the child
	/// being switched on may start inactive.
	/// </summary>
	public void Weeding()
	{
		// Separate if statements again; each one reads PlayerPrefs, and no more than one can
		// match.
		if (PlayerPrefs.GetInt("Field") == 1)
		{
			// Calling SetActive(true) on a child that is already active changes nothing, so
			// repeated calls give the same result.
			GameObject.Find("Insects").transform.GetChild(0).gameObject.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Field") == 2)
		{
			// Field 2 switches on the second child, so Insects needs at least two children or
			// GetChild throws.
			GameObject.Find("Insects").transform.GetChild(1).gameObject.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Field") == 3)
		{
			// Field 3 switches on the child at index 2.
			GameObject.Find("Insects").transform.GetChild(2).gameObject.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Field") == 4)
		{
			// Field 4 switches on the child at index 3, so Insects needs at least four children
			// for this branch.
			GameObject.Find("Insects").transform.GetChild(3).gameObject.SetActive(true);
		}
	}
}
