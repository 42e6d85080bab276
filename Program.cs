// The start: does the Unity engine's part for the scripts in src/. It builds the objects, calls Start,
// then runs one frame for each line of standard input and prints the frame's state.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
	public GameObject body = new GameObject ();
	public GameObject cameraObject = new GameObject ();
	public GameObject head = new GameObject ();
	public PlayerCamera playerCamera;
	public Peek peek;
	public Crouch crouch;
	public int frame;
	/// <summary>
	/// Holds whether the previous line had "above", so OnTriggerExit fires once, on the first frame
	/// after it drops out.
	/// </summary>
	bool above;

	/// <summary>
	/// The body capsule starts at height 2 and the camera at local y 0.7; Start runs on Peek and
	/// then Crouch only after their player and camera fields are set.
	/// </summary>
	public Program (){
		body.AddComponent<CapsuleCollider> ().height = 2;
		cameraObject.transform.localPosition.y = 0.7f;
		playerCamera = cameraObject.AddComponent<PlayerCamera> ();
		peek = cameraObject.AddComponent<Peek> ();
		head.AddComponent<BoxCollider> ();
		crouch = head.AddComponent<Crouch> ();
		crouch.player = body;
		crouch.cameraObject = cameraObject.transform;
		crouch.cameraCrouchHeight = 0.2f;
		peek.player = body;
		peek.cam = cameraObject.transform;
		peek.Start ();
		crouch.Start ();
	}

	public string Frame (string line){
		// Input is static, so clearing it makes every key and axis last one frame: a word missing
		// from the line reads as released, and a missing axis reads as 0.
		Input.held.Clear ();
		Input.axes.Clear ();
		foreach (string word in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
			// For example, "x=3" sets axis "Mouse X" to 3, and "Crouch" becomes a held name; a bad
			// number such as "y=a" makes float.Parse throw.
			if (word.StartsWith ("x=") || word.StartsWith ("y="))
				Input.axes["Mouse " + char.ToUpper (word[0])] = float.Parse (word.Substring (2), CultureInfo.InvariantCulture);
			else
				Input.held.Add (word);
		}
		if (Input.held.Contains ("above"))
			crouch.OnTriggerStay ();
		else if (above)
			crouch.OnTriggerExit ();
		above = Input.held.Contains ("above");

		// These run in the same order on every frame: look, then lean, then crouch.
		playerCamera.Update ();
		peek.Update ();
		crouch.Update ();
		frame++;

		Vector3 position = cameraObject.transform.localPosition;
		Vector3 angles = cameraObject.transform.rotation.eulerAngles;
		return string.Format (CultureInfo.InvariantCulture,
			"{0}: camera ({1:F3}, {2:F3}, {3:F3}) rotation ({4:F3}, {5:F3}, {6:F3}) height {7} center {8} crouching {9}",
			frame, position.x, position.y, position.z, angles.x, angles.y, angles.z,
			crouch.playerCapsule.height, crouch.playerCapsule.center.y, crouch.crouching);
	}

	public static void Main (){
		Program program = new Program ();
		string line;
		// Only the end of input stops the loop; an empty line still runs a frame with nothing
		// held.
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (program.Frame (line));
	}
}
