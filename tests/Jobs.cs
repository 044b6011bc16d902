/*
 * Exercises the game scripts through the UnityEngine classes and their Host frame loop. Each test
 * builds GameObjects, sets the scripts' fields, and drives frames with Run or Host.Step while
 * holding keys, button names or touches. Contacts and clicks are sent straight to the objects with
 * SendMessage. Assertions then read positions, velocities, counts of tagged objects, static scores
 * and health, the loaded level's name and Time.timeScale. Behaviours added to the scene get Awake
 * and Start only at the next Step, which is why many tests run one frame before acting.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state and the stand-in has one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, with the branches it rests on: the real scripts on the engine stand-in, their
/// objects made and their fields set as a scene would, input given, contacts and clicks sent as the engine would.
/// </summary>
public class Jobs
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each starts with an empty scene, time 0,
	/// timeScale 1, no input and prefs reread from their file; the game scripts' static fields are
	/// left as they were, so tests that read them assign them first.
	/// </summary>
	public Jobs() { Host.Reset(); }

	/// <summary>
	/// A new GameObject already has its Transform and is already in the scene, so
	/// Make&lt;Transform&gt; returns that Transform while any other type is added; the component's
	/// Awake and Start wait for the next Step.
	/// </summary>
	static T Make<T>(string name, string tag = "Untagged") where T : Component
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	/// <summary>
	/// Name and tag are both the given tag; taken out of the scene, the prefab itself is never
	/// counted, found or updated, so Count sees only the copies Instantiate makes.
	/// </summary>
	static T Prefab<T>(string tag) where T : Component
	{
		T part = Make<T>(tag, tag);
		Host.Prefab(part.gameObject);
		return part;
	}

	/// <summary>A body with a collider, as the contacts' other side.</summary>
	static Rigidbody Body(string tag)
	{
		// The tag doubles as the name, which lets GameObject.Find("Player") reach a body made as
		// Body("Player").
		Rigidbody body = Make<Rigidbody>(tag, tag);
		body.gameObject.AddComponent<Collider>();
		return body;
	}

	static void Hit(Component receiver, Component other, string message = "OnTriggerEnter")
	{
		// Delivered at once, not at a Step, with the other side's Collider as argument; an object
		// with no Collider passes null, which skips SendMessage's parameter type check.
		receiver.SendMessage(message, other.GetComponent<Collider>());
	}

	static void Run(float seconds, params object[] input)
	{
		// Whole 0.02 s frames, rounded: Run(0.1f) is 5 frames, Run(0.5f) 25, Run(0.06f) 3. The
		// same input is held in each, so a key or button name is down only in the first of them,
		// and a touch keeps its phase throughout.
		for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Host.Step(0.02f, input);
	}

	static GUITexture Button(string name, float x, float y)
	{
		// At viewport (x, y) the hit area spans x*800+10 to x*800+210 and y*480 to y*480+20 pixels
		// on the 800 by 480 screen; buttons 0.1 apart in y are 48 pixels apart and never overlap,
		// and an x of 1 puts one past the right edge.
		GUITexture button = Make<GUITexture>(name);
		button.pixelInset = new Rect(10, 0, 200, 20);
		button.transform.position = new Vector3(x, y, 0);
		return button;
	}

	static Touch On(GUITexture button, TouchPhase phase)
	{
		Vector3 at = button.transform.position;
		// 15 pixels right of and 5 above the button's origin, inside the 10..210 by 0..20 inset
		// that Button gives.
		return new Touch { phase = phase, position = new Vector2(at.x * Screen.width + 15, at.y * Screen.height + 5) };
	}

	/// <summary>Still there until just before that many seconds more, gone just after.</summary>
	static void GoneAfter(float seconds, params UnityEngine.Object[] parts)
	{
		// With 0.02 s frames, GoneAfter(1) runs 48 frames and checks the parts are there, then 3
		// more and checks they are gone, so the removal falls between 0.96 and 1.02 s from now.
		Run(seconds - 0.04f);
		// part is typed UnityEngine.Object, so == null uses its operator and is true for a
		// destroyed object as well as a real null.
		Assert.DoesNotContain(parts, part => part == null);
		Run(0.06f);
		Assert.All(parts, part => Assert.True(part == null));
	}

	/// <summary>
	/// Only objects in the scene count; a destroyed one stays counted until the end of the frame
	/// that removes it.
	/// </summary>
	static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	/// <summary>
	/// A 0.01 tolerance for values reached through float rotations; the message prints both vectors
	/// with one decimal.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual); }

	static enemyhealth Enemy(string tag)
	{
		Rigidbody body = Body(tag);
		body.gameObject.AddComponent<AudioSource>();
		enemyhealth enemy = body.gameObject.AddComponent<enemyhealth>();
		enemy.turret = body;
		// One ParticleSystem serves all three effect fields.
		enemy.burstsmoke = enemy.shield = enemy.outershield = body.gameObject.AddComponent<ParticleSystem>();
		return enemy;
	}

	/// <summary>A homing missile prefab, launched as misLaunch launches it.</summary>
	static misLaunch Launcher()
	{
		misLaunch launcher = Make<misLaunch>("launcher");
		launcher.missile = Prefab<Rigidbody>("missile");
		launcher.missile.gameObject.AddComponent<AudioSource>();
		Homming homing = launcher.missile.gameObject.AddComponent<Homming>();
		// Instantiate copies fields member by member, so each launched missile starts with these
		// values.
		homing.fuseDelay = 0.1f; homing.turn = 5; homing.missilevelocity = 10;
		return launcher;
	}

	static Homming Fly(Component target)
	{
		// Last in scene order is the newest copy, since Host.Enter appends. Steps one frame at a
		// time until within 1 unit, for at most 150 frames (3 s); the missile is returned even if
		// it never came that close.
		Homming missile = GameObject.FindGameObjectsWithTag("missile").Last().GetComponent<Homming>();
		for (int i = 0; i < 150 && Vector3.Distance(missile.transform.position, target.transform.position) > 1; i++) Run(0.02f);
		return missile;
	}

	[Fact]
	public void J1_keyboard_flight()
	{
		movementPC craft = Make<movementPC>("craft", "Player");
		Rigidbody body = craft.gameObject.AddComponent<Rigidbody>();
		// Facing +x; the assertions below still expect world axes, so the keys push along world
		// directions whatever the craft's rotation.
		craft.transform.rotation = Quaternion.LookRotation(Vector3.right);
		craft.projectile = Prefab<Transform>("shell");
		craft.projectile2 = Prefab<Transform>("shell2");
		craft.socketprojectile = Make<Transform>("socket");
		craft.socketprojectile.position = new Vector3(1, 0, 2);
		craft.socketprojectile2 = Make<Transform>("socket2");
		KeyCode[] keys = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.S };
		Vector3[] axes = { Vector3.forward, Vector3.back, Vector3.left, Vector3.right, Vector3.up, Vector3.down };
		for (int i = 0; i < keys.Length; i++)
		{
			// A frame with no key, so the next key's first held frame counts as newly pressed; the
			// velocity is then cleared so only this key's push is measured.
			Run(0.02f);
			body.velocity = Vector3.zero;
			Run(0.1f, keys[i]);
			// One more frame with nothing held: a force added after the physics step of the last
			// held frame only reaches the velocity at the next step.
			Run(0.02f);
			Assert.Equal(axes[i], body.velocity.normalized);
		}
		// The last key held was S, and its five frames leave a speed of 10 to three decimals.
		Assert.Equal(10, body.velocity.magnitude, 3);
		// Shift held for 5 frames is down only in the first, so a single shell appears, placed at
		// socketprojectile's (1, 0, 2), and shell2 appears once.
		Run(0.1f, KeyCode.RightShift);
		Assert.Equal(new Vector3(1, 0, 2), GameObject.FindGameObjectsWithTag("shell").Single().transform.position);
		Assert.Equal(1, Count("shell2"));
		Run(0.02f);
		// Released for a frame, then pressed again: a new key-down, and a second shell.
		Run(0.02f, KeyCode.RightShift);
		Assert.Equal(2, Count("shell"));
	}

	[Fact]
	public void J2_touch_flight()
	{
		// Index order matters below: buttons[i] sits at viewport y 0.1*i, 48 pixels above the one
		// before.
		string[] names = { "upbutton", "downbutton", "rightbutton", "leftbutton", "jumpbutton", "shootbutton", "nosbutton" };
		GUITexture[] buttons = names.Select((name, i) => Button(name, 0, 0.1f * i)).ToArray();
		mov.mobile craft = Make<mov.mobile>("craft", "Player");
		Rigidbody body = craft.gameObject.AddComponent<Rigidbody>();
		craft.projectile = Prefab<Transform>("shell");
		craft.projectile2 = Prefab<Transform>("shell2");
		craft.socketprojectile = craft.socketprojectile2 = craft.transform;
		// Each Began touch lasts one frame; after left, right, up and down the expected velocities
		// are 5 and -5 on z, then 15 and -15 on x, ending at (-15, 0, -5).
		Run(0.02f, On(buttons[3], TouchPhase.Began));
		Assert.Equal(5, body.velocity.z);
		Run(0.02f, On(buttons[2], TouchPhase.Began));
		Assert.Equal(-5, body.velocity.z);
		Run(0.02f, On(buttons[0], TouchPhase.Began));
		Assert.Equal(15, body.velocity.x);
		Run(0.02f, On(buttons[1], TouchPhase.Began));
		Assert.Equal(new Vector3(-15, 0, -5), body.velocity);
		// No jump before ground contact; after it, one jump.
		Run(0.02f, On(buttons[4], TouchPhase.Began));
		Assert.Equal(0, body.velocity.y);
		// Sent directly, with no collision value, as the ground contact that allows the next jump
		// press.
		craft.SendMessage("OnCollisionStay");
		Run(0.02f, On(buttons[4], TouchPhase.Began));
		Assert.Equal(10, body.velocity.y);
		// Cleared so a second jump would show as 10 again; the expected 0 means one jump per
		// contact.
		body.velocity = Vector3.zero;
		Run(0.02f, On(buttons[4], TouchPhase.Began));
		Assert.Equal(0, body.velocity.y);
		// The shoot button fires both projectiles once a press; no other touch fires.
		Run(0.02f, On(buttons[5], TouchPhase.Began), On(buttons[6], TouchPhase.Began));
		Run(0.04f, On(buttons[5], TouchPhase.Stationary));
		Assert.Equal(1, Count("shell"));
		Assert.Equal(1, Count("shell2"));
		// Below y -5 the craft is put back at y 2, but only while touching.
		craft.transform.position = new Vector3(3, -6, 4);
		// A frame with no touch leaves y at -6; the reset to y 2 comes in the next frame, which
		// has a touch on nos.
		Run(0.02f);
		Assert.Equal(-6, craft.transform.position.y);
		Run(0.02f, On(buttons[6], TouchPhase.Stationary));
		Assert.Equal(new Vector3(3, 2, 4), craft.transform.position);
	}

	[Fact]
	public void J3_turn_buttons()
	{
		Rigidbody player = Body("Player");
		upturnbutton up = Make<upturnbutton>("up");
		downturnbutton down = Make<downturnbutton>("down");
		up.player = down.player = player.transform;
		// A click pushes by speed whatever the frame time.
		Run(0.02f);
		up.SendMessage("OnMouseDown");
		Run(0.02f);
		Assert.Equal(up.speed, player.velocity.y);
		// A 0.1 s frame, five times the usual, so a push scaled by deltaTime would not come out as
		// speed; both down clicks are then sent before the next step.
		Host.Step(0.1f);
		down.SendMessage("OnMouseDown");
		down.SendMessage("OnMouseDown");
		Host.Step(0.1f);
		Assert.Equal(-down.speed, player.velocity.y);
	}

	[Fact]
	public void J4_slider()
	{
		// Track at viewport (0.25, 0.5): its hit area is 210..410 by 240..260 pixels.
		GUITexture track = Button("slider", 0.25f, 0.5f);
		track.gameObject.AddComponent<touchstay>();
		slider2 slider = track.gameObject.AddComponent<slider2>();
		slider.knob = Make<Transform>("knob");
		slider.knob.position = new Vector3(0.3f, 0.5f, 0);
		Run(0.02f);
		// y 100 lies below the track, so HitTest fails and the knob keeps x 0.3.
		Run(0.5f, new Touch { phase = TouchPhase.Stationary, position = new Vector2(360, 100) });
		Assert.Equal(0.3f, slider.knob.position.x);
		// (360, 250) is inside, and touchstay sends viewport x 360/800 = 0.45; after 25 frames the
		// knob has gone from 0.3 to between 0.44 and 0.45.
		Run(0.5f, new Touch { phase = TouchPhase.Moved, position = new Vector2(360, 250) });
		Assert.InRange(slider.knob.position.x, 0.44f, 0.45f);
	}

	[Fact]
	public void J5_camera()
	{
		Transform target = Make<Transform>("craft");
		target.position = new Vector3(3, 4, 5);
		cameracontrolescript cam = Make<cameracontrolescript>("camera");
		LookAtTransform look = Make<LookAtTransform>("look");
		cam.Target = look.Target = target;
		Run(0.02f);
		// From the craft at (3, 4, 5) the camera sits at an offset of (0, 1.5, 10) and faces the
		// craft.
		Assert.Equal(new Vector3(3, 5.5f, 15), cam.transform.position);
		Near((target.position - cam.transform.position).normalized, cam.transform.forward);
		// The look object stays at the origin, so its forward is the target's position normalised.
		Near(target.position.normalized, look.transform.forward);
	}

	[Fact]
	public void J6_respawn()
	{
		GameObject player = Body("Player").gameObject;
		Camera main = Make<Camera>("Main Camera", "MainCamera");
		cameracontrolescript follow = main.gameObject.AddComponent<cameracontrolescript>();
		follow.Target = player.transform;
		propCollider prop = Make<propCollider>("prop");
		prop.Player = player;
		prop.playerspawn = Make<Transform>("spawn");
		prop.playerspawn.position = new Vector3(0, 0, 50);
		Run(0.02f);
		// Hit by the player's own collider; the player stays.
		Hit(prop, player.transform);
		Run(0.02f);
		Assert.False(player == null);
		// A body tagged "Player Hit" removes the player by the end of the next frame and leaves a
		// copy at the spawn point; the copy keeps the tag "Player", which the "Player Hit" bodies
		// do not match, so Single finds just the copy.
		Hit(prop, Body("Player Hit"));
		Run(0.02f);
		Assert.True(player == null);
		GameObject copy = GameObject.FindGameObjectsWithTag("Player").Single();
		Assert.Equal(new Vector3(0, 0, 50), copy.transform.position);
		// The camera's Target now is the copy's Transform.
		Assert.Same(copy.transform, follow.Target);
		Run(0.02f);
		// One frame later the camera is at spawn (0, 0, 50) plus the same (0, 1.5, 10) offset as
		// in J5.
		Assert.Equal(new Vector3(0, 1.5f, 60), main.transform.position);
		// A second hit takes the copy, and a new one follows.
		Hit(prop, Body("Player Hit"));
		Run(0.02f);
		Assert.True(copy == null);
		Assert.Same(GameObject.FindGameObjectsWithTag("Player").Single().transform, follow.Target);
	}

	[Fact]
	public void J7_fire_buttons()
	{
		// "Mis_launch" and "mis_launch" differ only in case; GameObject.Find here matches names
		// exactly. Hit areas start 48, 144 and 240 pixels up.
		GUITexture bul = Button("bul_launch", 0, 0.1f), misUpper = Button("Mis_launch", 0, 0.3f), mis = Button("mis_launch", 0, 0.5f);
		Make<FireBul1>("a").missile = Prefab<Rigidbody>("FireBul1");
		Make<downTurn>("b").missile = Prefab<Rigidbody>("downTurn");
		Make<FireMis>("c").missile = Prefab<Rigidbody>("FireMis");
		Make<fireButton>("d").missile = Prefab<Rigidbody>("fireButton");
		Run(0.02f, On(bul, TouchPhase.Began));
		// 25 more frames held Stationary on the same button add nothing.
		Run(0.5f, On(bul, TouchPhase.Stationary));
		// (700, 400) misses every button's 10..210 pixel span.
		Run(0.02f, new Touch { phase = TouchPhase.Began, position = new Vector2(700, 400) });
		// One touch on bul_launch makes one FireBul1 and one downTurn copy.
		Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { Count("FireBul1"), Count("downTurn"), Count("FireMis"), Count("fireButton") });
		// Both missile buttons in one frame add one FireMis and one fireButton copy.
		Run(0.02f, On(misUpper, TouchPhase.Began), On(mis, TouchPhase.Began));
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Count("FireBul1"), Count("downTurn"), Count("FireMis"), Count("fireButton") });
	}

	[Fact]
	public void J8_launchers()
	{
		misLaunch launcher = Make<misLaunch>("launcher");
		launcher.missile = Prefab<Rigidbody>("missile");
		// Fire1 held 5 frames is down only in the first: one missile.
		Run(0.1f, "Fire1");
		Assert.Equal(1, Count("missile"));
		missilebuttonlaunch button = Make<missilebuttonlaunch>("button");
		button.missile = launcher.missile;
		button.missilelaunch1 = new GameObject("left");
		button.missilelaunch1.transform.position = Vector3.left;
		button.missilelaunch2 = new GameObject("right");
		button.missilelaunch2.transform.position = Vector3.right;
		// Delivered without a Step; Instantiate enters copies in the scene at once, so they are
		// counted straight away.
		button.SendMessage("OnMouseDown");
		// Scene order: the launcher's missile at x 0, then the copies at the left and right launch
		// points.
		Assert.Equal(new[] { 0f, -1f, 1f }, GameObject.FindGameObjectsWithTag("missile").Select(m => m.transform.position.x));
	}

	[Fact]
	public void J9_missile_pod()
	{
		doublemissile pod = Make<doublemissile>("pod");
		pod.missileR = Prefab<Transform>("R");
		pod.missileL = Prefab<Transform>("L");
		pod.missileholeR = Make<Transform>("holeR");
		pod.missileholeR.position = Vector3.right;
		pod.missileholeL = Make<Transform>("holeL");
		pod.missileholeL.position = Vector3.left;
		Run(0.02f);
		// After one frame the pod is at missileholeR's place, (1, 0, 0).
		Assert.Equal(Vector3.right, pod.transform.position);
		Rigidbody player = Body("Player");
		Hit(pod, player);
		Hit(pod, Body("ammo"));
		// After the Player and ammo contacts there are two copies of each missile prefab.
		Assert.Equal(new[] { 2, 2 }, new[] { Count("R"), Count("L") });
		Assert.NotEqual(0, pod.Timer);
		Hit(pod, player, "OnTriggerExit");
		// The Player leaving the contact sets Timer back to 0.
		Assert.Equal(0, pod.Timer);
	}

	[Fact]
	public void J10_homing_missile()
	{
		misLaunch launcher = Launcher();
		// bosshealthl9.health is static and other tests change it, so it is set first.
		bosshealthl9.health = 2000;
		Rigidbody boss = Body("targets");
		boss.gameObject.AddComponent<bosshealthl9>();
		boss.transform.position = new Vector3(10, 0, 10);
		// A second target 30 units behind the launcher.
		Body("targets").transform.position = new Vector3(0, 0, -30);
		Run(0.02f, "Fire1");
		Homming missile = GameObject.FindGameObjectsWithTag("missile").Single().GetComponent<Homming>();
		// Ten frames, past the 0.1 s fuseDelay.
		Run(0.2f);
		Assert.True(missile.audio.isPlaying);
		Quaternion before = missile.transform.rotation;
		Run(0.02f);
		// One 0.02 s frame turns the missile by about 5 degrees, the value of turn, compared to
		// one decimal place; the speed then matches missilevelocity 10.
		Assert.Equal(5, Quaternion.Angle(before, missile.transform.rotation), 1);
		Assert.Equal(10, missile.rigidbody.velocity.magnitude, 3);
		Fly(boss);
		// A Player contact leaves the missile; the boss contact takes 10 from 2000 and the missile
		// is gone after that frame.
		Hit(missile, Body("Player"));
		Run(0.02f);
		Assert.False(missile == null);
		Hit(missile, boss);
		Run(0.02f);
		Assert.Equal(1990, bosshealthl9.health);
		Assert.True(missile == null);
	}

	[Fact]
	public void J10_a_missile_with_no_targets_never_steers_and_is_gone_after_2_5_s()
	{
		misLaunch launcher = Launcher();
		// Pointed up, with nothing tagged targets in the scene.
		launcher.transform.rotation = Quaternion.LookRotation(Vector3.up);
		Run(0.02f, "Fire1");
		Homming missile = GameObject.FindGameObjectsWithTag("missile").Single().GetComponent<Homming>();
		// 120 frames: the missile keeps the launcher's rotation and stays at the origin, so it
		// never moved; 10 frames later it has been destroyed, between 2.42 and 2.62 s of game
		// time.
		Run(2.4f);
		Assert.Equal(launcher.transform.rotation, missile.transform.rotation);
		Assert.Equal(Vector3.zero, missile.transform.position);
		Run(0.2f);
		Assert.True(missile == null);
	}

	[Fact]
	public void J11_cannon_shells()
	{
		Projectile_cannon shell = Make<Projectile_cannon>("shell"), spare = Make<Projectile_cannon>("spare");
		// One ParticleSystem serves as every effect here.
		shell.bulletdust = shell.blastPS = spare.bulletdust = Make<ParticleSystem>("dust");
		shell.transform.rotation = Quaternion.LookRotation(Vector3.right);
		pro_cannon turretShell = Make<pro_cannon>("turret shell");
		turretShell.gameObject.AddComponent<AudioSource>();
		turretShell.blastPS = shell.blastPS;
		turretShell.missilebody = new GameObject("body");
		// Facing -z, this rotation's local right axis is world -x, the direction in which the
		// turret shell is expected to travel.
		turretShell.transform.rotation = Quaternion.LookRotation(Vector3.back);
		tur_health turret = Body("targets").gameObject.AddComponent<tur_health>();
		turret.gameObject.AddComponent<AudioSource>();
		turret.turret = turret.rigidbody;
		turret.shield = turret.burstsmoke = shell.blastPS;
		PlaHeaNU player = Body("Player").gameObject.AddComponent<PlaHeaNU>();
		// 25 frames: 50 units along +x is 100 a second for shell, and 5 units along -x is 10 a
		// second for the turret shell.
		Run(0.5f);
		Near(new Vector3(50, 0, 0), shell.transform.position);
		Near(new Vector3(-5, 0, 0), turretShell.transform.position);
		// Each shell first meets the other side's target and leaves it at 100, then takes 5 from
		// its own.
		Hit(shell, player);
		Hit(turretShell, turret);
		Assert.Equal(new[] { 100f, 100f }, new[] { turret.Health, player.health });
		Hit(shell, turret);
		Hit(turretShell, player);
		Assert.Equal(new[] { 95f, 95f }, new[] { turret.Health, player.health });
		// In game time the shell goes between 1.46 and 1.52 s, the turret shell and its
		// missilebody between 2.46 and 2.52 s, and the never-hit spare between 2.98 and 3.04 s.
		GoneAfter(1, shell);
		GoneAfter(0.98f, turretShell, turretShell.missilebody);
		GoneAfter(0.5f, spare);
	}

	[Fact]
	public void J12_bullets_and_hazards()
	{
		bullets bullet = Make<bullets>("bullet");
		Rigidbody body = bullet.gameObject.AddComponent<Rigidbody>();
		body.velocity = new Vector3(1, 2, 3);
		enemyhealth target = Enemy("bullets");
		Run(0.02f);
		// Only z is replaced, by 500; x and y keep their values.
		Assert.Equal(new Vector3(1, 2, 500), body.velocity);
		// A targets body first, then the enemy tagged "bullets"; after the frame the bullet is
		// gone.
		Hit(bullet, Body("targets"));
		Hit(bullet, target);
		Run(0.02f);
		Assert.True(bullet == null);
		Hit(Make<adamage>("hazard"), target);
		// The hazard's contact leaves the enemy at health 70.
		Assert.Equal(70, target.Health);
		mis_radius radius = Make<mis_radius>("radius");
		// Exit by a targets body keeps the radius; exit by a missile destroys it at the end of the
		// frame.
		Hit(radius, Body("targets"), "OnTriggerExit");
		Run(0.02f);
		Assert.False(radius == null);
		Hit(radius, Body("missile"), "OnTriggerExit");
		Run(0.02f);
		Assert.True(radius == null);
		// Static, so it is set before the two building contacts, which take 200 in all.
		playerhealthlev2.health = 1000;
		Rigidbody player = Body("Player");
		player.gameObject.AddComponent<playerhealthlev2>();
		buildDamage building = Make<buildDamage>("building");
		Hit(building, player);
		Hit(building, player);
		Assert.Equal(800, playerhealthlev2.health);
	}

	[Fact]
	public void J13_enemy_AI()
	{
		playerhealthlev2.health = 1000;
		Rigidbody player = Body("Player");
		player.gameObject.AddComponent<playerhealthlev2>().healthGUI = Button("bar", 0, 0);
		AIscript enemy = Make<AIscript>("enemy");
		enemy.gameObject.AddComponent<AudioSource>();
		enemy.controller = enemy.gameObject.AddComponent<CharacterController>();
		enemy.blastparticle = Make<ParticleSystem>("blast");
		enemy.Target = player.transform;
		// Beyond LoockAtDistance it neither turns nor moves; outside ChaseRange it turns and stays put.
		player.transform.position = new Vector3(30, 0, 0);
		// 25 frames with the player 30 away: no turn at all.
		Run(0.5f);
		Assert.Equal(Quaternion.identity, enemy.transform.rotation);
		player.transform.position = new Vector3(20, 0, 0);
		// At 20 it turns to face +x but does not move.
		Run(1f);
		Assert.Equal(Vector3.zero, enemy.transform.position);
		Assert.True(enemy.transform.forward.x > 0.9f);
		// Within ChaseRange it closes in, until AttackRange.
		player.transform.position = new Vector3(12, 0, 0);
		Run(0.5f);
		// At 12 it chases: 25 frames bring it 2 to 2.6 units closer.
		Assert.InRange(enemy.transform.position.x, 2, 2.6f);
		Vector3 stop = enemy.transform.position;
		player.transform.position = stop + new Vector3(5, 0, 0);
		// With the player 5 ahead it holds its place.
		Run(0.5f);
		Assert.Equal(stop, enemy.transform.position);
		// Contact with the player plays the sound and blast, takes 10 from the static health, and
		// the enemy is gone 0.46 to 0.52 s later.
		Hit(enemy, player);
		Assert.True(enemy.audio.isPlaying && enemy.blastparticle.isPlaying);
		Assert.Equal(990, playerhealthlev2.health);
		GoneAfter(0.5f, enemy);
	}

	[Fact]
	public void J14_turret()
	{
		TurretScript turret = Make<TurretScript>("turret");
		turret.TurretBall = Make<Transform>("ball");
		turret.TurretBall.position = new Vector3(10, 0, 0);
		turret.TurretBall.rotation = Quaternion.LookRotation(Vector3.right);
		turret.MyTarget = Make<Transform>("craft");
		turret.MyTarget.position = new Vector3(10, 0, 10);
		// A bare Transform prefab: its copies have no scripts, so shells stay in the scene and
		// Count only grows.
		turret.MyProjectile = Prefab<Transform>("shell");
		turret.muzzlePositions = new[] { Make<Transform>("muzzle1"), Make<Transform>("muzzle2") };
		turret.muzzlePositions[1].position = Vector3.up;
		Run(0.02f);
		// The first frame fires one shell from each muzzle, at y 0 and 1.
		Assert.Equal(new[] { 0f, 1f }, GameObject.FindGameObjectsWithTag("shell").Select(shell => shell.transform.position.y));
		Quaternion aim = turret.TurretBall.rotation;
		Run(0.2f);
		// Ten frames later the ball has not turned yet.
		Assert.Equal(aim, turret.TurretBall.rotation);
		Run(0.88f);
		// At 1.10 s of game time a second pair has been fired.
		Assert.Equal(4, Count("shell"));
		Run(1f);
		Assert.Equal(6, Count("shell"));
		// At 2.10 s a third pair, and the ball now faces the target along +z within 1 degree.
		Assert.True(Quaternion.Angle(turret.TurretBall.rotation, Quaternion.LookRotation(Vector3.forward)) < 1);
		Rigidbody player = Body("Player");
		Hit(turret, player, "OnTriggerExit");
		turret.TurretBall.rotation = aim;
		// After the player leaves, 2 s pass with no new shells and no turning.
		Run(2f);
		Assert.Equal(6, Count("shell"));
		Assert.Equal(aim, turret.TurretBall.rotation);
		Hit(turret, player);
		// Back in contact: no pair within 0.46 s, the next pair by 0.52 s.
		Run(0.46f);
		Assert.Equal(6, Count("shell"));
		Run(0.06f);
		Assert.Equal(8, Count("shell"));
	}

	[Fact]
	public void J15_spawner()
	{
		b_en_respawn spawner = Make<b_en_respawn>("spawner");
		spawner.enemy = Prefab<Transform>("enemy");
		// The first enemy appears between 0.96 and 1.06 s, the second between 15.86 and 16.16 s.
		spawner.Timer = 1;
		Run(0.96f);
		Assert.Equal(0, Count("enemy"));
		Run(0.1f);
		Assert.Equal(1, Count("enemy"));
		Run(14.8f);
		Assert.Equal(1, Count("enemy"));
		Run(0.3f);
		Assert.Equal(2, Count("enemy"));
	}

	[Fact]
	public void J16_enemy_health()
	{
		// Static counters are set, as earlier tests may have changed them.
		asteroidscore.asteroid = 5;
		score.currentscore = 0;
		GameMaster.currentscore = 0;
		misLaunch launcher = Launcher();
		enemyhealth enemy = Enemy("targets");
		enemy.Health = 20;
		enemy.transform.position = new Vector3(0, 0, 5);
		// Two missile hits of 10 each: health 20, 10, then 0; the loop ends when its counter
		// reaches -10.
		for (float health = 10; health >= 0; health -= 10)
		{
			Run(0.02f, "Fire1");
			Homming missile = Fly(enemy);
			Hit(missile, enemy);
			Run(0.02f);
			Assert.True(missile == null);
			Assert.Equal(health, enemy.Health);
		}
		GoneAfter(0.5f, enemy);
		// Once for each death, not once a frame until it is gone.
		Assert.Equal(4, asteroidscore.asteroid);
		Assert.Equal(10, score.currentscore);
		tur_health turret = Body("targets").gameObject.AddComponent<tur_health>();
		turret.gameObject.AddComponent<AudioSource>();
		turret.turret = turret.rigidbody;
		turret.shield = turret.burstsmoke = Make<ParticleSystem>("smoke");
		// The f suffix matters: SendMessage here checks the argument's type and logs an error,
		// without calling, when a boxed int meets a float parameter. The two messages together
		// destroy the turret about a second later and add 10 to GameMaster.currentscore.
		turret.SendMessage("ApplyDamage", 60f);
		turret.SendMessage("ApplyTurretDamage", 40f);
		Run(0.02f);
		GoneAfter(1, turret);
		Assert.Equal(10, GameMaster.currentscore);
		PlaHeaNU other = Make<PlaHeaNU>("other");
		other.SendMessage("ApplyTurretDamage", 5f);
		// PlaHeaNU keeps health per instance, starting at 100 as in J11.
		Assert.Equal(95, other.health);
		bosshealthl9.health = 2000;
		Make<bosshealthl9>("boss").SendMessage("ApplyTurretDamage", 5f);
		Make<bosshealthl9>("boss").SendMessage("ApplyDamage", 10f);
		// The two boss components share the static health: 2000 - 5 - 10 = 1985.
		Assert.Equal(1985, bosshealthl9.health);
	}

	[Fact]
	public void J17_player_health()
	{
		score.currentscore = 50; clockscript.starttime = 3; playerhealthball.health = 1000;
		playerhealthball ball = Body("Player").gameObject.AddComponent<playerhealthball>();
		ball.healthGUI = Button("bar", 0, 0);
		ball.blast = ball.shield = Make<ParticleSystem>("blast");
		Run(0.02f);
		// The two checks fit a right edge of 10 + 200 * health / 1000: 210 at 1000.
		Assert.Equal(210, ball.healthGUI.pixelInset.xMax);
		// Sent through the Rigidbody, which forwards to the same GameObject: 250 + 250 take health
		// to 500 and the edge to 110.
		ball.rigidbody.SendMessage("ApplyTurretDamage", 250f);
		ball.SendMessage("ApplyDamage", 250f);
		Run(0.02f);
		Assert.Equal(110, ball.healthGUI.pixelInset.xMax);
		// Death loads "level select" at the end of the next frame and zeroes the static score and
		// clock start.
		ball.SendMessage("ApplyDamageFour", 500f);
		Run(0.02f);
		Assert.Equal("level select", Application.loadedLevelName);
		Assert.Equal(new[] { 0f, 0f }, new[] { score.currentscore, clockscript.starttime });

		// Host.Reset clears the scene between cases; the statics are set again by hand.
		Host.Reset();
		score.currentscore = 50; clockscript.starttime = 3; playerhealthlev2.health = 1000;
		Body("Player").gameObject.AddComponent<playerhealthlev2>().healthGUI = Button("bar", 0, 0);
		Run(0.02f);
		// Found by name, since Body uses the tag as the name.
		GameObject.Find("Player").SendMessage("ApplyDamage", 1000f);
		Run(0.02f);
		Assert.Equal("level 2", Application.loadedLevelName);
		// This script's static health is back at 1000 once "level 2" loads.
		Assert.Equal(new[] { 0f, 0f, 1000f }, new[] { score.currentscore, clockscript.starttime, playerhealthlev2.health });

		Host.Reset();
		score.currentscore = 50; clockscript.starttime = 3; playerhealthL7.health = 1000;
		playerhealthL7 seven = Body("Player").gameObject.AddComponent<playerhealthL7>();
		seven.healthGUI = Button("bar", 0, 0);
		seven.blast = seven.burst = Make<ParticleSystem>("blast");
		Run(0.02f);
		seven.SendMessage("ApplyTurretDamage", 1000f);
		Run(0.02f);
		Assert.Equal(new[] { 0f, 0f }, new[] { score.currentscore, clockscript.starttime });
		// The statics are zero at once, but the level loads only about 2 s after the fatal frame.
		Run(1.96f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.06f);
		Assert.Equal("level select", Application.loadedLevelName);

		Host.Reset();
		bosshealthl9.health = 5; playerhealthl9.health = 1000;
		playerhealthl9 nine = Body("Player").gameObject.AddComponent<playerhealthl9>();
		nine.healthGUI = Button("bar", 0, 0);
		nine.blast = Make<ParticleSystem>("blast");
		Run(0.02f);
		nine.SendMessage("ApplyDamage", 1000f);
		Run(1.98f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.06f);
		Assert.Equal("level 9", Application.loadedLevelName);
		// Both statics are restored when "level 9" loads, the boss's from 5 back to 2000.
		Assert.Equal(new[] { 2000f, 1000f }, new[] { bosshealthl9.health, playerhealthl9.health });
	}

	[Fact]
	public void J18_score_and_win()
	{
		// The four score scripts share field names but no type, so their fields are set by
		// reflection; stopsTime says whether reaching the goal sets Time.timeScale to 0.
		foreach (var (type, goal, stopsTime) in new[] { (typeof(score), 10000f, true), (typeof(scoreasteroidlevel), 30000f, true), (typeof(scorelevel8), 10000f, true), (typeof(scorebosslev4), 2000f, false) })
		{
			Host.Reset();
			GUIText text = Make<GUIText>("score");
			Component board = text.gameObject.AddComponent(type);
			// At x 1 both hit areas lie past the right edge of the screen.
			GUITexture congratulation = Button("cong", 1, 0.5f), next = Button("next", 1, 0.3f);
			type.GetField("congtext").SetValue(board, congratulation);
			type.GetField("nexttext").SetValue(board, next);
			FieldInfo points = type.GetField("currentscore");
			points.SetValue(null, goal - 10);
			Run(0.02f);
			// Ten short of the goal the text shows the score and the congratulation stays at x 1.
			Assert.Equal((type, "S C O R E -" + (goal - 10), 1f), (type, text.text, congratulation.transform.position.x));
			points.SetValue(null, goal);
			Run(0.02f);
			// At the goal the two textures move to x 0.2 and 0.4.
			Assert.Equal((type, 0.2f, 0.4f, stopsTime ? 0f : 1f), (type, congratulation.transform.position.x, next.transform.position.x, Time.timeScale));
		}
		// The loop's last case leaves timeScale 1, so the GameMaster frame runs normally.
		GameMaster master = Make<GameMaster>("master");
		master.scoreText = master.gameObject.AddComponent<GUIText>();
		GameMaster.currentscore = 30;
		Run(0.02f);
		Assert.Equal("score - 30", master.scoreText.text);
	}

	[Fact]
	public void J19_pickups()
	{
		score.currentscore = 0;
		coin pickup = Make<coin>("coin");
		pickup.gameObject.AddComponent<AudioSource>();
		checkpoint check = Make<checkpoint>("checkpoint");
		check.gameObject.AddComponent<AudioSource>();
		check.checkparticle = Make<ParticleSystem>("check");
		check.particlestart = Make<ParticleSystem>("start");
		Run(0.02f);
		// particlestart plays from the first frame.
		Assert.True(check.particlestart.isPlaying);
		Hit(pickup, Body("targets"));
		Hit(check, Body("targets"));
		// Contacts by a targets body change nothing.
		Assert.False(pickup.audio.isPlaying || check.audio.isPlaying || check.checkparticle.isPlaying);
		Rigidbody player = Body("Player");
		Hit(pickup, player);
		Hit(check, player);
		// A Player contact adds 10 to the score and plays both sounds and the checkpoint
		// particles; both objects go 0.96 to 1.02 s later.
		Assert.Equal(10, score.currentscore);
		Assert.True(pickup.audio.isPlaying && check.audio.isPlaying && check.checkparticle.isPlaying);
		GoneAfter(1, pickup, check);
	}

	[Fact]
	public void J20_countdown()
	{
		Countdown countdown = Make<Countdown>("countdown");
		countdown.guiCountdown = countdown.gameObject.AddComponent<GUIText>();
		Run(0.06f);
		Assert.Equal("5997", countdown.guiCountdown.text);
		// A single one-second Step lowers the shown number by one.
		Host.Step(1);
		Assert.Equal("5996", countdown.guiCountdown.text);
	}

	[Fact]
	public void J21_next_level()
	{
		score.currentscore = 100;
		scorebosslev4.currentscore = 7;
		// Each entry: button type, the prefs key it sets to 1, the amount it adds to finalscore.hw
		// from 1000, and the timeScale it leaves.
		var buttons = new (Type, string, float, float)[] {
			(typeof(nextlevel), "level2", 100, 1), (typeof(nextlevel2), "level3", 100, 0), (typeof(nextlevel3), "level4", 100, 0),
			(typeof(nextlevel4), "level5", 7, 1), (typeof(nexttext5), "level6", 100, 1), (typeof(nextlevel6), "level7", 100, 0),
			(typeof(nextlevel7), "level8", 100, 0), (typeof(nextlevel8), "level9", 100, 0), (typeof(nextlevel9), "level10", 0, 0) };
		foreach (var (type, level, adds, timeScale) in buttons)
		{
			// Deleting the file, which File.Delete allows when it is missing, makes the next
			// Host.Reset start from empty prefs.
			File.Delete(Host.prefsFile);
			Host.Reset();
			finalscore.hw = 1000;
			GameObject button = new GameObject("next");
			button.AddComponent<AudioSource>();
			button.AddComponent(type);
			button.SendMessage("OnMouseDown");
			Run(0.02f);
			// Read before the reset, which would set timeScale back to 1 and clear the level name.
			var seen = (type, Time.timeScale, Application.loadedLevelName, finalscore.hw);
			// Reset rereads prefs from the file, so GetInt(level) returns 1 only if the button
			// called PlayerPrefs.Save.
			Host.Reset();
			Assert.Equal((type, timeScale, "level select", 1000 + adds, 1), (seen.type, seen.timeScale, seen.loadedLevelName, seen.hw, PlayerPrefs.GetInt(level, 0)));
		}
	}

	[Fact]
	public void J22_retry()
	{
		Type[] buttons = { typeof(retrylevel1), typeof(retrylevel2), typeof(retrylevel3), typeof(retrylevel4),
			typeof(retrylevel5), typeof(retrylevel6), typeof(retrylevel7), typeof(retrylevel8) };
		for (int i = 0; i < buttons.Length; i++)
		{
			Host.Reset();
			// Started at 0.5 so that the expected 1 shows the button reset it.
			Time.timeScale = 0.5f;
			GameObject button = new GameObject("retry");
			button.AddComponent<AudioSource>();
			button.AddComponent(buttons[i]).SendMessage("OnMouseDown");
			Run(0.02f);
			Assert.Equal((buttons[i], "level " + (i + 1), 1f), (buttons[i], Application.loadedLevelName, Time.timeScale));
		}
		Host.Reset();
		Time.timeScale = 0;
		retry again = Make<retry>("retry");
		again.gameObject.AddComponent<AudioSource>();
		again.SendMessage("OnMouseDown");
		// retry sets timeScale 1 on the click itself and loads "level 9" between 0.96 and 1.02 s
		// later.
		Assert.Equal(1, Time.timeScale);
		Run(0.96f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.06f);
		Assert.Equal("level 9", Application.loadedLevelName);
	}

	[Fact]
	public void J23_menus()
	{
		menubutton menu = Make<menubutton>("menu");
		menu.gameObject.AddComponent<AudioSource>();
		menu.SendMessage("OnMouseDown");
		Run(0.02f);
		Assert.True(menu.audio.isPlaying);
		Assert.Equal("level select", Application.loadedLevelName);

		menuButton hover = Make<menuButton>("hover");
		Renderer look = hover.gameObject.AddComponent<Renderer>();
		hover.SendMessage("OnMouseEnter");
		// Green on enter, blue on exit; a click loads "new style" unless isQuit is set, when
		// Application.Quit sets Host.quit at once.
		Assert.Equal(Color.green, look.material.color);
		hover.SendMessage("OnMouseExit");
		Assert.Equal(Color.blue, look.material.color);
		hover.SendMessage("OnMouseDown");
		Run(0.02f);
		Assert.Equal("new style", Application.loadedLevelName);
		Assert.False(Host.quit);
		hover.isQuit = true;
		hover.SendMessage("OnMouseDown");
		Assert.True(Host.quit);

		Host.Reset();
		PlayerPrefs.SetInt("level9", 1);
		Make<menulevel9>("menu9").SendMessage("OnMouseDown");
		Run(0.02f);
		// The default of 1 would show if the key were missing; 0 means menulevel9 stored 0.
		Assert.Equal(0, PlayerPrefs.GetInt("level9", 1));
		Assert.Equal("level select", Application.loadedLevelName);

		Host.Reset();
		quitbutton quit = Make<quitbutton>("quit");
		quit.gameObject.AddComponent<GUITexture>();
		quit.text = new Texture2D();
		quit.SendMessage("OnMouseDown");
		// The click swaps in quit.text and quits.
		Assert.Same(quit.text, quit.guiTexture.texture);
		Assert.True(Host.quit);

		pausebuttonlev1 pause = Make<pausebuttonlev1>("pause");
		pause.gameObject.AddComponent<AudioSource>();
		pause.retry = Button("retry", 1, 0.6f).gameObject;
		pause.menu = Button("menu", 1, 0.4f).gameObject;
		pause.cross = Button("cross", 1, 0.2f).gameObject;
		pause.SendMessage("OnMouseDown");
		// The click pauses with timeScale 0 and moves the three buttons to x 0.5, keeping their
		// heights.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f }, new[] { pause.retry, pause.menu, pause.cross }.Select(b => b.transform.position.x));
		Assert.Equal(0.4f, pause.menu.transform.position.y);
	}

	[Fact]
	public void J24_music()
	{
		AudioSource mute = Make<musicOF>("mute").gameObject.AddComponent<AudioSource>();
		AudioSource level8 = Make<musiclev8>("level8").gameObject.AddComponent<AudioSource>();
		AudioSource menu = Make<musicmainmenu>("menu").gameObject.AddComponent<AudioSource>();
		AudioSource menu1 = Make<musicmainmenu1>("menu1").gameObject.AddComponent<AudioSource>();
		Make<musiclevel1>("level1");
		Make<savelevel2>("save2");
		Run(0.02f);
		Assert.True(level8.isPlaying && menu.isPlaying && menu1.isPlaying);
		// One of these scripts sets timeScale to 0 at start; the second frame then has deltaTime
		// 0, but Update still runs.
		Assert.Equal(0, Time.timeScale);
		level8.isPlaying = menu.isPlaying = menu1.isPlaying = false;
		Run(0.02f);
		// Only musicmainmenu starts its sound again in a later frame.
		Assert.Equal(new[] { false, true, false }, new[] { level8.isPlaying, menu.isPlaying, menu1.isPlaying });
		mute.SendMessage("OnMouseDown");
		// A click on the mute object sets the volume of its AudioSource to 0.
		Assert.Equal(0, mute.volume);
	}
}
