// Plays Unity's part: builds the level that the scene would hold, runs frames, gives the contacts physics would.
using System;
using UnityEngine;
using UnityEngine.UI;

// Each call makes a fresh GameObject, which joins Engine.objects in its constructor, and returns
// the one component added to it.
T Add<T>(string tag = "Untagged") where T : Component => new GameObject { tag = tag }.AddComponent<T>();
var move = Add<Move_PLY>();
var player = move.gameObject;
player.AddComponent<Rigidbody2D>();
player.AddComponent<Animator>();
move.speed = 5;
// memory is the same Text that GrabItem writes into, kept so the status line can print it.
var memory = player.AddComponent<GrabItem>().textBox = Add<Text>();
var end = player.AddComponent<EndCinematic>();
end.movement = move;
end.anmEnemy = Add<Animator>();
// The retry button starts hidden, and the status line prints its activeSelf so the moment the end
// cinematic shows it can be seen.
var retry = (end.botonDeRetry = Add<MenuActions>().transform).gameObject;
retry.SetActive(false);
var camera = Add<RealCameraMove>();
camera.player = player.transform;
camera.lockA = new GameObject().transform;
camera.lockB = new GameObject().transform;
camera.lockB.position = new Vector3(12, 2, 0);
var clock = Add<GameMaster>();
clock.timer = 10;
clock.textClock = Add<Text>();
Add<FadeIn>().textUI = Add<Text>();
Add<Chunks>().floar = new GameObject();
var wave = Add<CircleCollider2D>();
wave.gameObject.AddComponent<LightWave>().speed = 4;
wave.gameObject.AddComponent<DestroyLight>().timer = 6;
var wall = Add<SpriteRenderer>();
wall.gameObject.AddComponent<OMGMEHANDETECTADO>();
var item = Add<TextToRead>("Item");
item.rememberText = "I remember the light";
var trap = Add<Collider2D>("Trap");
var exit = Add<Collider2D>("Exit");

// Holding right for the whole run keeps the player moving along x, which the Reach thresholds
// below depend on.
Input.axes["Horizontal"] = 1;
bool touching = false;
// The run stops after 600 frames of 0.02 s, twelve simulated seconds, or sooner once
// Application.Quit sets Engine.quit.
for (int frame = 1; frame <= 600 && !Engine.quit; frame++) {
	float before = player.transform.position.x;
	Engine.Frame(0.02f);
	// Reach sends a message only in the frame whose step carries the player from below x to x or
	// beyond, so each contact fires once.
	void Reach(float x, string message, object other) {
		if (before < x && player.transform.position.x >= x) player.SendMessage(message, other);
	}
	Reach(5, "OnCollisionEnter2D", new Collision2D { gameObject = item.gameObject });
	Reach(10, "OnTriggerEnter2D", trap);
	Reach(12, "OnTriggerExit2D", trap);
	Reach(15, "OnTriggerEnter2D", exit);
	// The wall counts as touched only while the wave still exists and its radius is at least 3;
	// touching keeps last frame's answer so one exit message follows the last stay.
	bool reached = Engine.objects.Contains(wave.gameObject) && wave.radius >= 3;
	if (reached || touching) wall.gameObject.SendMessage(reached ? "OnTriggerStay2D" : "OnTriggerExit2D", wave);
	touching = reached;
	Vector3 p = player.transform.position, c = camera.transform.position;
	// Every 50 frames of 0.02 s, once per simulated second, one status line is printed.
	if (frame % 50 == 0) Console.WriteLine($"{frame / 50}s player ({p.x:0.0}, {p.y:0.0}) camera ({c.x:0.0}, {c.y:0.0}) {clock.textClock.text} | \"{memory.text}\" | retry {retry.activeSelf}");
}
