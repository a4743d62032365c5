/*
 * Builds the opening scene's objects in code: a camera, a manager with its sound, a black cover
 * with fade clips, three frame sprites under one parent, the picture sprites, the message image
 * and the guide. Each object gets its behaviour and its animation clips, and the main picture, the
 * moving picture and the message start with their renderers off.
 */
using UnityEngine;

// The opening scene; GameData comes on from the title scene. The story takes about 43 s:
// fade in, frames, 6 pictures and 10 messages, the scale, fade out.
public static class OpeningScene {
	public static void Build() {
		Kit.Camera();

		GameObject manager = Kit.Obj("OpeningManager", null);
		// AddComponent runs Awake at once, so the AudioSource goes on before OpeningManager and is
		// already there if that Awake looks for it.
		manager.AddComponent<AudioSource>();
		manager.AddComponent<OpeningManager>().sound = Kit.Sound("OpeningManager.sound");

		GameObject black = Kit.Sprite("OpeningBlack", null);
		black.AddComponent<OpeningBlack>();
		Animation a = Kit.Anim(black);
		Kit.Clip(a, "opening_fade_in", 1.5f, "eventEndAnimeFadeIn");
		Kit.Clip(a, "opening_fade_out", 1.5f, "eventEndAnimeFadeOut");

		GameObject waku = Kit.Obj("OpeningWaku", null);
		GameObject w1 = Kit.Sprite("waku_1", waku);
		w1.AddComponent<OpeningWaku1>();
		Kit.Clip(Kit.Anim(w1), "opening_waku1", 3f, "eventEndAnimeWaku1");
		GameObject w2 = Kit.Sprite("waku_2", waku);
		w2.AddComponent<OpeningWaku2>();
		Kit.Anim(w2, "opening_waku2");
		GameObject w3 = Kit.Sprite("waku_3", waku);
		w3.AddComponent<OpeningWaku3>();
		Kit.Anim(w3, "opening_waku3", "opening_waku3_scale");

		GameObject picture = Kit.Obj("OpeningPicture", null);
		GameObject part = Kit.Sprite("opening_0", picture);
		part.AddComponent<OpeningPart>();
		Kit.Anim(part, "opening_part");
		GameObject first = Kit.Sprite("opening_1", picture);
		first.AddComponent<OpeningFirst>();
		Kit.Anim(first, "opening_first");
		// Six images, one per picture; the moving picture below holds five, one fewer.
		GameObject main = Kit.Image<OpeningMain>("opening_main", picture, 6).gameObject;
		main.GetComponent<Renderer>().enabled = false;
		// The same local a is reused for this object's clips.
		a = Kit.Anim(main);
		Kit.Clip(a, "opening_nomessage", 2f, "eventEndAnimeNoMessage");
		Kit.Clip(a, "opening_picture_scale", 3f, "eventEndAnimePictureScale");
		GameObject move = Kit.Image<OpeningMove>("opening_move", picture, 5).gameObject;
		move.GetComponent<Renderer>().enabled = false;
		Kit.Clip(Kit.Anim(move), "opening_move", 1.5f, "eventEndAnimeChangePicture");

		GameObject message = Kit.Image<OpeningMessage>("OpeningMessage", null, 10).gameObject;
		message.GetComponent<Renderer>().enabled = false;
		Kit.Clip(Kit.Anim(message), "opening_message", 2.5f, "eventEndAnimeMessage");

		Kit.Anim(Kit.Sprite("OpeningGuide", null), "opening_guide_in");
	}
}
