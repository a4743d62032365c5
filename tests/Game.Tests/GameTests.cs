using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The play screen: turns, cursor and swaps, the end and its save, pause, speed and the witch's cauldron.
public class GameTests {
	// Stage `stage`, played on past the start message.
	private static Play Game(int stage, Action<CommonData> set = null) {
		Play p = Play.Game(stage, set);
		p.Do("wait 3.2");
		return p;
	}

	// Runs frames until the turn under way (one play of game_main) is t seconds in.
	private static void At(Play p, float t) {
		AnimationState s = p.Find<Animation>("GameMain")["game_main"];
		for(int i = 0; i < 200; i++) {
			p.Do("wait 0.016");
			if(s.time >= t && s.time < t + 0.04f) {
				return;
			}
		}
		Assert.Fail("no turn under way");
	}

	// The next turn, t seconds in.
	private static void Next(Play p, float t) {
		AnimationState s = p.Find<Animation>("GameMain")["game_main"];
		for(float was = -1; s.time > was; ) {
			was = s.time;
			p.Do("wait 0.016");
		}
		At(p, t);
	}

	// Empties the belt and the stock, and puts the foods on the belt's last column (the rest in the stock):
	// the next turn cooks from them alone.
	private static void Seed(MainDataGame d, params int[] foods) {
		Array.Clear(d.belt, 0, d.belt.Length);
		for(int i = 0; i < 10; i++) {
			d.stock[i].clear();
			if(i < 5) {
				d.beltstock[i].clear();
			}
		}
		for(int i = 0; i < foods.Length; i++) {
			if(i < 5) {
				d.belt[6, i] = foods[i];
			}
			else {
				d.stock[i - 5].food = foods[i];
				d.stock[i - 5].current = i - 5;
			}
		}
	}

	private static int[] Foods(StatusCard c, int times) {
		List<int> f = new List<int>();
		for(int t = 0; t < times; t++) {
			f.AddRange(Array.FindAll(c.food, x => x != 0));
		}
		return f.ToArray();
	}

	private static string Number(string path, bool leftFirst = false, string ten = ",") {
		return Play.Number(GameObject.Find(path).transform, leftFirst, ten);
	}

	private static DataSaveBeltus Saved(Play p) {
		DataSaveBeltus s = new DataSaveBeltus();
		Assert.False(s.setData(new FileOperator().loadFile(p.SavePath, Play.PASS, 100)));
		return s;
	}

	// Cell (x, y) of the belt on the 800x600 screen, as MouseGameMain places it (belt not moving).
	private static string Cell(int x, int y) {
		return (148 + 64 * x - 18 * y) + " " + (y == 0 ? 241 : 234 - 34 * y);
	}

	[Fact]
	public void PlayTurnsTheBeltEachSecondAndTheCursorSwapsCells() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			At(p, 0.2f);
			int time = d.time;
			int[,] belt = (int[,])d.belt.Clone();
			Next(p, 0.2f);
			Assert.Equal(time - 1, d.time);
			for(int x = 1; x < 7; x++) {
				for(int y = 0; y < 5; y++) {
					Assert.Equal(belt[x - 1, y], d.belt[x, y]);
				}
			}

			// Keys move the cursor (a new press wraps at the edge); OK selects, then swaps with the cell under it.
			p.Do("move " + Cell(2, 0));
			Assert.Equal((2, 0), (d.frame.x, d.frame.y));
			d.belt[2, 4] = 21;
			d.belt[2, 3] = 25;
			p.Do("up\nok");
			Assert.Equal((2, 4, true), (d.frame.sx, d.frame.sy, d.frame.select));
			Assert.Contains("sound GameMain: GameMain.sound[3]", p.Do("up\nok"));
			Assert.Equal((25, 21, false), (d.belt[2, 4], d.belt[2, 3], d.frame.select));

			// The mouse: a click on a cell selects it, a click on another swaps them.
			d.belt[1, 1] = 22;
			d.belt[1, 2] = 26;
			p.Do("click " + Cell(1, 1) + "\nclick " + Cell(1, 2));
			Assert.Equal((26, 22, false), (d.belt[1, 1], d.belt[1, 2], d.frame.select));

			// Cancel drops a selection; without one it switches to whole columns, which swap alike.
			p.Do("ok\ncancel");
			Assert.Equal((false, false), (d.frame.select, d.frame.extend));
			p.Do("cancel\nok\nright\nok");
			Assert.True(d.frame.extend);
			Assert.Equal((26, 22), (d.belt[2, 1], d.belt[2, 2]));
			Assert.Equal((25, 21), (d.belt[1, 4], d.belt[1, 3]));
			p.Do("ok\nrclick 400 500");
			Assert.Equal((false, true), (d.frame.select, d.frame.extend));
			p.Do("rclick 400 500");
			Assert.False(d.frame.extend);

			// What the screen reads: the clock, the score so far, each card's points, the clear count; and on a
			// card cooked twice running, twice at once, its cook count and combo.
			At(p, 0.2f);
			d.card[0].combo = 1;
			Seed(d, Foods(d.card[0], 2));
			Next(p, 0.45f);
			Assert.Equal(d.time / 60 + ":" + (d.time % 60).ToString("00"), Number("GameMain/GameInfo/GameTime/TimeLimit", true, ":"));
			Assert.Equal((d.score - d.scoreplus).ToString(), Number("GameMain/GameInfo/GameScore/ScorePoint"));
			At(p, 0.6f);
			List<string> shown = p.Do("show");
			Transform cards = GameObject.Find("GameMain/GameRecipe").transform;
			for(int i = 0; i < 4; i++) {
				Assert.Equal(d.card[i].point.ToString("N0", System.Globalization.CultureInfo.InvariantCulture),
					Play.Number(cards.GetChild(i).Find("RecipePoint")));
			}
			Assert.Equal(d.clearcount.ToString(), Number("GameMain/GameInfo/GameClear/ClearCount"));
			Assert.Contains("  GameMain/GameRecipe/preRecipe(Clone)/RecipeCookCount: RecipeCookCount.image[0]", shown);
			Assert.Contains("  GameMain/GameRecipe/preRecipe(Clone)/RecipeCombo/preRecipeComboNumber(Clone)/RecipeComboNumber: RecipeComboNumber.image[2]", shown);
		}
	}

	[Fact]
	public void AClearOrATimeOutShowsItsResultThenSavesAndGoesToStageSelect() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			At(p, 0.2f);
			d.clearcount = 1;
			Seed(d, Foods(d.card[3], 1));
			d.score = d.scorehipoint;
			Next(p, 0.2f);
			Assert.Equal(0, d.clearcount);
			p.Do("wait 4.5");
			Assert.Equal(CommonConst.GAMEEND_HISCORE, d.endresult);
			Assert.Contains("  GameEnd/GameEndClearMessage: GameEndClearMessage.image[1]", p.Do("show"));
			Assert.Contains("scene menu", p.Do("ok\nwait 1.5"));
			Assert.Equal(CommonConst.SCENE_GAME, Play.Common.forscreen);
			DataSaveBeltus s = Saved(p);
			Assert.Equal(d.score, s.stage[0].hiScore);
			Assert.Equal(d.maxcookcombo, s.stage[0].maxCookCombo);
			Assert.Equal(d.card[3].maxcombo, s.stage[0].maxRecipeCombo[3]);
			Assert.Equal(CommonConst.ON, s.food[d.card[3].id - 1]);
		}
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			d.time = 2;
			p.Do("wait 6");
			Assert.Equal(CommonConst.GAMEEND_FAILURE, d.endresult);
			Assert.Contains("  GameEnd/GameEndLoseMessage/EndLoseMessageData: EndLoseMessageData.image[0]", p.Do("show"));
			List<string> lines = p.Do("click 400 300\nwait 0.3\nok\nwait 1.5");
			Assert.Contains("scene menu", lines);
			Assert.Single(lines, "sound GameMain: GameMain.sound[13]");
			Assert.Equal(0, Saved(p).stage[0].hiScore);
		}
	}

	[Fact]
	public void PauseResumesRetriesOrGoesBackToTheMenuWithoutSaving() {
		using(Play p = Game(0)) {
			byte[] save = File.ReadAllBytes(p.SavePath);
			MainDataGame d = Play.Common.dataGame;
			p.Do("space\nwait 1");
			int time = d.time;
			p.Do("wait 2");
			Assert.Equal(time, d.time);
			Assert.NotNull(GameObject.Find("GameStop"));
			p.Do("ok\nwait 2");
			Assert.Null(GameObject.Find("GameStop"));
			Assert.True(d.time < time);

			p.Do("click 700 350\nwait 1\ndown");
			Assert.Equal(GameConst.STOP_RESTART, d.selectStop);
			Assert.Contains("scene game", p.Do("ok\nwait 2"));
			Assert.Equal(Play.Common.dataStage[0].time, d.time);

			p.Do("wait 3.5\nspace\nwait 1\nmove 220 170");
			Assert.Equal(GameConst.STOP_REMENU, d.selectStop);
			Assert.Contains("scene menu", p.Do("click 220 170\nwait 2"));
			Assert.Equal(save, File.ReadAllBytes(p.SavePath));
		}
	}

	[Fact]
	public void SpeedRunsPlayFastOrNormalAndPauseKeepsTheChoice() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			p.Do("groupright");
			Assert.Equal(GameConst.TIME_SPEED, Time.timeScale);
			int time = d.time;
			p.Do("wait 4");
			Assert.InRange(time - d.time, 6, 8);
			p.Do("space\nwait 1");
			Assert.Equal(GameConst.TIME_NORMAL, Time.timeScale);
			p.Do("ok\nwait 1");
			Assert.Equal(GameConst.TIME_SPEED, Time.timeScale);
			p.Do("groupleft");
			Assert.Equal(GameConst.TIME_NORMAL, Time.timeScale);
			time = d.time;
			p.Do("wait 4");
			Assert.InRange(time - d.time, 3, 5);

			// The buttons: the fast one, then the normal one, each only while the other speed runs.
			Assert.DoesNotContain("sound GameMain: GameMain.sound[14]", p.Do("click 620 360"));
			p.Do("click 620 420");
			Assert.Equal(GameConst.TIME_SPEED, Time.timeScale);
			p.Do("click 620 360");
			Assert.Equal(GameConst.TIME_NORMAL, Time.timeScale);
		}
	}

	[Fact]
	public void AtTwoMinutesTheBlackCatBringsTheCauldronAndBeltAndClockWaitWhileRuCleans() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			At(p, 0.2f);
			d.clearcount = 99;
			d.timeelapse = 117;
			p.Do("groupright");
			bool cat = false;
			for(int i = 0; i < 60 && d.scene == GameConst.GAME_MAIN; i++) {
				Next(p, 0.2f);
				cat |= d.catmiddle.food == GameConst.FOOD_WITCH;
			}
			Assert.True(cat);
			Assert.Equal(GameConst.GAME_TRABLE, d.scene);
			Assert.True(p.Find<Animation>("GameMain/GameCharacter/CharacterRu").IsPlaying("game_character_ru_trable" + (d.trableClean + 1)));
			Assert.True(p.Find<Renderer>("GameMain/GameInfo/GameTime/TimeTrable").enabled);
			int time = d.time;
			int[,] belt = (int[,])d.belt.Clone();
			Next(p, 0.2f);
			Assert.Equal(GameConst.GAME_MAIN, d.scene);
			Assert.Equal(time, d.time);
			Assert.Equal(belt, d.belt);
			Next(p, 0.2f);
			Assert.Equal(time - 1, d.time);
			Assert.NotEqual(belt, d.belt);
		}
	}

	[Fact]
	public void ATurnCooksWhatTheCardsAllowAndScoresItWithTheCombos() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			StatusCard c = d.card[0];
			At(p, 0.2f);
			d.cookcombo = 0;
			d.cookcount = 0;
			c.combo = 0;
			Seed(d, Foods(c, 1));
			int score = d.score;
			Next(p, 0.2f);
			Assert.Equal((1, 1, c.point), (c.cook, c.combo, c.turnPoint));
			Assert.Equal((1, 1, c.point), (d.cookcombo, d.cookcount, d.scoreplus));
			Assert.Equal(score + c.point, d.score);
			Assert.Contains(d.cookmiddle, m => m.food == c.id);

			// Twice at once, the turn after: the card's combo and the cook combo bonus count.
			Seed(d, Foods(c, 2));
			Next(p, 0.2f);
			Assert.Equal((2, 2, c.point * 2 * 2), (c.cook, c.combo, c.turnPoint));
			Assert.Equal((2, 3), (d.cookcombo, d.cookcount));
			Assert.Equal(c.turnPoint + 2 * 3 * 100, d.scoreplus);

			// A missing food cooks nothing and ends the combos; the food stays in the stock.
			Seed(d, c.food[0]);
			Next(p, 0.2f);
			Assert.Equal((0, 0, 0, 0, 0), (c.cook, c.combo, d.cookcombo, d.cookcount, d.scoreplus));
			Assert.Contains(d.beltstock, s => s.food == c.food[0]);

			// The sweet's card counts down the clear count; more than ten foods left over fall off the stock.
			int clear = d.clearcount;
			Seed(d, Foods(d.card[3], 1));
			Next(p, 0.2f);
			Assert.Equal((1, clear - 1), (d.card[3].cook, d.clearcount));
			int[] junk = new int[15];
			Array.Fill(junk, 36);
			Seed(d, junk);
			Next(p, 0.2f);
			Assert.Equal(new int[] { 36, 36, 36, 36, 36 }, d.lost);
			Assert.Equal(10, Array.FindAll(d.stock, s => s.food != 0).Length + Array.FindAll(d.beltstock, s => s.food != 0).Length);
		}
	}

	[Fact]
	public void TheTargetComesFromTheSavedHiScoreAndDecidesTheResult() {
		// The saved hi score (0 none, 1 the card point, 2 past the high point), the score against the target,
		// whether the time runs out instead of the clear count; then the target's title and the result.
		int[,] cases = {
			{ 0, 0, 0, GameConst.SCORE_TARGET_POINT, CommonConst.GAMEEND_HISCORE },
			{ 1, -1, 0, GameConst.SCORE_HIGH_POINT, CommonConst.GAMEEND_SUCCESS },
			{ 2, 0, 0, GameConst.SCORE_HISCORE, CommonConst.GAMEEND_SUCCESS },
			{ 2, 1, 0, GameConst.SCORE_HISCORE, CommonConst.GAMEEND_HISCORE },
			{ 0, 1, 1, GameConst.SCORE_TARGET_POINT, CommonConst.GAMEEND_FAILURE },
		};
		for(int i = 0; i < cases.GetLength(0); i++) {
			int kind = cases[i, 0];
			DataFileStage stage = null;
			using(Play p = Game(0, c => {
				stage = c.dataStage[0];
				c.dataSave.stage[0].hiScore = kind == 0 ? 0 : kind == 1 ? stage.cardpoint : stage.highpoint + 1;
			})) {
				MainDataGame d = Play.Common.dataGame;
				int target = kind == 0 ? stage.cardpoint : kind == 1 ? stage.highpoint : stage.highpoint + 1;
				Assert.Equal((cases[i, 3], target), (d.scorehititle, d.scorehipoint));
				Assert.Equal(target.ToString(), Number("GameMain/GameInfo/GameScore/ScoreHiPoint"));
				At(p, 0.2f);
				Seed(d);
				d.score = target + cases[i, 1];
				if(cases[i, 2] == 1) {
					d.time = 1;
				}
				else {
					d.clearcount = 0;
				}
				p.Do("wait 3");
				Assert.Equal(cases[i, 4], d.endresult);
			}
		}
	}

	[Fact]
	public void SaveGameRecordsWhatEachResultEarns() {
		using(Play p = new Play()) {
			p.WriteSave(s => {
				s.stage[2].hiScore = 5000;
				s.stage[2].maxCookCombo = 4;
				s.stage[2].maxRecipeCombo[1] = 3;
			});
			p.host.Start();
			p.Do("wait 0.1");
			CommonData c = Play.Common;
			MainDataGame d = c.dataGame;
			d.stage = 2;
			d.card[0].id = 3;
			d.card[0].display = true;
			d.card[1].id = 5;
			d.card[1].maxcombo = 6;
			d.card[2].maxcombo = 9;
			d.card[3].id = 7;
			d.score = 9000;
			d.maxcookcombo = 7;
			byte[] file = File.ReadAllBytes(p.SavePath);

			// Nothing for a game left from the pause (to the menu, or to play again).
			foreach(int r in new int[] { CommonConst.GAMEEND_RETMENU, CommonConst.GAMEEND_RESTART }) {
				d.endresult = r;
				c.saveGame();
				Assert.True(c.bMessageOK);
				Assert.Equal(file, File.ReadAllBytes(p.SavePath));
			}

			// A failure unlocks the foods of the cards shown, and nothing else.
			d.endresult = CommonConst.GAMEEND_FAILURE;
			c.saveGame();
			DataSaveBeltus s = Saved(p);
			Assert.Equal((1, 0, 0), (s.food[2], s.food[4], s.food[6]));
			Assert.Equal((5000, 4), (s.stage[2].hiScore, s.stage[2].maxCookCombo));

			// A clear raises each record beaten: the hi score, the cook combo, each card's combo (not an empty card's).
			d.endresult = CommonConst.GAMEEND_SUCCESS;
			d.score = 4000;
			c.saveGame();
			s = Saved(p);
			Assert.Equal((5000, 7), (s.stage[2].hiScore, s.stage[2].maxCookCombo));
			Assert.Equal(new int[] { 0, 6, 0, 0 }, s.stage[2].maxRecipeCombo);
			file = File.ReadAllBytes(p.SavePath);
			c.saveGame();
			Assert.Equal(file, File.ReadAllBytes(p.SavePath));
			d.endresult = CommonConst.GAMEEND_HISCORE;
			d.score = 9000;
			c.saveGame();
			Assert.Equal(9000, Saved(p).stage[2].hiScore);
			Assert.Equal(9000, c.dataSave.stage[2].hiScore);
		}
	}

	[Fact]
	public void CursorKeysWrapOnlyOnANewPressAndTheMouseFindsCellsUnlessKeysLead() {
		using(Play p = Game(0)) {
			MainDataGame d = Play.Common.dataGame;
			At(p, 0.05f);
			d.frame.x = 0;
			p.Do("left");
			Assert.Equal(6, d.frame.x);
			d.frame.x = 3;
			Engine.SetAxis("Horizontal", -1);
			p.Do("wait 0.7");
			Engine.SetAxis("Horizontal", 0);
			p.Do("wait 0.016");
			Assert.Equal(0, d.frame.x);

			// Row 0's cells reach higher than the others; a point off the belt leaves the cursor.
			At(p, 0.1f);
			p.Do("move 290 262");
			Assert.Equal((2, 0), (d.frame.x, d.frame.y));
			p.Do("move 400 500");
			Assert.Equal((2, 0), (d.frame.x, d.frame.y));

			// After an arrow key, a still mouse is not heard until it moves.
			At(p, 0.1f);
			p.Do("move " + Cell(3, 2) + "\nleft\nclick " + Cell(3, 2));
			Assert.Equal((2, 2, false), (d.frame.x, d.frame.y, d.frame.select));
			p.Do("click " + Cell(4, 2));
			Assert.Equal((4, 2, true), (d.frame.x, d.frame.y, d.frame.select));

			// A selection rides with the belt and is dropped once it would leave the last column.
			At(p, 0.2f);
			p.Do("up");
			d.frame.x = 6;
			d.frame.setSelect();
			Next(p, 0.2f);
			Assert.Equal((0, false), (d.frame.x, d.frame.select));
		}
	}
}
