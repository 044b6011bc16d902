// Stand-in for the Unity engine (not Unity's code): objects, components and messages, as the scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum ForceMode { Force, Impulse }

	public class Object
	{
		internal bool destroyed;
		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>As in the engine, a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || !a.alive, bNull = (object)b == null || !b.alive;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return (object)this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Copies the original's whole GameObject into the scene at the given place, and returns the copy's matching part.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Enter(copy);
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>The object goes at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj != null) Host.destroys.Add(obj); }
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>A new object is in the scene; its behaviours wake at the next frame.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public static GameObject Find(string name) { return Host.scene.Find(g => g.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.scene.FindAll(g => g.tag == tag).ToArray(); }

		/// <summary>Calls the method of that name, public or not, on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo method = c is MonoBehaviour ? c.GetType().GetMethod(methodName, Host.flags) : null;
				if (method == null) continue;
				received = true;
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length == 1 && value != null && !parameters[0].ParameterType.IsInstanceOfType(value))
					Debug.LogError("Failed to call function " + methodName + " of class " + c.GetType().Name + ": it takes " + parameters[0].ParameterType.Name + ", not " + value.GetType().Name);
				else
					Host.Invoke((MonoBehaviour)c, method, parameters.Length == 0 ? null : new object[] { value });
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Each component is copied; references to this object or its own components point at the copy's.</summary>
		internal GameObject Copy()
		{
			GameObject copy = (GameObject)MemberwiseClone();
			copy.name = name + "(Clone)";
			copy.components = components.ConvertAll(c => c.Clone(copy));
			copy.transform = (Transform)copy.components[0];
			foreach (Component c in copy.components)
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(Host.flags | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						Component part = v as Component;
						if (v == (object)this) f.SetValue(c, copy);
						else if (part != null && (object)part.gameObject == this) f.SetValue(c, copy.components[components.IndexOf(part)]);
					}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;
		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}

		internal Component Clone(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awake = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>While false, the frame loop skips its FixedUpdate, Update and OnGUI; its coroutines go on.</summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield now, and on from there as its waits end.</summary>
		public void StartCoroutine(IEnumerator routine) { Host.Begin(this, routine); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	/// <summary>A body of mass 1, moved by its velocity at each physics step; forces act at the next step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		Vector3 force;

		/// <summary>A force acts at the next step; an impulse changes the velocity at once.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse) velocity += force;
			else this.force += force;
		}
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		internal void Step(float dt)
		{
			velocity += force * dt;
			force = Vector3.zero;
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component { }

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Texture2D : Object { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture2D texture;

		/// <summary>Whether the screen point lies in pixelInset, placed at the object's viewport position times the screen size.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(screenPosition);
		}
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		/// <summary>The first camera in the scene tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject g = Host.scene.Find(o => o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
	}
}
