using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// one class: the scripts print through the shared console
public class ScriptTests {
	StringWriter output = new StringWriter();
	AudioScript audio;

	public ScriptTests() {
		// Reset before each test, since the mute command sets this static flag to false and it
		// would otherwise carry over into later tests.
		StaticVariables.soundsEnabled = true;
		Console.SetOut(output);
		audio = Program.StartAudio();
	}

	string Played(params string[] commands) {
		foreach (string command in commands)
			Program.Send(audio, command);
		// Returns everything printed since construction, so anything printed while the audio
		// script was set up would show up here too.
		return output.ToString();
	}

	[Fact]
	public void AwakeGivesEachClipItsSource() {
		AudioSource[] sources = typeof(AudioScript).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
			.Select(field => (AudioSource)field.GetValue(audio)).ToArray();
		Assert.Equal(18, sources.Select(source => source.clip).Distinct().Count());
		Assert.All(sources, source => Assert.Equal(source.clip.name == "bgMusic", source.loop && source.playOnAwake));
		Assert.Equal(0.5f, sources.Single(source => source.loop).volume);
	}

	[Fact]
	public void EffectCodesPlayTheirClipAndRestartOnlyWhereUnchecked() {
		// Covers codes -3 through 17 except -1, and each code is sent twice. The expected text
		// then tells clips printed twice from those printed once or not at all.
		string[] codes = Enumerable.Range(-3, 21).Where(code => code != -1).Select(code => code.ToString()).ToArray();
		Assert.Equal("play HouseCollisionClip volume 1\nplay ContainerCollisionClip volume 1\n"
			+ "play TrashCollisionClip volume 0.5\nplay TrashCollisionClip volume 0.5\n"
			+ "play SignBoardClip volume 0.3\nplay SignBoardClip volume 0.3\nplay HydrantsClip volume 1\nplay HydrantsClip volume 1\n"
			+ "play FenceCollisionClip volume 0.1\nplay walkClip volume 0.1\nplay runClip volume 0.1\n"
			+ "play BrickWallCollisionClip volume 0.5\nplay BrickWallCollisionClip volume 0.5\nplay MailBoxClip volume 1\n"
			+ "play TreeClip volume 1\nplay CarCollisonClip volume 1\nplay MetalFenceClip volume 1\nplay MetalFenceClip volume 1\n"
			+ "play StreetLightsClip volume 1\nplay StreetLightsClip volume 1\nplay BarrelClip volume 1\nplay BarrelClip volume 1\n"
			+ "play woodenclip volume 1\nplay woodenclip volume 1\n",
			Played(codes.SelectMany(code => new[] { code, code }).ToArray()));
	}

	[Fact]
	public void BackgroundMusicStartsAndStopsOnceSoundsAreOff() {
		// The first -2, sent while sounds are on, prints nothing; only the -2 after mute prints
		// the stop.
		Assert.Equal("play bgMusic volume 0.5 loop\nstop bgMusic\n", Played("-1", "-2", "mute", "-2"));
	}

	[Fact]
	public void ButtonClickPlays() {
		Assert.Equal("play buttonClick volume 1\n", Played("click"));
	}

	[Fact]
	public void StopWalkingStopsFenceWalkAndRun() {
		// With at most five pieces, the first four are the play lines of the four sends, so the
		// fifth holds just the stop lines.
		Assert.Equal("stop FenceCollisionClip\nstop walkClip\nstop runClip\n",
			Played("-1", "5", "6", "7", "stop").Split('\n', 5)[4]);
	}

	[Fact]
	public void SoundsOffPlaysNothing() {
		Assert.Equal("", Played(new[] { "mute", "click" }.Concat(Enumerable.Range(-1, 18).Select(code => code.ToString())).ToArray()));
	}

	[Fact]
	public void LoadingSceneLoadsMainMenuAfterOneAndAHalfSeconds() {
		Stopwatch watch = Stopwatch.StartNew();
		Program.Main(new string[0]);
		// Polls because the load line may appear after Main returns; the 5000 ms cap stops a
		// missing load from hanging the test.
		while (!output.ToString().Contains("load level MainMenuScene") && watch.ElapsedMilliseconds < 5000)
			Thread.Sleep(10);
		Assert.Equal("load level MainMenuScene", output.ToString().Trim());
		Assert.InRange(watch.ElapsedMilliseconds, 1500, 5000);
	}
}
