// Stand-in for the Unity engine (UnityEngine.dll): the objects and components that the game's
// scripts use, with the engine's bookkeeping. It renders, plays and simulates nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Scripts with enabled set to false still get Start, Update and OnGUI here, since the
		/// frame loop checks only activeSelf; Unity skips Update and OnGUI of a disabled Behaviour.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		// Unity's messages are private methods of the scripts; an exception is printed and the
		// game goes on, as in Unity.
		internal void Send(string message, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error: " + GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
			foreach (Type type in components)
				AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Awake waits for the next Player.Wake, at a scene load or SetActive, unlike Unity,
			// which sends Awake as soon as a script is added to an active object.
			if (component is MonoBehaviour)
				Player.Add((MonoBehaviour)component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Player.Wake();
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A plain field, unlike Unity, whose renderer.material gives each renderer its own copy.
		/// </summary>
		public Material material;

		public Material[] materials { get { return new Material[] { material }; } }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	// Keeps what it is given; with no physics here the wheel never turns, so rpm stays 0.
	public class WheelCollider : Component
	{
		public float rpm, motorTorque, brakeTorque, steerAngle;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public override string ToString()
		{
			return name + " " + color;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}
}
