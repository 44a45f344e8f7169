/*
 * Drives one drag of the Tool through scripted mouse commands. It checks that Drag moves the tool
 * with the pointer in world space at its own depth, puts it back at its start on release, and
 * raises each of its down, move and up events exactly once.
 */
using System;
using UnityEngine;
using Xunit;

public class DragTests : SceneTest
{
	[Fact]
	public void TheToolFollowsThePointerAndSnapsBackOnRelease ()
	{
		Run ("load 1");
		Transform tool = GameObject.Find ("Tool").transform;
		Drag drag = tool.GetComponent<Drag> ();
		int down = 0, move = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => move++;
		drag.ActionUpEvent += () => up++;
		Vector3 start = tool.position;
		// The z of this screen point is the tool's distance from the camera, which the expected
		// world offset below depends on.
		Vector3 screen = Camera.main.WorldToScreenPoint (start);

		Run ("mouse down Tool " + screen.x + " " + screen.y, "mouse drag Tool " + (screen.x + 100) + " " + screen.y);
		// 100 pixels of a 1280-pixel-wide view, 60 degrees high at 16:9, at the tool's depth.
		float across = 100f / 1280 * 2 * screen.z * (float)Math.Tan (Math.PI / 6) * 1280 / 720;
		Assert.Equal (start.x + across, tool.position.x, 0.001f);
		Assert.Equal (start.y, tool.position.y, 0.001f);
		Assert.Equal (start.z, tool.position.z, 0.001f);

		Run ("mouse up Tool " + (screen.x + 100) + " " + screen.y);
		Assert.Equal (start, tool.position);
		Assert.Equal (new[] { 1, 1, 1 }, new[] { down, move, up });
	}
}
