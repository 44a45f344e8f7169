/*
 * Checks how StandaloneInput routes reads. Names listed in alwaysUseVirtual read their registered
 * virtual axis or button, and every other name reads Input directly. A virtual button's down state
 * lasts only until the next engine step, while its held state lasts until release.
 */
using CrossPlatformInput;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class StandaloneInputTests
{
	[Fact]
	public void NamesInAlwaysUseVirtualReadTheirVirtualInputOthersReadInput ()
	{
		StandaloneInput input = new StandaloneInput ();
		VirtualAxis axis = new VirtualAxis ();
		VirtualButton jump = new VirtualButton ();
		input.alwaysUseVirtual.Add ("Horizontal");
		input.alwaysUseVirtual.Add ("Jump");
		input.virtualAxes ["Horizontal"] = axis;
		input.virtualButtons ["Jump"] = jump;
		axis.Update (0.5f);
		Input.axes ["Horizontal"] = -1;
		Input.axes ["Vertical"] = 0.25f;
		Input.buttonsDown.Add ("Jump");
		Input.buttonsDown.Add ("Fire1");
		Input.mousePosition = new Vector3 (10, 20, 0);

		Assert.Equal (0.5f, input.GetAxis ("Horizontal", false));
		Assert.Equal (0.25f, input.GetAxis ("Vertical", false));
		Assert.True (input.GetButton ("Fire1", VirtualInput.ButtonAction.GetButtonDown));
		// Input reports Jump as down, but Jump is routed to its virtual button, which has not been
		// pressed yet.
		Assert.False (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButtonDown));
		Assert.Equal (20, input.MousePosition ().y);

		jump.Pressed ();
		Assert.True (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButtonDown));
		Engine.Step ();
		Assert.False (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButtonDown));
		Assert.True (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButton));
		jump.Released ();
		Assert.True (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButtonUp));
		Assert.False (input.GetButton ("Jump", VirtualInput.ButtonAction.GetButton));
		// Input's axes and buttons are shared static state, so they are cleared for the tests that
		// follow.
		Input.axes.Clear ();
		Input.buttonsDown.Clear ();
	}
}
