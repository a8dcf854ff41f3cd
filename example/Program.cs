// The start: does the Unity engine's part for the two scripts, then makes one call for each argument, as the game's other scripts would.
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		AudioScript audio = StartAudio();
		foreach (string command in args)
			Send(audio, command);
		// the process stays alive until the level has loaded
		new GameObject().AddComponent<LoadingScene>().SendMessage("Start");
	}

	// each public clip gets a blank placeholder named after its field, then Awake is sent
	public static AudioScript StartAudio() {
		AudioScript audio = new GameObject().AddComponent<AudioScript>();
		// Only public instance fields; each field's name becomes the clip name the stub prints.
		foreach (FieldInfo field in typeof(AudioScript).GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(audio, new AudioClip { name = field.Name });
		// Sent after the clips are set, because AddComponent here does not call it.
		audio.SendMessage("Awake");
		return audio;
	}

	public static void Send(AudioScript audio, string command) {
		if (command == "click")
			audio.playButtonClickSound();
		else if (command == "stop")
			audio.stopWalkingSound();
		else if (command == "mute")
			StaticVariables.soundsEnabled = false;
		else
			audio.playMusic(int.Parse(command));
	}
}
