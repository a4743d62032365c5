/*
 * Holds the whole save record and converts it to and from one fixed-width string of 512
 * characters: a 4-character version, 20 one-digit food values, ten 30-character stage blocks, one
 * opening digit and 187 characters of yobi. setData fills the existing arrays and stage objects in
 * place, getData rebuilds the string, and check confirms each value still fits its width before a
 * write.
 */
using UnityEngine;

public class DataSaveBeltus {
	public string version;
	public int[] food;
	public DataSaveStage[] stage;
	public int opening;
	public string yobi;

	public DataSaveBeltus() {
		version = string.Empty;
		food = new int[20];
		stage = new DataSaveStage[10];
		opening = CommonConst.OFF;
		yobi = string.Empty;
		for(var i = 0; i < 20; i ++) {
			food[i] = 0;
		}
		for(var i = 0; i < 10; i ++) {
			stage[i] = new DataSaveStage();
		}
	}

	public bool setData(string line) {
		string s = null;
		try {
			version = line.Substring(0, 4);
			s = line.Substring(4, 20);
			for(var i = 0; i < 20; i++) {
				food[i] = int.Parse(s.Substring(i, 1));
			}
			// Each 30-character block goes to DataSaveStage.setData, which has no catch of its
			// own; its parse errors end up in this catch and give true.
			s = line.Substring(24, 300);
			for(var i = 0; i < 10; i++) {
				stage[i].setData(s.Substring(i * 30, 30));
			}
			s = line.Substring(324, 1);
			// Any character other than "1" reads as OFF.
			if(s != "1") {
				opening = CommonConst.OFF;
			}
			else {
				opening = CommonConst.ON;
			}
			yobi = line.Substring(325, 187);
		}
		catch {
			return true;
		}
		return false;
	}

	public string getData() {

		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(512);

		try {

			stringBuilder.Append(version);
	
			for(var i = 0; i < 20; i++) {
				stringBuilder.Append(food[i].ToString().PadLeft(1, '0'));
			}
	
			for(var i = 0; i < 10; i++) {
				stringBuilder.Append(stage[i].getData());
			}
	
			stringBuilder.Append(opening);
			stringBuilder.Append(yobi.PadRight(187, ' '));
			
		}
		catch {
			return null;
		}

		return stringBuilder.ToString();
	}

	public bool check() {
		if(version.Length != 4) {
			return true;
		}
		for(var i = 0; i < 20; i++) {
			// A food value above 3, an opening value above 1, or a yobi longer than its
			// 187-character field fails the check.
			if(food[i] > 3) {
				return true;
			}
		}
		for(var i = 0; i < 10; i++) {
			if(stage[i].check()) {
				return true;
			}
		}
		if(opening > 1) {
			return true;
		}
		if(yobi.Length > 187) {
			return true;
		}
		return false;
	}
}
