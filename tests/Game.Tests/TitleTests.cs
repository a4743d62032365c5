/*
 * Tests the game's start through Play, which runs Host in a temporary data folder and keeps every
 * printed line. They cover the first start, which writes the save and goes to the opening, and the
 * trip to the menu when the save marks the opening as seen. They also check the error message that
 * each bad data file gives, escape and the mouse cursor, and KeyMenuMain's press and repeat
 * timing, driven by hand without a scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The start: the title scene, the data and the save.
public class TitleTests {
	[Fact]
	public void FirstStartWritesTheSaveAndGoesToTheOpening() {
		using(Play p = new Play()) {
			p.host.Start();
			p.Do("ok\nwait 4");
			Assert.True(File.Exists(p.SavePath));
			List<string> lines = p.Do("show");
			Assert.Contains("  TitleMain: TitleMain", lines);
			// After four seconds the title's main picture shows and its logo has gone.
			Assert.DoesNotContain("  TitleLogo: TitleLogo", lines);
			lines = p.Do("ok\nwait 1.5");
			Assert.Contains("sound TitleManager: TitleManager.sound", lines);
			Assert.Contains("scene opening", lines);
		}
	}

	[Fact]
	public void OpeningSeenGoesToTheMenu() {
		using(Play p = new Play()) {
			p.WriteSave(s => s.opening = 1);
			p.host.Start();
			// A mouse click moves the title on just as OK does.
			Assert.Contains("scene menu", p.Do("wait 4\nclick 100 100\nwait 1.5"));
		}
	}

	[Fact]
	public void DamagedSaveShowsItsErrorAndTheTitleGoesOn() {
		using(Play p = new Play()) {
			Directory.CreateDirectory(Path.GetDirectoryName(p.SavePath));
			File.WriteAllText(p.SavePath, "damaged");
			p.host.Start();
			List<string> lines = p.Do("wait 0.1\nshow");
			Assert.Contains("sound GameData: GameData.sound[0]", lines);
			// The error picture's index is the error code minus one, so image 5 is code 6, a
			// damaged save.
			Assert.Contains("  GameData/MessageBox/MessageError: MessageError.image[5]", lines);
			lines = p.Do("ok\nwait 4\nshow");
			Assert.Contains("sound GameData: GameData.sound[2]", lines);
			Assert.DoesNotContain("  GameData/MessageBox/MessageError: MessageError.image[5]", lines);
			Assert.Contains("  TitleMain: TitleMain", lines);
			// A save error plays a sound and leaves the title running instead of quitting.
			Assert.False(Engine.quit);
		}
	}

	// Each bad data file or folder shows its own message; only the save's two let the game go on.
	[Fact]
	public void EachLoadErrorShowsItsMessage() {
		string good = Resources.folder;
		// Each case builds one broken setup in a fresh Resources folder. Code 1 makes the data
		// path a file, 2 leaves the folder empty, 4 copies only food.bytes, and 7 makes the save's
		// path a folder.
		var cases = new (int code, Action<Play, string> make)[] {
			(1, (p, r) => File.WriteAllText(Path.Combine(p.folder, "Data"), "a file")),
			(2, (p, r) => { }),
			(3, (p, r) => Encrypt(r, "food", "001000000010000000000000000000")),
			(4, (p, r) => File.Copy(Path.Combine(good, "food.bytes"), Path.Combine(r, "food.bytes"))),
			(5, (p, r) => { File.Copy(Path.Combine(good, "food.bytes"), Path.Combine(r, "food.bytes")); Encrypt(r, "freestage", "x"); }),
			(7, (p, r) => Directory.CreateDirectory(p.SavePath)),
		};
		foreach(var c in cases) {
			using(Play p = new Play()) {
				string r = Path.Combine(p.folder, "Resources");
				Directory.CreateDirectory(r);
				// Code 7 keeps the good resources so that loading gets as far as the save.
				if(c.code != 7) {
					Resources.folder = r;
				}
				c.make(p, r);
				p.host.Start();
				Assert.Contains("  GameData/MessageBox/MessageError: MessageError.image[" + (c.code - 1) + "]", p.Do("wait 0.1\nshow"));
				p.Do("ok");
				// Codes 1 to 5 quit once OK closes the message; the save's error 7 does not.
				Assert.Equal(c.code < 6, Engine.quit);
			}
		}
	}

	private static void Encrypt(string folder, string name, string text) {
		// Encrypts with the same key and value 100 that the game's own files use.
		new FileOperator().saveFile(Path.Combine(folder, name + ".bytes"), text, Play.PASS, 100);
	}

	[Fact]
	public void EscapeQuitsAndTheCursorFollowsTheMouse() {
		using(Play p = new Play()) {
			p.host.Start();
			p.Do("move 400 300");
			Vector3 at = GameObject.Find("GameData/ArrowCursor").transform.position;
			// Screen pixels become world units at 100 to one with y flipped, so (400, 300) lands
			// at (4, −3).
			Assert.Equal(4f, at.x, 3);
			Assert.Equal(-3f, at.y, 3);
			Assert.Contains("quit", p.Do("esc"));
		}
	}

	// A press acts once; a held arrow repeats after the interval, and only a new press wraps around.
	[Fact]
	public void KeysPressHoldAndRepeat() {
		using(Play p = new Play()) {
			// Only the pieces that KeyMenuMain reads are built, so no scene is needed.
			CommonData common = new CommonData();
			common.dataKeyMouse = new KeyMouseData();
			common.dataMenu = new MainDataMenu();
			KeyMenuMain keys = new KeyMenuMain();
			keys.setData(common);
			keys.start();
			// Each keyAction call then counts as a 0.1-second frame.
			Time.deltaTime = 0.1f;
			Engine.SetButton("OK", true);
			keys.keyAction();
			Assert.True(keys.keyOK());
			keys.keyAction();
			// OK is true only on the frame it goes down. It stays false while held and is true
			// again after a release and a new press.
			Assert.False(keys.keyOK());
			Engine.SetButton("OK", false);
			keys.keyAction();
			Engine.SetButton("OK", true);
			keys.keyAction();
			Assert.True(keys.keyOK());

			Engine.SetAxis("Vertical", 1);
			int[] seen = new int[5];
			for(int i = 0; i < 5; i++) {
				keys.keyAction();
				keys.keyMoveSelect();
				seen[i] = common.dataMenu.selectMain;
			}
			// wrapped from the first entry to the last, then one repeat after 0.25 s
			Assert.Equal(new[] { 4, 4, 4, 3, 3 }, seen);
			// The axis is still held, so repeats that reach the first entry stop there instead of
			// wrapping.
			common.dataMenu.selectMain = 0;
			for(int i = 0; i < 3; i++) {
				keys.keyAction();
				keys.keyMoveSelect();
			}
			Assert.Equal(0, common.dataMenu.selectMain);
		}
	}
}
