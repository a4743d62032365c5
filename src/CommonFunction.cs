using UnityEngine;

//component of common function
public class CommonFunction {

	//Animation Control Function
	public static void turnAnime(Animation anime, string name) {
		// A clip that is already playing is stopped first, so Play restarts it from the beginning.
		if (anime.IsPlaying (name)) {
			anime.Stop (name);
		}
		anime.Play (name);
	}
}
