/*
 * Opens the title scene through Play, marks the opening as seen so the menu comes next, then
 * drives the menu with keys and mouse positions. It reads back MainDataMenu's selections, the
 * sounds and scenes Play's lines report, and the digits Play.Number reads from the sprites.
 * Several tests change CommonData's save or stage data before stage select opens, so that screen
 * draws from those values. Stage select's rows are found by child index under StageInfoVariable.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menu: main menu, stage select with the records, how to play, staff, and the way back from a game.
public class MenuTests {
	// The title, then straight to the menu (as if the opening was seen), with the main menu taking input.
	private static Play Menu() {
		Play p = new Play();
		p.host.Start();
		p.Do("wait 0.1");
		// Set after the first 0.1 s, so the title goes to the menu instead of the opening.
		Play.Common.dataSave.opening = 1;
		p.Do("wait 4\nok\nwait 2.5");
		return p;
	}

	private static Transform Info() {
		return GameObject.Find("StageInfoVariable").transform;
	}

	// Stage select's rows: 0 target, 1 high target, 2 hi score (after its six named children).
	private static Transform Point(int row) {
		// Row 0 is child 6 and row 2 is child 8.
		return Info().GetChild(6 + row);
	}

	private static string Comma(int n) {
		// The invariant culture gives commas on any machine: 9876543 becomes "9,876,543".
		return n.ToString("N0", CultureInfo.InvariantCulture);
	}

	[Fact]
	public void MainMenuSelectsAndOpensEachEntry() {
		// Entry i opens opened[i]; the first three are objects in the menu scene, the last two
		// show up in Play's lines.
		string[] opened = { "MenuStage", "MenuHowto", "MenuStaff", "scene opening", "quit" };
		for(int i = 0; i < 5; i++) {
			using(Play p = Menu()) {
				MainDataMenu m = Play.Common.dataMenu;
				// Only the first pass checks the wrap: up from the first entry lands on MAIN_END.
				if(i == 0) {
					Assert.Contains("sound MenuMain: MenuMain.sound[1]", p.Do("up"));
					Assert.Equal(MenuConst.MAIN_END, m.selectMain);
					p.Do("down");
					Assert.Equal(MenuConst.MAIN_STAGE, m.selectMain);
				}
				// Entry 0 is at y 440 and entry 4 at y 60.
				string at = "200 " + (440 - 95 * i);	// the middle of entry i
				p.Do("move " + at);
				Assert.Equal(i, m.selectMain);
				List<string> lines = p.Do("click " + at + "\nwait 1.2");
				Assert.Contains("sound MenuMain: MenuMain.sound[0]", lines);
				if(i < 3) {
					Assert.NotNull(GameObject.Find(opened[i]));
					Assert.Null(GameObject.Find("MenuMain"));
				}
				else {
					Assert.Contains(opened[i], lines);
				}
				// Going to the opening records the menu as the screen to return to.
				if(i == 3) {
					Assert.Equal(CommonConst.SCENE_MENU, Play.Common.forscreen);
				}
			}
		}
	}

	[Fact]
	public void StageSelectShowsEachStageStartsItAndGoesBack() {
		using(Play p = Menu()) {
			p.Do("ok\nwait 1.2");
			Assert.Equal("1", Play.Number(Info().Find("StageNo"), true));
			Assert.Equal(Comma(Play.Common.dataStage[0].cardpoint), Play.Number(Point(0).Find("StagePointData")));
			// With nothing saved, the high target row is hidden and the hi score and combo show
			// dashes.
			Assert.False(Point(1).gameObject.activeSelf);
			Assert.Equal("---,---", Play.Number(Point(2).Find("StagePointData")));
			Assert.Equal("--", Play.Number(Info().Find("StageCookCombo/preComboData(Clone)/StageComboKeta")));

			// Right from stage 1 goes to stage 6 in the other column.
			Assert.Contains("sound MenuStage: MenuStage.sound[1]", p.Do("right\nwait 0.1"));
			Assert.Equal("6", Play.Number(Info().Find("StageNo"), true));
			Assert.Equal(Play.Common.dataStage[5].clear.ToString(), Play.Number(Info().Find("StageClear/StageClearNo")));

			Assert.Contains("sound MenuStage: MenuStage.sound[2]", p.Do("rclick 400 300\nwait 1.2"));
			Assert.NotNull(GameObject.Find("MenuMain"));
			List<string> lines = p.Do("ok\nwait 1.2\nok");
			// Polls up to 120 frames of 0.016 s for the game scene to load.
			for(int i = 0; i < 120 && !lines.Contains("scene game"); i++) {
				lines.AddRange(p.Do("wait 0.016"));
			}
			Assert.Contains("sound MenuStage: MenuStage.sound[0]", lines);
			Assert.Contains("scene game", lines);
			// Index 5 is stage 6, the one chosen before going back.
			Assert.Equal(5, Play.Common.stage);
		}
	}

	[Fact]
	public void HowtoTurnsThePagesAndGoesBack() {
		using(Play p = Menu()) {
			p.Do("down\nok\nwait 1.2");
			Assert.Contains("  MenuHowto/preHowtoMain(Clone)/preBase(Clone)/HowtoImage: HowtoImage.image[0]", p.Do("show"));
			List<string> lines = p.Do("up\nshow");
			Assert.Contains("sound MenuHowto: MenuHowto.sound[1]", lines);
			// Up from the first page wraps to image 12.
			Assert.Contains("  MenuHowto/preHowtoMain(Clone)/preBase(Clone)/HowtoImage: HowtoImage.image[12]", lines);
			lines = p.Do("move 150 322\nshow");	// over page 2's row
			Assert.Contains("  MenuHowto/preHowtoMain(Clone)/preBase(Clone)/HowtoImage: HowtoImage.image[4]", lines);
			Assert.DoesNotContain("  MenuHowto/preHowtoMain(Clone)/preBase(Clone)/HowtoImage: HowtoImage.image[12]", lines);
			Assert.Contains("sound MenuHowto: MenuHowto.sound[0]", p.Do("cancel\nwait 1.2"));
			Assert.NotNull(GameObject.Find("MenuMain"));
		}
	}

	[Fact]
	public void StaffBringsInTheCreditsAndFiguresAndGoesBack() {
		using(Play p = Menu()) {
			p.Do("down\ndown\nok\nwait 1.5");
			List<string> lines = p.Do("show");
			// Ten credits and ten figures, of which exactly one plays the loop.
			Assert.Equal(10, lines.FindAll(l => l.Contains("/preStaffData(Clone): ")).Count);
			Assert.Equal(10, lines.FindAll(l => l.Contains("/preStaffKobito(Clone): ")).Count);
			int looping = 0;
			foreach(string side in new string[] { "StaffMainKobitoL", "StaffMainKobitoR" }) {
				Transform t = GameObject.Find(side).transform;
				for(int i = 0; i < t.childCount; i++) {
					looping += t.GetChild(i).GetComponent<Animation>().IsPlaying("menu_staff_kobito_loop") ? 1 : 0;
				}
			}
			Assert.Equal(1, looping);
			Assert.Contains("sound MenuStaff: MenuStaff.soundCancel", p.Do("cancel\nwait 0.1"));
			// Cancel sends one figure to the tumble side before the menu returns.
			Assert.Equal(1, GameObject.Find("StaffMainKobitoRTumble").transform.childCount);
			p.Do("wait 1.2");
			Assert.NotNull(GameObject.Find("MenuMain"));
		}
	}

	[Fact]
	public void BackFromAGameOpensStageSelectAsItWasLeft() {
		using(Play p = Menu()) {
			p.Do("ok\nwait 1.2\nright\ndown\nwait 0.1");
			// With forscreen at SCENE_GAME the menu opens on stage select; right then down took
			// the cursor from 0 to 5 to 6.
			Play.Common.forscreen = CommonConst.SCENE_GAME;
			SceneManager.LoadScene("menu");
			Assert.Contains("scene menu", p.Do("wait 1.5"));
			Assert.Null(GameObject.Find("MenuMain"));
			Assert.Equal(6, Play.Common.dataMenu.selectStage);
			Assert.Equal("7", Play.Number(Info().Find("StageNo"), true));
			Assert.Equal("preSweetWaku.image[1]", GameObject.Find("StageStand").transform.GetChild(6).GetComponent<SpriteRenderer>().sprite.name);
			Assert.Contains("sound MenuStage: MenuStage.sound[1]", p.Do("up"));
		}
	}

	// A new press wraps: up/down within a column, left/right to the other column; a held arrow
	// repeats every 0.25 s and stops at the end.
	[Fact]
	public void StageCursorWrapsOnAPressButNotOnARepeat() {
		using(Play p = Menu()) {
			p.Do("ok\nwait 1.2");
			MainDataMenu m = Play.Common.dataMenu;
			// From 0: up wraps to 4, down wraps to 0, left crosses to 5, up wraps to 9, down wraps
			// to 5, right crosses back to 0.
			var steps = new (string key, int to)[] { ("up", 4), ("down", 0), ("left", 5), ("up", 9), ("down", 5), ("right", 0) };
			foreach(var s in steps) {
				p.Do(s.key);
				Assert.Equal(s.to, m.selectStage);
			}
			// Held down from 0: 2 after 0.3 s, then 4 after one more second, where it stops
			// instead of wrapping.
			Engine.SetAxis("Vertical", -1);
			p.Do("wait 0.3");
			Assert.Equal(2, m.selectStage);
			p.Do("wait 1");
			Assert.Equal(4, m.selectStage);
			Engine.SetAxis("Vertical", 0);
		}
	}

	// The mouse selects the stage under it; after an arrow it is ignored until it moves again.
	[Fact]
	public void StageMouseSelectsUntilAnArrowTakesOver() {
		using(Play p = Menu()) {
			// Point (230, 250) lies over stage 8.
			p.Do("ok\nwait 1.2\nmove 230 250");	// over stage 8 (index 7)
			MainDataMenu m = Play.Common.dataMenu;
			Assert.Equal(7, m.selectStage);
			// Down moves to 8; the unmoved mouse is ignored, so the click neither selects 7 nor
			// plays the start sound.
			List<string> lines = p.Do("down\nclick 230 250\nwait 0.1");
			Assert.Equal(8, m.selectStage);
			Assert.DoesNotContain("sound MenuStage: MenuStage.sound[0]", lines);
			// One pixel of movement is enough for the mouse to be heard again.
			p.Do("move 231 250");
			Assert.Equal(7, m.selectStage);
			Assert.Contains("sound MenuStage: MenuStage.sound[0]", p.Do("click 231 250"));
		}
	}

	// Every figure of a saved record: high target row, hi score, best cook combo, best combo per card.
	[Fact]
	public void StageSelectShowsTheSavedRecord() {
		using(Play p = Menu()) {
			// The record is changed before stage select opens, so the screen draws these values.
			DataSaveStage record = Play.Common.dataSave.stage[9];
			record.hiScore = 9876543;
			record.maxCookCombo = 12;
			record.maxRecipeCombo = new int[] { 3, 0, 45, 7 };
			DataFileStage stage = Play.Common.dataStage[9];
			stage.clear = 12;
			// Stage 6 gets a clear count of 0 for the final check.
			Play.Common.dataStage[5].clear = 0;
			// Left crosses from 0 to 5, up wraps to 9, stage 10.
			p.Do("ok\nwait 1.2\nleft\nup");
			Assert.Equal("10", Play.Number(Info().Find("StageNo"), true));
			Assert.Equal(stage.clear.ToString(), Play.Number(Info().Find("StageClear/StageClearNo")));
			Assert.True(Point(0).Find("StagePointCrown").GetComponent<Renderer>().enabled);
			Assert.True(Point(1).gameObject.activeSelf);
			Assert.Equal(Comma(stage.highpoint), Play.Number(Point(1).Find("StagePointData")));
			// The high target crown is on exactly when the hi score reaches the high target.
			Assert.Equal(record.hiScore >= stage.highpoint, Point(1).Find("StagePointCrown").GetComponent<Renderer>().enabled);
			Assert.Equal("9,876,543", Play.Number(Point(2).Find("StagePointData")));
			Assert.Equal("12", Play.Number(Info().Find("StageCookCombo/preComboData(Clone)/StageComboKeta")));
			int[] foods = { stage.middle1, stage.middle2, stage.middle3, stage.sweet };
			// A card combo of 0 is shown as "--".
			string[] combos = { "3", "--", "45", "7" };
			Transform cards = Info().Find("StageSweetCombo");
			for(int i = 0; i < 4; i++) {
				Assert.Equal(combos[i], Play.Number(cards.GetChild(i).Find("StageComboData/StageComboKeta")));
				// Food id n uses StageComboFood image n - 1.
				Assert.Equal("StageComboFood.image[" + (foods[i] - 1) + "]", cards.GetChild(i).Find("StageComboWaku/StageComboFood").GetComponent<SpriteRenderer>().sprite.name);
			}
			// A count of 0 after a two-digit one hides both digits.
			p.Do("down");
			// Down wraps from 9 to 5, whose clear count of 0 is shown with no digits.
			Assert.Equal("", Play.Number(Info().Find("StageClear/StageClearNo")));
		}
	}
}
