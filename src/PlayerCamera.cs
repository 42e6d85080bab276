/*
 * Turns this object with mouse-look by accumulating target angles from mouse input and easing the
 * applied rotation toward them.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerCamera : MonoBehaviour
{
	public float lookSensitivity = 5;
	public float lookSmoothDamp = 0.1f;

	[HideInInspector] public float yRotation;
	[HideInInspector] public float xRotation;
 	[HideInInspector] public float currentYRotation;
	[HideInInspector] public float currentXRotation;
 	[HideInInspector] public float yRotationV;
	[HideInInspector] public float xRotationV;

    public virtual void  Update (){
        // With the default sensitivity of 5, a Mouse X reading of 0.2 adds 1 degree of yaw.
        yRotation += Input.GetAxis ("Mouse X") * lookSensitivity;
		xRotation -= Input.GetAxis ("Mouse Y") * lookSensitivity;

		// Only pitch is clamped, to straight up or straight down, while yaw accumulates without
		// bound.
		xRotation = Mathf.Clamp (xRotation, -90, 90);

		currentYRotation = Mathf.SmoothDamp (currentYRotation, yRotation, ref yRotationV, lookSmoothDamp);
		currentXRotation = Mathf.SmoothDamp (currentXRotation, xRotation, ref xRotationV, lookSmoothDamp);

		transform.rotation = Quaternion.Euler (currentXRotation, currentYRotation, 0);
    }
}
