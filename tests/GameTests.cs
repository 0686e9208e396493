/*
 * Tests drive the game's scripts through the stub engine: each builds the objects it needs with
 * Add, steps time with Play and stands in for physics by sending collision and trigger messages
 * with SendMessage. Engine keeps its scene, coroutines and clock in static fields, so the
 * constructor clears them first. Tuples let one Assert check several values together.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset gives every test an empty scene, no
	/// input axes, a zeroed clock and timeScale 1.
	/// </summary>
	public GameTests() => Engine.Reset();

	/// <summary>
	/// Runs seconds / frame whole frames, rounded up: Play(0.5f) is one frame, Play(3) six,
	/// Play(1.25f, 0.125f) ten.
	/// </summary>
	static void Play(float seconds, float frame = 0.5f) {
		for (int i = 0; i < seconds / frame; i++) Engine.Frame(frame);
	}

	static T Add<T>(string tag = "Untagged") where T : Component => new GameObject { tag = tag }.AddComponent<T>();

	static Move_PLY Player() {
		var move = Add<Move_PLY>();
		move.gameObject.AddComponent<Rigidbody2D>();
		move.gameObject.AddComponent<Animator>();
		move.speed = 5;
		return move;
	}

	[Fact]
	public void PlayerWalksTurnsAndIsSlowedByTraps() {
		var move = Player();
		var trap = Add<Collider2D>("Trap");
		move.gameObject.SendMessage("OnTriggerEnter2D", trap);
		Input.axes["Horizontal"] = Input.axes["Vertical"] = -1;
		Play(0.5f);
		// The expected -2.121 equals 5 / √2 × 0.6.
		Assert.Equal(-2.121, move.rb.velocity.x, 3);
		Assert.Equal((1f, -1f, -1f), (move.anm.parameters["Side"], move.anm.parameters["UpDown"], move.transform.localScale.x));
		move.gameObject.SendMessage("OnTriggerExit2D", trap);
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = 0;
		Play(0.5f);
		Assert.Equal((5f, 1f), (move.rb.velocity.x, move.transform.localScale.x));
	}

	[Fact]
	public void CamerasFollowThePlayerTheRealOneBetweenItsLocks() {
		var player = new GameObject().transform;
		player.position = new Vector3(-4, 9, 0);
		var camera = Add<CameraMove>();
		camera.player = player;
		camera.transform.position = new Vector3(0, 0, -10);
		var real = Add<RealCameraMove>();
		real.player = player;
		real.lockA = new GameObject().transform;
		real.lockB = new GameObject().transform;
		real.lockB.position = new Vector3(5, 5, 0);
		Play(0.5f);
		// The real camera is expected at (0, 5, 0): the player's x of -4 is raised to lockA's 0
		// and its y of 9 lowered to lockB's 5.
		Assert.Equal((new Vector3(-4, 9, -10), new Vector3(0, 5, 0)), (camera.transform.position, real.transform.position));
	}

	[Fact]
	public void ChunksLayTheFloorOnce() {
		var chunks = Add<Chunks>();
		chunks.floar = new GameObject { tag = "Floor" };
		Play(1);
		// The stub's Instantiate copies the tag, so laid pieces are counted by it; the floar
		// template is itself tagged Floor and in the scene.
		Assert.Equal(168, Engine.objects.FindAll(g => g.tag == "Floor").Count);
		chunks.Reset();
		Assert.Equal(new Vector2(3.3f, 0), chunks.NextPoint());
	}

	[Fact]
	public void IntroTextFadesOutByItsCountdownTimer() {
		var fade = Add<FadeIn>();
		var text = fade.textUI = Add<Text>();
		// CountdownTimer is not added here; the stub's AddComponent first adds a type named by a
		// RequireComponent attribute on the requested one.
		var timer = fade.GetComponent<CountdownTimer>();
		Play(3);
		Assert.Equal((0.5f, 3, 2.5f), (text.material.color.a, timer.GetSecondsRemaning(), timer.GetFractionSecondsRemning()));
		Play(5);
		Assert.Equal(0, text.material.color.a);
	}

	[Fact]
	public void ClockCountsDownThenEndsTheGame() {
		var clock = Add<GameMaster>();
		clock.timer = 3;
		clock.textClock = Add<Text>();
		var move = Player();
		Input.axes["Horizontal"] = 1;
		Play(0.5f);
		Assert.Equal("Time till u die: 03", clock.textClock.text);
		Play(3);
		// Once timeScale is 0 the stub's Frame gives deltaTime 0, so the body stays at stopped
		// whatever its velocity.
		var stopped = move.transform.position;
		Play(2);
		Assert.Equal(("You have been disconected...", 0f, stopped), (clock.textClock.text, Time.timeScale, move.transform.position));
	}

	[Fact]
	public void ItemTextIsTypedThenCleared() {
		var grab = Add<GrabItem>();
		var text = grab.textBox = Add<Text>();
		GameObject Touch(string tag) {
			var other = Add<TextToRead>(tag);
			other.rememberText = "abc";
			grab.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
			return other.gameObject;
		}
		// The untagged object and the second Item are expected to stay; only the first Item is
		// destroyed.
		Assert.Contains(Touch("Untagged"), Engine.objects);
		Assert.DoesNotContain(Touch("Item"), Engine.objects);
		Assert.Contains(Touch("Item"), Engine.objects);
		Play(1.25f, 0.125f);
		Assert.Equal("abc", text.text);
		Play(0.25f, 0.125f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void LightWaveGrowsFallsBackAtElevenAndDestroysItselfInTime() {
		var wave = Add<CircleCollider2D>();
		wave.gameObject.AddComponent<LightWave>().speed = 4;
		wave.gameObject.AddComponent<DestroyLight>().timer = 3;
		Play(2.5f);
		// 10.5 matches the stub's starting radius 0.5 plus speed 4 over 2.5 seconds.
		Assert.Equal(10.5f, wave.radius);
		Play(0.5f);
		Assert.Equal((0.4f, true), (wave.radius, Engine.objects.Contains(wave.gameObject)));
		Play(0.5f);
		Assert.DoesNotContain(wave.gameObject, Engine.objects);
	}

	[Fact]
	public void WallShowsWhileTheWaveTouchesIt() {
		var sprite = Add<SpriteRenderer>();
		var wall = sprite.gameObject;
		var wave = Add<CircleCollider2D>();
		wall.AddComponent<OMGMEHANDETECTADO>();
		Play(0.5f);
		Assert.Equal(0, sprite.color.a);
		wall.SendMessage("OnTriggerStay2D", wave);
		Assert.Equal(1, sprite.color.a);
		wall.SendMessage("OnTriggerExit2D", wave);
		Assert.Equal(0.666f, sprite.color.a);
		Play(0.125f, 0.125f);
		Assert.Equal(0.333f, sprite.color.a);
	}

	[Fact]
	public void ExitPlaysTheEndCinematic() {
		var move = Player();
		var end = move.gameObject.AddComponent<EndCinematic>();
		end.movement = move;
		var enemy = end.anmEnemy = Add<Animator>();
		var retry = (end.botonDeRetry = new GameObject().transform).gameObject;
		retry.SetActive(false);
		// One frame first lets every script's Start run before the trigger arrives.
		Play(0.5f);
		move.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Exit"));
		Play(1.5f);
		Assert.Equal((-7.5f, -1f, 0), (move.transform.position.y, move.anm.parameters["UpDown"], enemy.parameters.Count));
		Play(0.5f);
		// With timeScale 0 the stub's Time.time stops, so any WaitForSeconds never ends; only
		// realtimeSinceStartup, which Frame always advances, can move the cinematic on.
		Time.timeScale = 0;
		Play(1.5f);
		Assert.Equal((1f, false), (enemy.parameters["WakaWaka"], retry.activeSelf));
		Play(0.5f);
		Assert.True(retry.activeSelf);
	}

	[Fact]
	public void MenuButtonsWork() {
		var menu = Add<MenuActions>();
		menu.MENU_ACTIONS_GotoPage("Level");
		menu.QUIT();
		menu.Pause();
		Assert.Equal(("Level", true, 0f), (Engine.scene, Engine.quit, Time.timeScale));
		menu.Pause();
		Assert.Equal(1, Time.timeScale);
	}
}
