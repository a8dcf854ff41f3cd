// A plain stand-in for the Unity engine, not the engine: only the members that src/, the example and the tests call.
// There is no sound device and there are no scenes: an AudioSource and Application.LoadLevel print what they do.
using System;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
	}

	public class AudioClip : Object {
	}

	public class GameObject : Object {
		public T AddComponent<T>() where T : Component, new() {
			// Awake is not called here, unlike Unity, which calls it on AddComponent.
			T component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		public void SendMessage(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}

		public void Invoke(string methodName, float time) {
			new Thread(() => {
				Thread.Sleep((int)(time * 1000));
				SendMessage(methodName);
			}).Start();
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, playOnAwake;
		public float volume;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine("play " + clip.name + " volume " + volume + (loop ? " loop" : ""));
		}

		public void Stop() {
			if (isPlaying)
				Console.WriteLine("stop " + clip.name);
			isPlaying = false;
		}
	}

	public class Application {
		public static void LoadLevel(string name) {
			Console.WriteLine("load level " + name);
		}
	}
}

namespace UnityEngine.UI {
	public class Image {
	}
}
