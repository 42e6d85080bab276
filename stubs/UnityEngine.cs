// A stand-in for the Unity engine: only the members that src/ and Program.cs call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z){
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max){
			return Math.Min (Math.Max (value, min), max);
		}

		// Critically damped spring toward target, stepped exactly over one frame.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime){
			float omega = 2 / smoothTime;
			float offset = current - target;
			float push = (currentVelocity + omega * offset) * Time.deltaTime;
			float decay = MathF.Exp (-omega * Time.deltaTime);
			currentVelocity = (currentVelocity - omega * push) * decay;
			return target + (offset + push) * decay;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at one sixtieth of a second, unlike Unity, which measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public static class Input
	{
		public static HashSet<string> held = new HashSet<string> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>
		/// True on every frame the name is held, unlike Unity, which is true only on the frame of
		/// the press.
		/// </summary>
		public static bool GetButtonDown (string buttonName){
			return held.Contains (buttonName);
		}

		public static bool GetKey (string name){
			return held.Contains (name);
		}

		public static float GetAxis (string axisName){
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Component GetComponent (Type type){
			return gameObject.GetComponent (type);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		/// <summary>
		/// A field, unlike Unity's property, so its y can be set in place.
		/// </summary>
		public Vector3 localPosition;
		public Quaternion rotation;
	}

	public class CapsuleCollider : Component
	{
		public float height;
		public Vector3 center;
	}

	public class BoxCollider : Component
	{
	}

	public class GameObject
	{
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (){
			transform = AddComponent<Transform> ();
		}

		public Component GetComponent (Type type){
			return components.Find (type.IsInstanceOfType);
		}

		public T AddComponent<T> () where T : Component, new (){
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
	}
}
