using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Every test drives the engine's one set of statics, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A run of the game through host's scenes, in a data folder of its own, with what it printed.
public class Play : IDisposable {
	public readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	public readonly List<string> lines = new List<string>();
	public readonly Host host;

	public Play(int seed = 1) {
		Directory.CreateDirectory(folder);
		host = new Host(Path.Combine(folder, "Data"), seed);
		Engine.output = lines.Add;
		Resources.folder = Path.Combine(AppContext.BaseDirectory, "Resources");
	}

	public string SavePath {
		get { return Path.Combine(folder, "Data", "Save", "save.dog"); }
	}

	// Runs the commands, one a line, and gives what they printed.
	public List<string> Do(string commands) {
		int from = lines.Count;
		foreach(string c in commands.Split('\n')) {
			Assert.True(host.Do(c), "unknown command " + c);
		}
		Assert.Empty(Engine.errors);
		return lines.GetRange(from, lines.Count - from);
	}

	// A run past the opening that starts stage `stage` from stage select, as a player would; set changes the
	// game's data once the stage is chosen. The seed decides who gets the balloons.
	public static Play Game(int stage, Action<CommonData> set = null, int seed = 1) {
		Play p = new Play(seed);
		p.WriteSave(s => s.opening = 1);
		p.host.Start();
		p.Do("wait 4\nok\nwait 3\nok\nwait 2" + (stage >= 5 ? "\nright" : "") + string.Concat(System.Linq.Enumerable.Repeat("\ndown", stage % 5)) + "\nok");
		if(set != null) {
			set(p.Find<CommonData>("GameData"));
		}
		for(int i = 0; i < 100 && !p.lines.Contains("scene game"); i++) {
			p.Do("wait 0.1");
		}
		Assert.Equal(stage, p.Find<CommonData>("GameData").stage);
		return p;
	}

	// Writes save.dog as the game would, with what the test sets in it.
	public void WriteSave(Action<DataSaveBeltus> set) {
		DataSaveBeltus save = new DataSaveBeltus();
		save.version = "0200";
		set(save);
		Directory.CreateDirectory(Path.GetDirectoryName(SavePath));
		new FileOperator().saveFile(SavePath, save.getData(), PASS, 100);
	}

	public static readonly string PASS = (string)typeof(CommonData).GetField("PASS", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

	public static CommonData Common {
		get { return GameObject.Find("GameData").GetComponent<CommonData>(); }
	}

	// What a row of digit sprites shows, its first child the rightmost digit (leftFirst: the leftmost);
	// image 10 is the comma (or the clock's colon: ten), 11 the hyphen.
	public static string Number(Transform t, bool leftFirst = false, string ten = ",") {
		string s = "";
		for(int i = 0; i < t.childCount; i++) {
			GameObject g = t.GetChild(i).gameObject;
			if(g.activeInHierarchy && g.GetComponent<Renderer>().enabled) {
				string n = g.GetComponent<SpriteRenderer>().sprite.name;
				n = n.Substring(n.IndexOf('[') + 1).TrimEnd(']');
				n = n == "10" ? ten : n == "11" ? "-" : n;
				s = leftFirst ? s + n : n + s;
			}
		}
		return s;
	}

	public T Find<T>(string path) where T : class {
		GameObject go = GameObject.Find(path);
		return go == null ? null : go.GetComponent<T>();
	}

	public void Dispose() {
		Engine.output = Console.WriteLine;
		Directory.Delete(folder, true);
	}
}
