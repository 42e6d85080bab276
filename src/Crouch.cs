/*
 * Lowers the camera and shrinks the player's capsule collider while a crouch toggle is on. Start
 * caches the capsule's standing height, half of it as the crouch height, and the camera's standing
 * local height. Each Update eases the camera toward the crouch or standing height depending on
 * canCrouch, then toggles on the Crouch button. Standing back up is refused while trigger contacts
 * report something overhead.
 */
using System;
using UnityEngine;

[Serializable]
public class Crouch : MonoBehaviour
{
  public GameObject player;	
	public Transform cameraObject;
	public float cameraCrouchHeight;
	public float crouchSpeedDamp = 0.1f;

	[HideInInspector] public CapsuleCollider playerCapsule;
	[HideInInspector] public float playerOrigHeight;
	[HideInInspector] public float playerCrouchHeight;
	[HideInInspector] public float cameraOrigHeight;

	[HideInInspector] public bool crouching;
	[HideInInspector] public bool obstructionAbove;
	[HideInInspector] public bool canCrouch;
	[HideInInspector] public float newPos;
	[HideInInspector] public float newPos2;
	[HideInInspector] public float crouchSpeed;

	public virtual void  Start (){
		playerCapsule = (CapsuleCollider) player.GetComponent(typeof(CapsuleCollider));
		playerOrigHeight = playerCapsule.height;
		// Crouch height is half the standing height, so a 2-unit capsule crouches to 1.
		playerCrouchHeight = playerCapsule.height / 2;
		cameraOrigHeight = cameraObject.transform.localPosition.y;
}

public virtual void  Update (){
		if (canCrouch) {
			// Both branches share crouchSpeed as the SmoothDamp velocity, so reversing
			// mid-transition carries on from the current speed.
			newPos = Mathf.SmoothDamp (cameraObject.transform.localPosition.y, cameraCrouchHeight, ref crouchSpeed, crouchSpeedDamp);
			Vector3 camPos = cameraObject.transform.localPosition;
			camPos.y = newPos;
			cameraObject.transform.localPosition = camPos;
		} else {
			newPos2 = Mathf.SmoothDamp (cameraObject.transform.localPosition.y, cameraOrigHeight, ref crouchSpeed, crouchSpeedDamp);
			Vector3 camPos2 = cameraObject.transform.localPosition;
			camPos2.y = newPos2;
			cameraObject.transform.localPosition = camPos2;
		}
		
		if (Input.GetButtonDown("Crouch") && !crouching) {
			crouch ();
		} else if (Input.GetButtonDown("Crouch") && crouching && !obstructionAbove) {
			canCrouch = false;
			playerCapsule.height = playerOrigHeight;
			Vector3 capsuleCenter = playerCapsule.center;
			capsuleCenter.y = 0;
			playerCapsule.center = capsuleCenter;
			crouching = false;
        }
}

public virtual void  crouch (){
		canCrouch = true;
		playerCapsule.height = playerCrouchHeight;
		Vector3 capsuleCenter = playerCapsule.center;
		capsuleCenter.y = -0.5f;
		playerCapsule.center = capsuleCenter;
		crouching = true;
	}

	public virtual void OnTriggerStay (){
		obstructionAbove = true;
	}

	public virtual void OnTriggerExit (){
		obstructionAbove = false;
	}
}
