/*
 * Slides the camera sideways to peek: each Update eases its local x toward a target offset, then
 * picks the next target from the E and Q keys.
 */
using System;
using UnityEngine;

[Serializable]
public class Peek : MonoBehaviour

{
        public GameObject player;
        public Transform cam;
        public float peekAmount = 0.74f;
        public float peekSmoothness = 0.2f;

	[HideInInspector]public BoxCollider boxCollider;
 	[HideInInspector]public BoxCollider boxCollider2;
 	[HideInInspector]public float nextPos;
 	[HideInInspector]public float nextPos2;
	[HideInInspector]public float dampVelocity;
	[HideInInspector]public PlayerCamera playerCamera;

       public virtual void  Start (){
        	playerCamera = (PlayerCamera)GetComponent(typeof(PlayerCamera));
        }

       public virtual void  Update (){
        	Vector3 camPos = cam.transform.localPosition;
        	camPos.x = Mathf.SmoothDamp (cam.transform.localPosition.x, nextPos, ref dampVelocity, peekSmoothness);
        	cam.transform.localPosition = camPos;

			// The target is read after the easing step, so a key press starts moving the camera on
			// the next frame, and E wins if both keys are held.
			if (Input.GetKey ("e")) {
				nextPos = peekAmount;
		      }
			else if (Input.GetKey ("q")) {
				nextPos = -peekAmount;
		      } else
				nextPos = 0;
      }
}
