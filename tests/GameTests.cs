/*
 * Drives the game through Program.Load and Program.Frame and checks printed lines, object
 * positions and GUI texts. Each test loads a scene, runs frames with input lines, then asserts.
 * Console output is captured per test instance, so Ends sees only that test's lines. Load does not
 * reset static state such as Time.time and PlayerPrefs, so that state carries between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();

	public GameTests() => Console.SetOut(output);

	static void Run(string line = "", int frames = 1) {
		for (int i = 0; i < frames; i++) Program.Frame(line);
	}

	static Transform Find(string name) => GameObject.Find(name).transform;

	/// <summary>
	/// WriteLine ends each printed line, so the expected text must be followed by a newline.
	/// </summary>
	void Ends(string text) => Assert.EndsWith(text + "\n", output.ToString());

	[Fact]
	public void SplashOpensMenu() {
		Program.Load(0);
		Run();
		Ends("banner AUTOMATIC BOTTOM\nscene 1");
	}

	[Fact]
	public void OnlyTouchOnStartBeginsRun() {
		Program.Load(1);
		// The texture at (0.5, 0.5) has its inset rect centred on (640, 360) of the 1280×720
		// screen, so (10, 10) lies outside it.
		Run("Began 10 10");
		Run("Ended 640 360");
		Ends("scene 1");
		Run("Began 640 360");
		Ends("scene 2");
	}

	[Fact]
	public void RunnerSpeedsUpAndCameraLeads() {
		// Time.time is not reset by Load, so this start value carries into the run.
		Time.time = 9;
		Program.Load(2);
		Run("", 60);
		var player = Find("Player");
		Assert.Equal((6f, player.position.x + 4), (player.rigidbody2D.velocity.x, Find("Main Camera").position.x));
	}

	[Fact]
	public void JumpLiftsFromGroundNotInAir() {
		Program.Load(2);
		Run("Space");
		Run("", 80);
		// The touch (128, 72) is the Jump texture's position (0.1, 0.1) scaled by the screen size.
		Run("Began 128 72");
		Run("", 10);
		Run("Space");
		// Two "sound Player" lines split the output into three parts.
		Assert.Equal(3, output.ToString().Split("sound Player").Length);
	}

	[Fact]
	public void ScoreGrowsAndCoinAddsFiveHundred() {
		Program.Load(2);
		var coin = Find("Coin");
		coin.position = new Vector2(2, 0.5f);
		Run("", 50);
		// The score number begins after the label's first seven characters.
		Assert.InRange(int.Parse(GUI.texts[0][7..]), 599, 600);
		Assert.DoesNotContain(coin.gameObject, GameObject.all);
	}

	[Fact]
	public void SpawnerKeepsAddingCoins() {
		Program.Load(2);
		Find("Spawner").position = new Vector2(-20, 0);
		Run("", 310);
		Assert.True(GameObject.all.FindAll(g => g.tag == "Coins").Count > 1);
	}

	[Fact]
	public void HoleDestroysWhatEntersAndEndsRun() {
		Program.Load(2);
		Run("", 300);
		Ends("sound Hole");
		var coin = Find("Coin");
		coin.gameObject.Add(new Rigidbody2D());
		coin.position = new Vector2(-50, -8);
		coin.parent = Find("Spawner");
		Run("", 2);
		Assert.Null(GameObject.Find("Spawner"));
		Run("", 98);
		Ends("scene 3");
	}

	[Fact]
	public void GameOverKeepsBestAndRetries() {
		Program.Load(1);
		PlayerPrefs.SetFloat("Score", 12.345f);
		Program.Load(3);
		// GUI.Button flips y, so the touch at y 120 is tested at GUI y 720 − 120 = 600.
		Run("Began 600 120");
		Assert.Equal(new[] { "Score:\n1234", "Best Score:\n1234", "Retry?" }, GUI.texts);
		Assert.Equal(12.345f, PlayerPrefs.GetFloat("BestScore"));
		Ends("scene 1");
	}

	[Fact]
	public void ResetOpensMenu() {
		Program.Load(2);
		Run("Began 1050 600");
		Ends("scene 1");
	}
}
