// Stand-in of the Unity engine: the objects of a level, their components and the copies of prefabs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		// The object leaves at the end of the frame, so the caller's code after this still runs.
		public static void Destroy (Object obj) {
			obj.destroyed = true;
		}

		// The copy joins the running level and starts in the next frame. References to other
		// prefabs stay as they are.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in original.components) {
				Component clone = (Component)part.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			Engine.born.Add (copy);
			return copy;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		// A prefab: in no level until it is copied into one.
		public GameObject (string name) {
			this.name = name;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;
	}

	public class Transform {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Along the object's own axes.
		public void Translate (float x, float y, float z) {
			Vector3 step = rotation * new Vector3 (x, y, z);
			position = new Vector3 (position.x + step.x, position.y + step.y, position.z + step.z);
		}
	}

	// A circle about the object's position; contacts look at x and y only.
	public class Collider2D : Component {

		public float radius;
	}

	// A blank placeholder: nothing is drawn.
	public class Texture : Object {
	}
}
