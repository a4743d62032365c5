using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The opening story: first seen after the title, recorded, replayed and skipped from the menu.
public class OpeningTests {
	[Fact]
	public void FirstStartPlaysTheWholeStoryThenTheMenu() {
		using(Play p = new Play()) {
			p.host.Start();
			Assert.Contains("scene opening", p.Do("wait 4\nok\nwait 1.5"));
			HashSet<string> seen = new HashSet<string>();
			for(int i = 0; i < 100 && !seen.Contains("scene menu"); i++) {
				seen.UnionWith(p.Do("ok\nwait 0.5\nshow"));
			}
			for(int i = 0; i < 10; i++) {
				Assert.Contains("  OpeningMessage: OpeningMessage.image[" + i + "]", seen);
				Assert.Equal(i < 6, seen.Contains("  OpeningPicture/opening_main: opening_main.image[" + i + "]"));
			}
			Assert.DoesNotContain("  OpeningGuide: OpeningGuide", seen);
			Assert.DoesNotContain("sound OpeningManager: OpeningManager.sound", seen);
			Assert.Contains("scene menu", seen);
			Assert.Equal(1, p.Find<CommonData>("GameData").dataSave.opening);
		}
	}

	[Fact]
	public void NextStartGoesFromTheTitleStraightToTheMenu() {
		using(Play p = new Play()) {
			p.host.Start();
			Assert.Contains("scene menu", p.Do("wait 4\nok\nwait 1.5\nwait 50"));
			Host next = new Host(Path.Combine(p.folder, "Data"), 1);
			int from = p.lines.Count;
			next.Start();
			foreach(string c in new[] { "wait 4", "ok", "wait 1.5" }) {
				next.Do(c);
			}
			Assert.Empty(Engine.errors);
			Assert.Equal(new[] { "scene title", "sound TitleManager: TitleManager.sound", "scene menu" }, p.lines.GetRange(from, 3));
		}
	}

	// From the menu's Opening entry the guide shows, and OK (here among the frames) or a click (among the
	// messages) skips back to the menu.
	[Fact]
	public void FromTheMenuTheGuideShowsAndOkOrAClickSkips() {
		using(Play p = new Play()) {
			p.WriteSave(s => s.opening = 1);
			p.host.Start();
			p.Do("wait 4\nok\nwait 3");
			foreach(string skip in new[] { "wait 2\nok", "wait 8\nclick 400 300" }) {
				Assert.Contains("scene opening", p.Do("click 200 155\nwait 1.5"));
				Assert.Contains("  OpeningGuide: OpeningGuide", p.Do("wait 0.1\nshow"));
				List<string> lines = p.Do(skip + "\nwait 2");
				Assert.Contains("sound OpeningManager: OpeningManager.sound", lines);
				Assert.Contains("scene menu", lines);
				p.Do("wait 1");
			}
		}
	}

	// The opening is saved as seen the first time only: a later viewing leaves the save alone.
	[Fact]
	public void OnlyTheFirstViewingWritesTheSave() {
		using(Play p = new Play()) {
			p.WriteSave(s => s.opening = 1);
			p.host.Start();
			p.Do("wait 4\nok\nwait 3");
			Play.Common.dataSave.opening = 0;
			foreach(bool first in new[] { true, false }) {
				File.Delete(p.SavePath);
				Assert.Contains("scene opening", p.Do("click 200 155\nwait 1.5"));
				Assert.Contains("scene menu", p.Do("wait 3\nok\nwait 3"));
				Assert.Equal(first, File.Exists(p.SavePath));
			}
		}
	}
}
