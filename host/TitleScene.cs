/*
 * Builds the title scene: GameData holds the shared data, its three sounds, the message box with
 * its error and button images, and the arrow cursor. Then come the title manager with its sound,
 * the black cover with its three clips, the logo and the main title.
 */
using UnityEngine;

// The title scene, with GameData that lives on through every later scene.
public static class TitleScene {
	public static void Build() {
		Kit.Camera();

		GameObject data = Kit.Obj("GameData", null);
		data.AddComponent<AudioSource>();
		// The AudioSource was added first, so it exists when CommonData's Awake runs.
		data.AddComponent<CommonData>().sound = Kit.Sounds("GameData", 3);
		GameObject box = Kit.Obj("MessageBox", data);
		box.AddComponent<MessageBox>();
		Kit.Image<MessageError>("MessageError", box, 7);
		Kit.Image<MessageBoxButton>("MessageBoxButton", box, 2);
		Kit.Image<ArrowCursor>("ArrowCursor", data, 3);

		GameObject manager = Kit.Obj("TitleManager", null);
		manager.AddComponent<AudioSource>();
		manager.AddComponent<TitleManager>().sound = Kit.Sound("TitleManager.sound");

		GameObject black = Kit.Sprite("TitleBlack", null);
		black.AddComponent<TitleBlack>();
		Animation a = Kit.Anim(black);
		Kit.Clip(a, "title_black_logo", 2f, "endBlackLogo");
		Kit.Clip(a, "title_black_main_in", 1f, "endBlackTitle");
		Kit.Clip(a, "title_black_main_out", 1f, "endBlackOut");

		Kit.Sprite("TitleLogo", null);
		Kit.Anim(Kit.Sprite("TitleMain", null), "title_main_in");
	}
}
