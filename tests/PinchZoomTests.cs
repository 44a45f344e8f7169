/*
 * Checks pinch zoom on the main camera. Two touches moving apart lower the field of view by half
 * the change in their distance, and the value is clamped between 0.1 and 179.9; a single touch
 * changes nothing.
 */
using UnityEngine;
using Xunit;

public class PinchZoomTests : SceneTest
{
	[Fact]
	public void APinchChangesTheFieldOfViewWithinItsRange ()
	{
		Run ("load 1");
		Camera camera = Camera.main;
		Assert.Equal (60, camera.fieldOfView);
		// Apart: from 80 pixels to 100, times perspectiveZoomSpeed 0.5.
		Run ("touch 600 360 -10 0 700 360 10 0");
		Assert.Equal (50, camera.fieldOfView, 0.001f);
		Run ("touch 610 360 10 0 690 360 -10 0");
		Assert.Equal (60, camera.fieldOfView, 0.001f);
		// A 1200-pixel spread would take off 600 degrees, so the clamp holds the view at 0.1.
		Run ("touch 0 360 -600 0 1280 360 600 0");
		Assert.Equal (0.1f, camera.fieldOfView);
		Run ("touch 600 360 600 0 680 360 -600 0");
		Assert.Equal (179.9f, camera.fieldOfView);

		Input.touches = new[] { new Touch { position = new Vector2 (600, 360), deltaPosition = new Vector2 (-300, 0) } };
		Engine.Step ();
		Input.touches = new Touch[0];
		Assert.Equal (179.9f, camera.fieldOfView);
	}
}
