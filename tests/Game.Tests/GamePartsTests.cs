/*
 * Drives the game scene through Play's text commands and checks the sprites the show command lists
 * against the MainDataGame state the game holds at that moment. The parts checked are the six food
 * rows, the clear and cook-combo counters, Sie and GameEnd. The helpers Line, Lines and Digits
 * build the expected show lines, and Under picks out the real ones for one path, so each expected
 * list must follow the order show gives. WaitFor polls in 0.05 s steps until a condition holds.
 * The stage and seed given to Game fix the stage and who gets the balloons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The play screen's parts that src/ first lacked (GameParts): the six food rows, the clear and cook-combo
// counters, Sie and GameEnd, seen through host's game scene.
public class GamePartsTests {
	/// <summary>
	/// Path prefix shared by every food row, both in expected lines and in lookups.
	/// </summary>
	const string FOOD = "GameMain/GameFood/";
	/// <summary>
	/// The exact show line for the smoke under a cooking food; unlike Line's output it has no image
	/// index.
	/// </summary>
	const string SMOKE = "  " + FOOD + "FoodCookToMiddle/preFoodData(Clone)/preFoodSmoke(Clone): preFoodSmoke";
	/// <summary>
	/// Sie's own show line; the pose or balloon suffix is appended to it.
	/// </summary>
	const string SIE = "  GameMain/GameCharacter/CharacterSie";

	// The game at that stage; the seed decides who gets the balloons (5: Sie).
	static Play Game(int stage, int seed, Action<CommonData> set = null) {
		return Play.Game(stage, set, seed);
	}

	static MainDataGame Data(Play p) {
		return p.Find<CommonData>("GameData").dataGame;
	}

	/// <summary>
	/// At most 2000 waits of 0.05 s, which is 100 s of game time, then the condition must hold; the
	/// caller attribute makes a failed wait name its call site.
	/// </summary>
	static void WaitFor(Play p, Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) {
		for(int i = 0; i < 2000 && !done(); i++) {
			p.Do("wait 0.05");
		}
		Assert.True(done(), "line " + line);
	}

	// The lines show gives for the sprites under path.
	static List<string> Under(List<string> show, string path) {
		// Matching on the indent, the path and a trailing slash keeps only descendants of path and
		// never the node itself, in the order show gave them.
		return show.FindAll(l => l.StartsWith("  " + path + "/"));
	}

	/// <summary>
	/// For example, path "GameMain/GameFood/FoodBelt", prefab "preFoodData" and image 3 give "
	/// GameMain/GameFood/FoodBelt/preFoodData(Clone): preFoodData.image[3]".
	/// </summary>
	static string Line(string path, string prefab, int image) {
		return "  " + path + "/" + prefab + "(Clone): " + prefab + ".image[" + image + "]";
	}

	static List<string> Lines(string path, string prefab, IEnumerable<int> images) {
		List<string> l = new List<string>();
		foreach(int i in images) {
			l.Add(Line(path, prefab, i));
		}
		return l;
	}

	// A number's digit sprites, ones first; a leading zero is not shown.
	static List<string> Digits(string path, string prefab, int n) {
		// 5 gives images {5} and 0 gives {0}; 37 gives {7, 3}, the ones digit first.
		return Lines(path, prefab, n < 10 ? new int[] { n } : new int[] { n % 10, n / 10 });
	}

	/// <summary>
	/// Lazily maps each slot to an int in array order, so the images line up with the row's clones.
	/// </summary>
	static IEnumerable<int> Foods(StatusFood[] s, Func<StatusFood, int> f) {
		foreach(StatusFood x in s) {
			yield return f(x);
		}
	}

	[Fact]
	public void PlayShowsWhatGameMainComputedEachTurn() {
		using(Play p = Game(2, 5)) {
			// At 1.75 s each character shows pose 1, and only Sie carries a balloon.
			List<string> show = p.Do("wait 1.75\nshow");
			Assert.Contains(SIE + ": CharacterSie.image[1]", show);
			Assert.Contains(SIE + "/preBalloon(Clone)/CharacterMessage: CharacterMessage.image[1]", show);
			Assert.Contains("  GameMain/GameCharacter/CharacterPati: CharacterPati.image[1]", show);
			Assert.Contains("  GameMain/GameCharacter/CharacterRu: CharacterRu.image[1]", show);
			Assert.DoesNotContain(show, l => l.Contains("CharacterPati/preBalloon") || l.Contains("CharacterRu/preBalloon"));

			MainDataGame d = Data(p);
			Animation main = p.Find<Animation>("GameMain");
			// The rows are drawn from the first turn on.
			WaitFor(p, () => main.IsPlaying("game_main"));
			HashSet<string> seen = new HashSet<string>();
			// Up to 520 steps of 0.25 s, about 130 s, stopping once all eight marks are seen: the
			// six rows, "combo" and "clear".
			for(int t = 0; t < 520 && seen.Count < 8; t++) {
				show = p.Do("wait 0.25\nshow");
				// From game_main's turnHalf on, the pot has taken the belt's foods and the counters are new.
				bool half = !main.IsPlaying("game_main") || main["game_main"].time > 0.5f;
				List<int> belt = new List<int>();
				// The belt is flattened column by column, so cell (x, y) sits at index x * 5 + y
				// of the 35 entries, the order show lists FoodBelt's clones.
				for(int x = 0; x < 7; x++) {
					for(int y = 0; y < 5; y++) {
						belt.Add(d.belt[x, y]);
					}
				}
				List<string> middle = new List<string>();
				foreach(StatusFood f in d.cookmiddle) {
					// Every cookmiddle slot has a sprite, even food 0; a smoke line follows only a
					// non-empty one.
					middle.Add(Line(FOOD + "FoodCookToMiddle", "preFoodData", f.food));
					if(f.food != 0) {
						middle.Add(SMOKE);
					}
				}
				// Each row gives its path, its expected lines and whether it holds food this step;
				// from the half on, the cook row is expected at image 0 in every slot whatever
				// beltcook holds, and the black cat row counts only with food 37.
				var rows = new (string path, List<string> lines, bool food)[] {
					("FoodBelt", Lines(FOOD + "FoodBelt", "preFoodData", belt), belt.Exists(f => f != 0)),
					("FoodBeltToStock", Lines(FOOD + "FoodBeltToStock", "preFoodData", Foods(d.beltstock, f => f.food)), Array.Exists(d.beltstock, f => f.food != 0)),
					("FoodBeltToCook", Lines(FOOD + "FoodBeltToCook", "preFoodData", Foods(d.beltcook, f => half ? 0 : f.food)), !half && Array.Exists(d.beltcook, f => f.food != 0)),
					("FoodLost", Lines(FOOD + "FoodLost", "preFoodData", d.lost), Array.Exists(d.lost, f => f != 0)),
					("FoodCookToMiddle", middle, middle.Contains(SMOKE)),
					("FoodBlackCat", Lines(FOOD + "FoodBlackCat", "preFoodData", new int[] { d.catmiddle.food }), d.catmiddle.food == 37),
				};
				foreach(var r in rows) {
					// Whole-list equality, so a missing, extra or reordered sprite fails.
					Assert.Equal(r.lines, Under(show, FOOD + r.path));
					if(r.food) {
						seen.Add(r.path);
					}
				}
				string info = "GameMain/GameInfo/";
				// The clear sweet is checked each step; the counters only from the half on, when
				// they are renewed.
				Assert.Equal(Lines(info + "GameClear/ClearSweet", "preGameSweet", new int[] { d.clearsweet }), Under(show, info + "GameClear/ClearSweet"));
				if(half) {
					Assert.Equal(Digits(info + "GameClear/ClearCount", "preClearCount", d.clearcount), Under(show, info + "GameClear/ClearCount"));
					// With cookcombo at 0 or 1 both CookCombo and CookCount must show no sprites
					// at all.
					bool combo = d.cookcombo > 1;
					Assert.Equal(combo ? Digits(info + "GameCookComboBonus/CookCombo", "preCookCombo", d.cookcombo) : new List<string>(), Under(show, info + "GameCookComboBonus/CookCombo"));
					Assert.Equal(combo ? Digits(info + "GameCookComboBonus/CookCount", "preCookCount", d.cookcount) : new List<string>(), Under(show, info + "GameCookComboBonus/CookCount"));
					if(combo) {
						seen.Add("combo");
					}
					if(d.clearcount < 4) {		// stage 2 starts at 4
						seen.Add("clear");
					}
				}
			}
			Assert.Equal(8, seen.Count);
			// The last show of the loop also has Sie in pose 4.
			Assert.Contains(SIE + ": CharacterSie.image[4]", show);
		}
	}

	[Fact]
	public void EndShowsTheResultMessageBeforeOk() {
		using(Play p = Game(0, 5)) {
			MainDataGame d = Data(p);
			// GameManager hides GameEnd in its first Update and shows it at the game over.
			p.Do("wait 1");
			WaitFor(p, () => GameObject.Find("GameEnd") != null);
			List<string> show = Under(p.Do("show"), "GameEnd");
			// Before any result, GameEnd shows only the black line.
			Assert.Equal(new List<string> { "  GameEnd/preBlackLine(Clone): preBlackLine" }, show);

			// endresult stays 0 until the game decides its result.
			WaitFor(p, () => d.endresult != 0);
			show = p.Do("wait 2.5\nshow");
			Assert.Equal(CommonConst.GAMEEND_SUCCESS, d.endresult);
			Assert.Contains("  GameEnd/GameEndClearMessage: GameEndClearMessage.image[0]", show);
			Assert.DoesNotContain(show, l => l.Contains("GameEndLoseMessage"));
			Assert.Contains(SIE + ": CharacterSie.image[2]", show);
			Assert.Contains(SIE + "/preBalloon(Clone)/CharacterMessage: CharacterMessage.image[4]", show);
			// The clear count reached 0 and shows a single zero digit.
			Assert.Equal(Digits("GameMain/GameInfo/GameClear/ClearCount", "preClearCount", 0), Under(show, "GameMain/GameInfo/GameClear/ClearCount"));
			Assert.Contains("scene menu", p.Do("ok\nwait 3"));
		}
	}

	// A clear over the target score and a fail each show their own message; Sie takes the matching pose.
	[Fact]
	public void EachResultShowsItsMessage() {
		// A target of 1 is beaten by any score, so the clear ends as a hi score.
		using(Play p = Game(0, 1, c => c.dataStage[0].cardpoint = 1)) {
			MainDataGame d = Data(p);
			WaitFor(p, () => d.endresult != 0);
			List<string> show = p.Do("wait 2.5\nshow");
			Assert.Equal(CommonConst.GAMEEND_HISCORE, d.endresult);
			Assert.Contains("  GameEnd/GameEndClearMessage: GameEndClearMessage.image[1]", show);
			Assert.Contains(SIE + ": CharacterSie.image[2]", show);
		}
		// Five seconds run out before the clear count does, so this game fails.
		using(Play p = Game(0, 1, c => c.dataStage[0].time = 5)) {
			MainDataGame d = Data(p);
			WaitFor(p, () => d.endresult != 0);
			List<string> show = p.Do("wait 0.5\nshow");
			Assert.Equal(CommonConst.GAMEEND_FAILURE, d.endresult);
			Assert.Contains("  GameEnd/GameEndLoseMessage/EndLoseMessageData: EndLoseMessageData.image[0]", show);
			Assert.DoesNotContain(show, l => l.Contains("GameEndClearMessage"));
			Assert.Contains(SIE + ": CharacterSie.image[3]", show);
			// The lose message starts at x 0 and one second later sits at 3.65, with its data at
			// -0.25.
			Transform lose = GameObject.Find("GameEnd/GameEndLoseMessage").transform;
			Assert.Equal(0f, lose.localPosition.x);
			p.Do("wait 1");
			Assert.Equal(3.65f, lose.localPosition.x);
			Assert.Equal(-0.25f, lose.Find("EndLoseMessageData").localPosition.x);
		}
	}

	// Swapping two foods on the belt redraws them at once, not at the next turn.
	[Fact]
	public void SwapRedrawsTheBeltAtOnce() {
		using(Play p = Game(0, 1)) {
			MainDataGame d = Data(p);
			Animation main = p.Find<Animation>("GameMain");
			// Waits for the first half of a turn with two differing cells, so the swap changes
			// what is drawn.
			WaitFor(p, () => main.IsPlaying("game_main") && main["game_main"].time < 0.5f && d.belt[2, 1] != d.belt[3, 1]);
			int a = d.belt[2, 1], b = d.belt[3, 1];
			// Cell (x, 1) is at screen (130 + 64x, 218).
			List<string> show = p.Do("click 258 218\nclick 322 218\nshow");
			Assert.Equal(b, d.belt[2, 1]);
			Assert.Equal(a, d.belt[3, 1]);
			List<string> belt = Under(show, FOOD + "FoodBelt");
			// Index x * 5 + y: cell (2, 1) is entry 11 and (3, 1) is entry 16.
			Assert.Equal(Line(FOOD + "FoodBelt", "preFoodData", b), belt[2 * 5 + 1]);
			Assert.Equal(Line(FOOD + "FoodBelt", "preFoodData", a), belt[3 * 5 + 1]);
		}
	}

	// The pause stops each new part's clip where it was, and the restart plays it on from there.
	[Fact]
	public void PauseHoldsTheClipsAndResumesThem() {
		using(Play p = Game(2, 1)) {
			MainDataGame d = Data(p);
			Animation main = p.Find<Animation>("GameMain");
			// Waits for a turn just started, with food in both the stock and cook rows, so their
			// per-slot clips run too.
			WaitFor(p, () => main.IsPlaying("game_main") && main["game_main"].time < 0.2f && Array.Exists(d.beltcook, f => f.food != 0) && Array.Exists(d.beltstock, f => f.food != 0));
			List<(Animation a, string clip)> clips = new List<(Animation, string)> {
				(p.Find<Animation>(FOOD + "FoodBelt"), "game_food_belt"),
				(p.Find<Animation>(FOOD + "FoodLost"), "game_food_lost"),
				(p.Find<Animation>(FOOD + "FoodCookToMiddle"), "game_food_cook_middle"),
				(p.Find<Animation>("GameMain/GameCharacter/CharacterSie"), "game_character_sie_turn"),
			};
			Transform stock = GameObject.Find(FOOD + "FoodBeltToStock").transform;
			Transform cook = GameObject.Find(FOOD + "FoodBeltToCook").transform;
			// Stock slot i plays game_food_belt_stock(i + 1); cook slot i appends i + 1 and card +
			// 1, so slot 0 with card 2 plays "game_food_belt_cook13".
			for(int i = 0; i < 5; i++) {
				if(d.beltstock[i].food != 0) {
					clips.Add((stock.GetChild(i).gameObject.GetComponent<Animation>(), "game_food_belt_stock" + (i + 1)));
				}
				if(d.beltcook[i].food != 0) {
					clips.Add((cook.GetChild(i).gameObject.GetComponent<Animation>(), "game_food_belt_cook" + (i + 1) + (d.beltcook[i].card + 1)));
				}
			}
			Assert.All(clips, c => Assert.True(c.a.IsPlaying(c.clip), c.clip));
			// Times read before the pause, one per clip, in list order.
			float[] was = clips.ConvertAll(c => c.a[c.clip].time).ToArray();

			p.Do("space\nwait 1");
			Assert.All(clips, c => Assert.False(c.a.IsPlaying(c.clip), c.clip));
			p.Do("ok");
			WaitFor(p, () => GameObject.Find("GameStop") == null);
			for(int i = 0; i < clips.Count; i++) {
				Assert.True(clips[i].a.IsPlaying(clips[i].clip), clips[i].clip);
				// The clip may have run at most 0.1 s past where the pause held it.
				Assert.InRange(clips[i].a[clips[i].clip].time, was[i], was[i] + 0.1f);
			}
		}
	}
}
