/*
 * The tests drive a Program that xUnit builds anew for each test, feeding it text lines as Main
 * does. Run repeats one line for a number of frames and returns the camera's local position. 120
 * frames at the stub's 1/60 s make two seconds, which is long enough for eased values to settle
 * within 0.01.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	Program program = new Program ();

	Vector3 Run (string line, int frames){
		for (int i = 0; i < frames; i++)
			program.Frame (line);
		return program.cameraObject.transform.localPosition;
	}

	[Fact]
	public void MouseLookEasesTowardTheAxesAndClampsPitch (){
		Run ("x=3 y=-2", 1);
		Vector3 angles = program.cameraObject.transform.rotation.eulerAngles;
		// After one frame the yaw is expected to be part of the way to 15, not all of it.
		Assert.InRange (angles.y, 0.1f, 14.9f);
		Run ("", 120);
		angles = program.cameraObject.transform.rotation.eulerAngles;
		Assert.Equal (15, angles.y, 0.01f);
		Assert.Equal (10, angles.x, 0.01f);
		// A large downward move is expected to stop the pitch at 90.
		Run ("y=-100", 1);
		Run ("", 120);
		Assert.Equal (90, program.cameraObject.transform.rotation.eulerAngles.x, 0.01f);
	}

	[Fact]
	public void PeekLeansWithEWinningAndRecentresOnRelease (){
		Assert.Equal (0.74f, Run ("e", 120).x, 0.01f);
		// With both keys held the lean stays at +0.74, so e wins.
		Assert.Equal (0.74f, Run ("e q", 120).x, 0.01f);
		Assert.Equal (-0.74f, Run ("q", 120).x, 0.01f);
		Assert.Equal (0, Run ("", 120).x, 0.01f);
	}

	[Fact]
	public void CrouchPressHalvesTheCapsuleAndAgainStands (){
		Run ("Crouch", 1);
		Assert.Equal (1, program.crouch.playerCapsule.height);
		// A centre of -0.5 with height 1 keeps the bottom at -1, as with height 2 and centre 0.
		Assert.Equal (-0.5f, program.crouch.playerCapsule.center.y);
		Assert.Equal (0.2f, Run ("", 120).y, 0.01f);
		Run ("Crouch", 1);
		Assert.Equal (2, program.crouch.playerCapsule.height);
		Assert.Equal (0, program.crouch.playerCapsule.center.y);
		Assert.False (program.crouch.crouching);
		Assert.Equal (0.7f, Run ("", 120).y, 0.01f);
	}

	[Fact]
	public void CrouchIsHeldDownWhileSomethingStaysOverhead (){
		Run ("Crouch", 1);
		Run ("above", 1);
		Run ("Crouch above", 1);
		Assert.True (program.crouch.crouching);
		Assert.Equal (1, program.crouch.playerCapsule.height);
		// A frame without "above" lets Frame call OnTriggerExit, and only then does a press stand
		// the player up.
		Run ("Crouch", 1);
		Assert.False (program.crouch.crouching);
		Assert.Equal (2, program.crouch.playerCapsule.height);
	}
}
