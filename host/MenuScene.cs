/*
 * Builds the menu scene through Kit: a manager with its title and guide images, a fade layer, then
 * one root object for each screen along with the prefabs its script copies. The title clips for
 * all four screens sit on the manager, and all of them end on the same two handlers. Each prefab
 * is built at the root with its children and taken out by Engine.Prefab or Kit.PreImage once
 * complete. Prefabs made by Digits come out with their renderer off.
 */
using UnityEngine;

// The menu scene: main menu, stage select, how to play and staff, each with the prefabs it copies.
// GameData comes on from the title scene.
public static class MenuScene {
	public static void Build() {
		Kit.Camera();

		GameObject manager = Kit.Image<MenuManager>("MenuManager", null, 4).gameObject;
		manager.AddComponent<AudioSource>().clip = Kit.Sound("MenuManager.clip");
		Animation a = Kit.Anim(manager, "menu_bgm_out");
		// Eight title clips, an in and an out for each screen, such as menu_title_stage_in. Every
		// in clip calls eventEndAnimeMenuTitleIn at its end, and every out clip calls
		// eventEndAnimeMenuTitleOut.
		foreach(string s in new string[] { "main", "stage", "howto", "staff" }) {
			Kit.Clip(a, "menu_title_" + s + "_in", Kit.CLIP, "eventEndAnimeMenuTitleIn");
			Kit.Clip(a, "menu_title_" + s + "_out", Kit.CLIP, "eventEndAnimeMenuTitleOut");
		}
		Kit.Image<MenuTitle>("MenuTitle", manager, 4);
		Kit.Image<MenuGuide>("MenuGuide", manager, 3);

		GameObject black = Kit.Sprite("MenuBlack", null);
		black.AddComponent<MenuBlack>();
		a = Kit.Anim(black);
		Kit.Clip(a, "menu_fade_in", Kit.CLIP, "eventEndAnimeFadeIn");
		Kit.Clip(a, "menu_fade_out", Kit.CLIP, "eventEndAnimeFadeOut");

		MainScreen();
		StageScreen();
		HowtoScreen();
		StaffScreen();
	}

	private static void MainScreen() {
		MenuMain main = Kit.Add<MenuMain>("MenuMain", null);
		main.gameObject.AddComponent<AudioSource>();
		main.sound = Kit.Sounds("MenuMain", 2);
		GameObject waku = Kit.Image<MenuMainWaku>("preMainWaku", null, 2).gameObject;
		Kit.Image<MenuMainTitle>("MainTitle", waku, 5);
		Kit.Image<MenuMainEiji>("MainEiji", waku, 10);
		Kit.Image<MenuMainBowl>("MainBowl", waku, 2);
		// The frame prefab is taken only after its title, eiji and bowl children are on it, so
		// each copy carries all three.
		Kit.Add<MenuMainWakuFrame>("MainMenuWakuFrame", main.gameObject, "menu_main_waku_in", "menu_main_waku_out").preMainWaku = Engine.Prefab(waku);
	}

	private static void StageScreen() {
		MenuStage stage = Kit.Add<MenuStage>("MenuStage", null);
		stage.gameObject.AddComponent<AudioSource>();
		stage.sound = Kit.Sounds("MenuStage", 3);
		GameObject sweet = Kit.Image<MenuStageSweetWaku>("preSweetWaku", null, 2).gameObject;
		Kit.Image<MenuStageSweet>("StageSweet", sweet, 7);
		Kit.Add<MenuStageStand>("StageStand", stage.gameObject, "menu_stage_stand_in", "menu_stage_stand_out").preSweetWaku = Engine.Prefab(sweet);
		GameObject info = Kit.Add<MenuStageInfo>("StageInfo", stage.gameObject, "menu_stage_info_in", "menu_stage_info_out").gameObject;

		MenuStageInfoFix fix = Kit.Add<MenuStageInfoFix>("StageInfoFix", info);
		fix.preStageLine = Kit.Prefab(Kit.Sprite("preStageLine", null), "menu_stage_line_in");
		// The line's script is added to the object that Kit.Prefab returned, after it has been
		// taken out.
		fix.preStageLine.AddComponent<MenuStageLine>();
		// The large and small sub frames are built the same way: a sprite with one in clip, a
		// script, and a title image child of 2 or 5 sprites.
		GameObject wakuL = Kit.Sprite("preStageSubWakuL", null);
		Kit.Anim(wakuL, "menu_stage_wakul_in");
		wakuL.AddComponent<MenuStageSubWakuL>();
		Kit.Image<MenuStageSubTitleL>("StageSubTitleL", wakuL, 2);
		fix.preStageSubWakuL = Engine.Prefab(wakuL);
		GameObject wakuS = Kit.Sprite("preStageSubWakuS", null);
		Kit.Anim(wakuS, "menu_stage_wakus_in");
		wakuS.AddComponent<MenuStageSubWakuS>();
		Kit.Image<MenuStageSubTitleS>("StageSubTitleS", wakuS, 5);
		fix.preStageSubWakuS = Engine.Prefab(wakuS);

		// The figures: digits the code turns on, the combo foods by card id - 1 (ids 1-20).
		MenuStageInfoVariable variable = Kit.Add<MenuStageInfoVariable>("StageInfoVariable", info);
		GameObject v = variable.gameObject;
		Kit.Add<MenuStageNo>("StageNo", v).preStageNo = Digits<MenuStageNumber>("preStageNo", 10);
		Kit.Image<MenuStageName>("StageName", v, 10);
		GameObject clear = Kit.Add<MenuStageClear>("StageClear", v).gameObject;
		Kit.Add<MenuStageClearNo>("StageClearNo", clear).preClearNumber = Digits<MenuStageClearNumber>("preClearNumber", 10);
		// Unlike the prefabs made by Digits, the limit number prefab keeps its renderer on.
		Kit.Add<MenuStageLimit>("StageLimit", v).preLimitNumber = Kit.PreImage<MenuStageLimitNumber>("preLimitNumber", 7);
		// One hidden 12-sprite number prefab serves both combo counts: the CookCombo prefab, and
		// the StageComboData inside each sweet combo.
		GameObject number = Digits<MenuStageComboNumber>("preComboNumber", 12);
		Kit.Add<MenuStageCookCombo>("StageCookCombo", v).preComboData = Engine.Prefab(ComboData("preComboData", null, number));
		// The sweet combo is built at the root and becomes a prefab only after its frame, its
		// hidden food image and its count are attached.
		GameObject combo = Kit.Add<MenuStageCombo>("preSweetCombo", null).gameObject;
		GameObject food = Kit.Image<MenuStageComboWaku>("StageComboWaku", combo, 2).gameObject;
		Kit.Image<MenuStageComboFood>("StageComboFood", food, 20).GetComponent<Renderer>().enabled = false;
		ComboData("StageComboData", combo, number);
		Kit.Add<MenuStageSweetCombo>("StageSweetCombo", v).preSweetCombo = Engine.Prefab(combo);
		GameObject point = Kit.Add<MenuStagePoint>("prePoint", null).gameObject;
		// In a point copy the crown starts hidden, while the over sprite shows.
		Kit.Sprite("StagePointCrown", point).GetComponent<Renderer>().enabled = false;
		Kit.Add<MenuStagePointData>("StagePointData", point).prePointNumber = Digits<MenuStagePointNumber>("prePointNumber", 12);
		Kit.Sprite("StagePointOver", point);
		variable.prePoint = Engine.Prefab(point);
	}

	private static void HowtoScreen() {
		MenuHowto howto = Kit.Add<MenuHowto>("MenuHowto", null, "menu_howto_waku_in", "menu_howto_waku_out");
		howto.gameObject.AddComponent<AudioSource>();
		howto.sound = Kit.Sounds("MenuHowto", 2);
		// Three images of 14 sprites each form the base prefab, which is set on the page before
		// the page itself is taken out.
		GameObject pieces = Kit.Add<MenuHowtoBase>("preBase", null).gameObject;
		Kit.Image<MenuHowtoImage>("HowtoImage", pieces, 14);
		Kit.Image<MenuHowtoData>("HowtoData", pieces, 14);
		Kit.Image<MenuHowtoCharacter>("HowtoCharacter", pieces, 14);
		MenuHowtoMain page = Kit.Add<MenuHowtoMain>("preHowtoMain", null);
		Kit.Image<MenuHowtoName>("HowtoName", page.gameObject, 4);
		page.preBase = Engine.Prefab(pieces);
		howto.preHowtoMain = Engine.Prefab(page.gameObject);

		GameObject waku = Kit.Image<MenuHowtoWaku>("preHowtoWaku", null, 2).gameObject;
		// Kit.Anim reuses the Animation already on the frame, so the seven passes add 14 clips,
		// menu_howto_waku_in1 and out1 through in7 and out7.
		for(int i = 1; i <= 7; i++) {
			Kit.Anim(waku, "menu_howto_waku_in" + i, "menu_howto_waku_out" + i);
		}
		Kit.Image<MenuHowtoTitle>("HowtoTitle", waku, 7);
		Kit.Add<MenuHowtoMenuWaku>("HowtoMenuWaku", howto.gameObject).preHowtoWaku = Engine.Prefab(waku);
	}

	private static void StaffScreen() {
		MenuStaff staff = Kit.Add<MenuStaff>("MenuStaff", null);
		staff.gameObject.AddComponent<AudioSource>();
		staff.soundCancel = Kit.Sound("MenuStaff.soundCancel");

		GameObject data = Kit.Add<MenuStaffMainData>("StaffMainData", staff.gameObject).gameObject;
		// One 10-sprite credit prefab serves both the left and the right column.
		GameObject credit = Kit.PreImage<MenuStaffData>("preStaffData", 10);
		Kit.Add<MenuStaffMainDataL>("StaffMainDataL", data, "menu_staff_data_l_in", "menu_staff_data_l_out").preStaffData = credit;
		Kit.Add<MenuStaffMainDataR>("StaffMainDataR", data, "menu_staff_data_r_in", "menu_staff_data_r_out").preStaffData = credit;

		// The figures walk in, then one at a time, at random, plays its loop.
		GameObject kobito = Kit.Add<MenuStaffMainKobito>("StaffMainKobito", staff.gameObject).gameObject;
		GameObject figure = Kit.Image<MenuStaffKobito>("preStaffKobito", null, 6).gameObject;
		Animation a = Kit.Anim(figure, "menu_staff_kobito_l_in", "menu_staff_kobito_r_in", "menu_staff_kobito_l_out", "menu_staff_kobito_r_out", "menu_staff_kobito_rt_out");
		// Only the loop clip reports its end, through eventEndAnimeStaffKobitoLoop.
		Kit.Clip(a, "menu_staff_kobito_loop", Kit.CLIP, "eventEndAnimeStaffKobitoLoop");
		Engine.Prefab(figure);
		MenuStaffMainKobitoL left = Kit.Add<MenuStaffMainKobitoL>("StaffMainKobitoL", kobito, "menu_staff_kobitomove_l_out");
		// The left mover gets its out clip through Kit.Add and its in clip here, with an end
		// event. The right mover's in clip has no event.
		Kit.Clip(left.GetComponent<Animation>(), "menu_staff_kobitomove_l_in", Kit.CLIP, "eventEndAnimeMenuStaffIn");
		left.preStaffKobito = figure;
		Kit.Add<MenuStaffMainKobitoR>("StaffMainKobitoR", kobito, "menu_staff_kobitomove_r_in", "menu_staff_kobitomove_r_out").preStaffKobito = figure;
		Kit.Add<MenuStaffMainKobitoRTumble>("StaffMainKobitoRTumble", kobito, "menu_staff_kobitomove_rt_out");
	}

	// A digit prefab, hidden until the code shows it.
	private static GameObject Digits<T>(string name, int n) where T : ImageMonoBehaviour {
		// The renderer is turned off on the prefab itself, so every copy starts hidden.
		GameObject go = Kit.PreImage<T>(name, n);
		go.GetComponent<Renderer>().enabled = false;
		return go;
	}

	// A combo count: two digits under StageComboKeta.
	private static GameObject ComboData(string name, GameObject parent, GameObject number) {
		// Builds the count object under parent, or at the root when parent is null, and gives its
		// StageComboKeta child the shared number prefab.
		GameObject go = Kit.Add<MenuStageComboData>(name, parent).gameObject;
		Kit.Add<MenuStageComboKeta>("StageComboKeta", go).preComboNumber = number;
		return go;
	}
}
