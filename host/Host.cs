/*
 * Drives the engine from typed text commands. The constructor seeds the engine and points it at
 * the scene builder and the data folder, Start loads the title scene, and Run passes each input
 * line to Do until input ends or the engine quits. Each command sets input state and runs a fixed
 * number of frames.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

// Plays Unity's part: loads the title, then runs frames at 60 a second of game time for each typed command.
public class Host {
	public Host(string dataPath, int seed) {
		Engine.Reset(seed);
		Engine.builder = Scenes.Build;
		Application.dataPath = dataPath;
	}

	public void Start() {
		Engine.Load("title");
	}

	public void Run(TextReader input) {
		string line;
		while(!Engine.quit && (line = input.ReadLine()) != null) {
			Do(line);
		}
	}

	// Runs one command; false when it is not known.
	public bool Do(string line) {
		// Splits on spaces and drops empty pieces, so extra spaces do no harm. An empty line runs
		// no frames and still counts as known.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(w.Length == 0) {
			return true;
		}
		switch(w[0]) {
		case "ok": Hold("OK"); break;
		case "cancel": Hold("Cancel"); break;
		case "space": Hold("Space"); break;
		case "groupleft": Hold("GroupLeft"); break;
		case "groupright": Hold("GroupRight"); break;
		case "up": Axis("Vertical", 1); break;
		case "down": Axis("Vertical", -1); break;
		case "left": Axis("Horizontal", -1); break;
		case "right": Axis("Horizontal", 1); break;
		case "click": Click(0, w); break;
		case "rclick": Click(1, w); break;
		// move and click expect two numbers after the command. Numbers are parsed in the invariant
		// culture, so 0.5 reads the same in every locale.
		case "move": Engine.MoveMouse(Number(w[1]), Number(w[2])); Frames(1); break;
		// Seconds become frames at 60 per second, rounded: wait 0.5 runs 30 frames and wait 2 runs
		// 120.
		case "wait": Frames((int)Math.Round(Number(w[1]) * 60)); break;
		case "esc": Engine.PressEscape(); Frames(1); break;
		case "show": Show(); break;
		default:
			Engine.Print("commands: ok cancel space groupleft groupright up down left right click X Y rclick X Y move X Y wait S show esc");
			return false;
		}
		return true;
	}

	private static float Number(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	private static void Frames(int n) {
		// Stops early once the engine quits.
		for(int i = 0; i < n && !Engine.quit; i++) {
			Engine.Frame();
		}
	}

	/// <summary>
	/// The press lasts one frame and the release takes another, so each button, axis or click
	/// command moves the game on by two frames.
	/// </summary>
	private static void Hold(string button) {
		Engine.SetButton(button, true);
		Frames(1);
		Engine.SetButton(button, false);
		Frames(1);
	}

	private static void Axis(string axis, float value) {
		Engine.SetAxis(axis, value);
		Frames(1);
		Engine.SetAxis(axis, 0);
		Frames(1);
	}

	private static void Click(int button, string[] w) {
		Engine.MoveMouse(Number(w[1]), Number(w[2]));
		Engine.PressMouse(button);
		Frames(1);
		Engine.ReleaseMouse(button);
		Frames(1);
	}

	// Each active object whose renderer is on, by path, with its sprite.
	private static void Show() {
		foreach(GameObject go in Engine.AllObjects()) {
			Renderer r = go.GetComponent<Renderer>();
			if(go.activeInHierarchy && r != null && r.enabled) {
				SpriteRenderer sr = r as SpriteRenderer;
				Engine.Print("  " + Engine.PathOf(go) + (sr != null && sr.sprite != null ? ": " + sr.sprite.name : ""));
			}
		}
	}

	public static void Main(string[] args) {
		// The seed comes from the tick count, so runs differ unless a Host is made with a fixed
		// seed.
		Host host = new Host(Path.Combine(Directory.GetCurrentDirectory(), "Data"), Environment.TickCount);
		host.Start();
		host.Run(Console.In);
	}
}
