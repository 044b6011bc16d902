using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for one small level: makes its objects with the real scripts on them, as a scene would,
/// holds the up arrow and presses Right Shift as a player would, reports the contacts that physics would, steps
/// frames and prints each second what came of it. The craft's thrust may be given as the first argument.
/// </summary>
class Program
{
	static HashSet<GameObject> touched = new HashSet<GameObject>();

	static T Add<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }

	static GameObject Make(string name, string tag, Vector3 position)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.position = position;
		return g;
	}

	/// <summary>What physics would report: each object with that tag that comes within reach of other, once.</summary>
	static void Contacts(string tag, GameObject other, float reach)
	{
		foreach (GameObject g in GameObject.FindGameObjectsWithTag(tag))
			if (other != null && Vector3.Distance(g.transform.position, other.transform.position) < reach && touched.Add(g))
				g.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	static void Main(string[] args)
	{
		// The player's craft, its health bar and its shell.
		GameObject craft = Make("craft", "Player", Vector3.zero);
		Add<Rigidbody>(craft);
		Add<Collider>(craft);
		movementPC flight = Add<movementPC>(craft);
		flight.thrust = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 5;
		playerhealthball health = Add<playerhealthball>(craft);
		health.blast = health.shield = Add<ParticleSystem>(craft);
		health.healthGUI = Add<GUITexture>(Make("health bar", "Untagged", new Vector3(0.05f, 0.9f, 0)));
		health.healthGUI.pixelInset = new Rect(0, 0, 200, 16);
		GameObject shell = Host.Prefab(Make("shell", "shell", Vector3.zero));
		Projectile_cannon cannon = Add<Projectile_cannon>(shell);
		cannon.bulletdust = cannon.blastPS = Add<ParticleSystem>(shell);
		flight.projectile = flight.projectile2 = shell.transform;
		flight.socketprojectile = flight.socketprojectile2 = craft.transform;

		// A turret ahead, firing its shells back along the craft's path from two muzzles.
		GameObject turret = Make("turret", "targets", new Vector3(0, 0, 40));
		Add<Collider>(turret);
		Add<AudioSource>(turret);
		TurretScript aim = Add<TurretScript>(turret);
		tur_health armour = Add<tur_health>(turret);
		armour.turret = Add<Rigidbody>(turret);
		armour.shield = armour.burstsmoke = Add<ParticleSystem>(turret);
		aim.TurretBall = turret.transform;
		aim.MyTarget = craft.transform;
		aim.muzzlePositions = new Transform[2];
		for (int i = 0; i < 2; i++)
			aim.muzzlePositions[i] = Make("muzzle", "Untagged", new Vector3(i - 0.5f, 0, 39)).transform;
		foreach (Transform muzzle in aim.muzzlePositions) muzzle.rotation = Quaternion.LookRotation(Vector3.right);
		GameObject turretShell = Host.Prefab(Make("turret shell", "turret shell", Vector3.zero));
		Add<AudioSource>(turretShell);
		pro_cannon bolt = Add<pro_cannon>(turretShell);
		bolt.blastPS = Add<ParticleSystem>(turretShell);
		bolt.missilebody = turretShell;
		aim.MyProjectile = turretShell.transform;

		// A coin on the way, the score text, and the main camera following the craft.
		GameObject coinObject = Make("coin", "Untagged", new Vector3(0, 0, 10));
		Add<AudioSource>(coinObject);
		Add<coin>(coinObject);
		GUIText scoreText = Add<GUIText>(Make("score", "Untagged", new Vector3(0.8f, 0.9f, 0)));
		score board = Add<score>(scoreText.gameObject);
		board.congtext = Add<GUITexture>(Make("congratulations", "Untagged", new Vector3(1.5f, 0.5f, 0)));
		board.nexttext = Add<GUITexture>(Make("next", "Untagged", new Vector3(1.5f, 0.3f, 0)));
		GameObject main = Make("Main Camera", "MainCamera", Vector3.zero);
		Add<Camera>(main);
		Add<cameracontrolescript>(main).Target = craft.transform;

		Console.WriteLine("thrust " + flight.thrust + ": up arrow held for 2 s, Right Shift pressed every 0.25 s from 1 s");
		for (int frame = 1; frame <= 300; frame++)
		{
			List<object> input = new List<object>();
			if (frame <= 100) input.Add(KeyCode.UpArrow);
			if (frame >= 50 && frame % 12 == 0) input.Add(KeyCode.RightShift);
			Host.Step(0.02f, input.ToArray());
			if (coinObject != null && Vector3.Distance(coinObject.transform.position, craft.transform.position) < 1.5f && touched.Add(coinObject))
				coinObject.SendMessage("OnTriggerEnter", craft.GetComponent<Collider>());
			Contacts("turret shell", craft, 1.5f);
			Contacts("shell", turret, 1.5f);
			if (frame % 50 == 0)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} s: craft at {1}, \"{2}\", player health {3}, turret {4}, level {5}",
					frame / 50, craft.transform.position, scoreText.text, playerhealthball.health,
					turret == null ? "gone" : "health " + armour.Health, Application.loadedLevelName == "" ? "not changed" : "\"" + Application.loadedLevelName + "\""));
		}
	}
}
