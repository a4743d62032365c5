using UnityEngine;

// The menu scene: main menu, stage select, how to play and staff, each with the prefabs it copies.
// GameData comes on from the title scene.
public static class MenuScene {
	public static void Build() {
		GameObject camera = Kit.Obj("Main Camera", null);
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(4, -3, -10);

		GameObject manager = Kit.Image<MenuManager>("MenuManager", null, 4).gameObject;
		manager.AddComponent<AudioSource>().clip = Kit.Sound("MenuManager.clip");
		Animation a = Kit.Anim(manager, "menu_bgm_out");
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
		MenuMain main = Part<MenuMain>("MenuMain", null, false);
		main.gameObject.AddComponent<AudioSource>();
		main.sound = Kit.Sounds("MenuMain", 2);
		GameObject waku = Kit.Image<MenuMainWaku>("preMainWaku", null, 2).gameObject;
		Kit.Image<MenuMainTitle>("MainTitle", waku, 5);
		Kit.Image<MenuMainEiji>("MainEiji", waku, 10);
		Kit.Image<MenuMainBowl>("MainBowl", waku, 2);
		Part<MenuMainWakuFrame>("MainMenuWakuFrame", main.gameObject, false, "menu_main_waku_in", "menu_main_waku_out").preMainWaku = Engine.Prefab(waku);
	}

	private static void StageScreen() {
		MenuStage stage = Part<MenuStage>("MenuStage", null, false);
		stage.gameObject.AddComponent<AudioSource>();
		stage.sound = Kit.Sounds("MenuStage", 3);
		GameObject sweet = Kit.Image<MenuStageSweetWaku>("preSweetWaku", null, 2).gameObject;
		Kit.Image<MenuStageSweet>("StageSweet", sweet, 7);
		Part<MenuStageStand>("StageStand", stage.gameObject, false, "menu_stage_stand_in", "menu_stage_stand_out").preSweetWaku = Engine.Prefab(sweet);
		GameObject info = Part<MenuStageInfo>("StageInfo", stage.gameObject, false, "menu_stage_info_in", "menu_stage_info_out").gameObject;

		MenuStageInfoFix fix = Part<MenuStageInfoFix>("StageInfoFix", info, false);
		fix.preStageLine = Engine.Prefab(Part<MenuStageLine>("preStageLine", null, true, "menu_stage_line_in").gameObject);
		GameObject wakuL = Part<MenuStageSubWakuL>("preStageSubWakuL", null, true, "menu_stage_wakul_in").gameObject;
		Kit.Image<MenuStageSubTitleL>("StageSubTitleL", wakuL, 2);
		fix.preStageSubWakuL = Engine.Prefab(wakuL);
		GameObject wakuS = Part<MenuStageSubWakuS>("preStageSubWakuS", null, true, "menu_stage_wakus_in").gameObject;
		Kit.Image<MenuStageSubTitleS>("StageSubTitleS", wakuS, 5);
		fix.preStageSubWakuS = Engine.Prefab(wakuS);

		// The figures: digits the code turns on, the combo foods by card id - 1 (ids 1-20).
		MenuStageInfoVariable variable = Part<MenuStageInfoVariable>("StageInfoVariable", info, false);
		GameObject v = variable.gameObject;
		Part<MenuStageNo>("StageNo", v, false).preStageNo = Digits<MenuStageNumber>("preStageNo", 10);
		Kit.Image<MenuStageName>("StageName", v, 10);
		GameObject clear = Part<MenuStageClear>("StageClear", v, false).gameObject;
		Part<MenuStageClearNo>("StageClearNo", clear, false).preClearNumber = Digits<MenuStageClearNumber>("preClearNumber", 10);
		Part<MenuStageLimit>("StageLimit", v, false).preLimitNumber = Engine.Prefab(Kit.Image<MenuStageLimitNumber>("preLimitNumber", null, 7).gameObject);
		GameObject number = Digits<MenuStageComboNumber>("preComboNumber", 12);
		Part<MenuStageCookCombo>("StageCookCombo", v, false).preComboData = Engine.Prefab(ComboData("preComboData", null, number));
		GameObject combo = Part<MenuStageCombo>("preSweetCombo", null, false).gameObject;
		GameObject food = Kit.Image<MenuStageComboWaku>("StageComboWaku", combo, 2).gameObject;
		Kit.Image<MenuStageComboFood>("StageComboFood", food, 20).GetComponent<Renderer>().enabled = false;
		ComboData("StageComboData", combo, number);
		Part<MenuStageSweetCombo>("StageSweetCombo", v, false).preSweetCombo = Engine.Prefab(combo);
		GameObject point = Part<MenuStagePoint>("prePoint", null, false).gameObject;
		Kit.Sprite("StagePointCrown", point).GetComponent<Renderer>().enabled = false;
		Part<MenuStagePointData>("StagePointData", point, false).prePointNumber = Digits<MenuStagePointNumber>("prePointNumber", 12);
		Kit.Sprite("StagePointOver", point);
		variable.prePoint = Engine.Prefab(point);
	}

	private static void HowtoScreen() {
		MenuHowto howto = Part<MenuHowto>("MenuHowto", null, false, "menu_howto_waku_in", "menu_howto_waku_out");
		howto.gameObject.AddComponent<AudioSource>();
		howto.sound = Kit.Sounds("MenuHowto", 2);
		GameObject pieces = Part<MenuHowtoBase>("preBase", null, false).gameObject;
		Kit.Image<MenuHowtoImage>("HowtoImage", pieces, 14);
		Kit.Image<MenuHowtoData>("HowtoData", pieces, 14);
		Kit.Image<MenuHowtoCharacter>("HowtoCharacter", pieces, 14);
		MenuHowtoMain page = Part<MenuHowtoMain>("preHowtoMain", null, false);
		Kit.Image<MenuHowtoName>("HowtoName", page.gameObject, 4);
		page.preBase = Engine.Prefab(pieces);
		howto.preHowtoMain = Engine.Prefab(page.gameObject);

		GameObject waku = Kit.Image<MenuHowtoWaku>("preHowtoWaku", null, 2).gameObject;
		for(int i = 1; i <= 7; i++) {
			Kit.Anim(waku, "menu_howto_waku_in" + i, "menu_howto_waku_out" + i);
		}
		Kit.Image<MenuHowtoTitle>("HowtoTitle", waku, 7);
		Part<MenuHowtoMenuWaku>("HowtoMenuWaku", howto.gameObject, false).preHowtoWaku = Engine.Prefab(waku);
	}

	private static void StaffScreen() {
		MenuStaff staff = Part<MenuStaff>("MenuStaff", null, false);
		staff.gameObject.AddComponent<AudioSource>();
		staff.soundCancel = Kit.Sound("MenuStaff.soundCancel");

		GameObject data = Part<MenuStaffMainData>("StaffMainData", staff.gameObject, false).gameObject;
		GameObject credit = Engine.Prefab(Kit.Image<MenuStaffData>("preStaffData", null, 10).gameObject);
		Part<MenuStaffMainDataL>("StaffMainDataL", data, false, "menu_staff_data_l_in", "menu_staff_data_l_out").preStaffData = credit;
		Part<MenuStaffMainDataR>("StaffMainDataR", data, false, "menu_staff_data_r_in", "menu_staff_data_r_out").preStaffData = credit;

		// The figures walk in, then one at a time, at random, plays its loop.
		GameObject kobito = Part<MenuStaffMainKobito>("StaffMainKobito", staff.gameObject, false).gameObject;
		GameObject figure = Kit.Image<MenuStaffKobito>("preStaffKobito", null, 6).gameObject;
		Animation a = Kit.Anim(figure, "menu_staff_kobito_l_in", "menu_staff_kobito_r_in", "menu_staff_kobito_l_out", "menu_staff_kobito_r_out", "menu_staff_kobito_rt_out");
		Kit.Clip(a, "menu_staff_kobito_loop", Kit.CLIP, "eventEndAnimeStaffKobitoLoop");
		Engine.Prefab(figure);
		MenuStaffMainKobitoL left = Part<MenuStaffMainKobitoL>("StaffMainKobitoL", kobito, false, "menu_staff_kobitomove_l_out");
		Kit.Clip(left.GetComponent<Animation>(), "menu_staff_kobitomove_l_in", Kit.CLIP, "eventEndAnimeMenuStaffIn");
		left.preStaffKobito = figure;
		Part<MenuStaffMainKobitoR>("StaffMainKobitoR", kobito, false, "menu_staff_kobitomove_r_in", "menu_staff_kobitomove_r_out").preStaffKobito = figure;
		Part<MenuStaffMainKobitoRTumble>("StaffMainKobitoRTumble", kobito, false, "menu_staff_kobitomove_rt_out");
	}

	// An object with the script T, a blank sprite when sprite is set, and clips with no events.
	private static T Part<T>(string name, GameObject parent, bool sprite, params string[] clips) where T : MonoBehaviour {
		GameObject go = sprite ? Kit.Sprite(name, parent) : Kit.Obj(name, parent);
		if(clips.Length > 0) {
			Kit.Anim(go, clips);
		}
		return go.AddComponent<T>();
	}

	// A digit prefab, hidden until the code shows it.
	private static GameObject Digits<T>(string name, int n) where T : ImageMonoBehaviour {
		T t = Kit.Image<T>(name, null, n);
		t.GetComponent<Renderer>().enabled = false;
		return Engine.Prefab(t.gameObject);
	}

	// A combo count: two digits under StageComboKeta.
	private static GameObject ComboData(string name, GameObject parent, GameObject number) {
		GameObject go = Part<MenuStageComboData>(name, parent, false).gameObject;
		Part<MenuStageComboKeta>("StageComboKeta", go, false).preComboNumber = number;
		return go;
	}
}
