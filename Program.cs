// The engine's part: builds the scenes and runs a frame of 0.02 s for each input line.
using System;
using UnityEngine;

public static class Program {
	public static void Main() {
		Load(0);
		// The first pass runs a frame with an empty line before any input is read, and the loop
		// stops when ReadLine returns null at the end of input.
		for (string line = ""; line != null; line = Console.ReadLine())
			Frame(line);
	}

	public static void Load(int n) {
		Console.WriteLine("scene " + n);
		// Old objects get OnDisable before the scene is cleared. Pending Invoke calls are dropped
		// so none fire in the new scene, and next is reset so the same load is not repeated.
		Send("OnDisable");
		GameObject.all.Clear();
		MonoBehaviour.invokes.Clear();
		Application.next = -1;
		if (n == 0) Make("Splash", 0, 0, new NewBehaviourScript());
		if (n == 1) Make("Start", 0.5f, 0.5f, new GUITexture(), new TouchStart());
		if (n == 2) {
			var player = Make("Player", 0, 0.5f, new Collider2D(), new Rigidbody2D(), new Animator(), new AudioSource());
			player.tag = "Player";
			// The mask 1 << 8 matches the layer 8 that the Ground object gets below.
			player.Add(new CharacterControler { groundCheck = player.transform, whatGround = new LayerMask { value = 1 << 8 } });
			Make("Main Camera", 0, 0, new CameraPlayer { player = player.transform }, new playerScore());
			Make("Ground", 10, -0.5f, new Collider2D { size = new Vector2(24, 1) }).layer = 8;
			Make("Hole", 0, -9, new Collider2D { size = new Vector2(1000, 1) }, new AudioSource(), new Destroyer());
			var coin = Make("Coin", 0, 0, new Collider2D());
			coin.tag = "Coins";
			GameObject.all.Remove(coin);
			Make("Spawner", 8, 0.5f, new Spawner { obj = new[] { coin }, spawnMin = 1, spawnMax = 3 });
			Make("Jump", 0.1f, 0.1f, new GUITexture(), new TouchButton { player = player });
			Make("Reset", 0, 0, new GUITexture(), new ResetButton());
		}
		if (n == 3) Make("Game Over", 0, 0, new GameOver());
		// Every object gets Awake before any object gets Start.
		Send("Awake");
		Send("Start");
	}

	static GameObject Make(string name, float x, float y, params Component[] components) {
		var g = new GameObject(name);
		g.transform.position = new Vector2(x, y);
		foreach (var c in components) g.Add(c);
		return g;
	}

	static void Send(string method) {
		foreach (var g in GameObject.all.ToArray()) g.SendMessage(method);
	}

	public static void Frame(string line) {
		var words = line.Split(' ');
		Input.keys.Clear();
		if (line == "Space") Input.keys.Add(KeyCode.Space);
		// An input line such as "Began 640 360" gives exactly one touch; any other line gives
		// none.
		Input.touches = words.Length == 3 && Enum.TryParse(words[0], out TouchPhase phase)
			? new[] { new Touch { phase = phase, position = new Vector2(float.Parse(words[1]), float.Parse(words[2])) } }
			: new Touch[0];
		Time.time += Time.deltaTime;
		Send("FixedUpdate");
		foreach (var g in GameObject.all.ToArray())
			if (g.GetComponent<Rigidbody2D>() is Rigidbody2D body) Step(body);
		Send("Update");
		// Due invokes run after Update. Iterating over a copy lets a handler add new invokes while
		// the loop runs.
		foreach (var i in MonoBehaviour.invokes.ToArray())
			if (i.time <= Time.time) {
				MonoBehaviour.invokes.Remove(i);
				i.by.gameObject.SendMessage(i.method);
			}
		GUI.texts.Clear();
		Send("OnGUI");
		if (line == "look") {
			var text = string.Join(" | ", GUI.texts).Replace('\n', ' ');
			foreach (var g in GameObject.all) text += $" | {g.name} ({g.transform.position.x:0.##}, {g.transform.position.y:0.##})";
			Console.WriteLine(text);
		}
		// A LoadLevel call takes effect only here, after the whole frame has run.
		if (Application.next >= 0) Load(Application.next);
	}

	static void Step(Rigidbody2D body) {
		var t = body.transform;
		Vector2 old = t.position, v = body.velocity;
		v.y -= 0.4f;
		t.position = new Vector2(old.x + v.x * Time.deltaTime, old.y + v.y * Time.deltaTime);
		// Hitting layer 8 undoes only the vertical move and stops the fall. A body at y 0.5 above
		// Ground, whose top is at y 0, first moves to 0.492, where it overlaps, and then returns
		// to 0.5.
		if (Physics2D.OverlapCircle(t.position, 0.5f, 1 << 8)) {
			t.position = new Vector2(t.position.x, old.y);
			v.y = 0;
		}
		body.velocity = v;
		var own = body.GetComponent<Collider2D>();
		foreach (var g in GameObject.all.ToArray()) {
			var c = g.GetComponent<Collider2D>();
			// A trigger fires only on entry, when the body overlaps now but did not at its old
			// position. Both sides get OnTriggerEnter2D, and layer 8 objects are skipped.
			if (c && c != own && g.layer != 8 && c.Overlaps(t.position, 0.5f) && !c.Overlaps(old, 0.5f)) {
				g.SendMessage("OnTriggerEnter2D", own);
				body.gameObject.SendMessage("OnTriggerEnter2D", c);
			}
		}
	}
}
