/*
 * Stores one stage's records as a 30-character block: a 9-digit high score, a 3-digit cook combo,
 * four 2-digit recipe combos and 10 characters of yobi. check keeps each number within its digit
 * count so that getData's padding keeps the block at 30 characters, and setData reads the same
 * offsets back.
 */
using System.Text;

//component of save data of each stage
public class DataSaveStage {

	public int hiScore;
	public int maxCookCombo;
	public int[] maxRecipeCombo;
	public string yobi;


	public DataSaveStage() {
		hiScore = 0;
		maxCookCombo = 0;
		maxRecipeCombo = new int[CommonConst.ITEM_CARD];
		yobi = string.Empty;
		for(var i = 0; i < maxRecipeCombo.Length; i ++) {
			maxRecipeCombo[i] = 0;
		}
	}

	public void setData(string line) {
		string s = null;

		// No try here; a short block or bad digits throw to the caller.
		hiScore = int.Parse(line.Substring(0, 9));
		maxCookCombo = int.Parse(line.Substring(9, 3));
		s = line.Substring(12, 8);
		for(var i = 0; i < maxRecipeCombo.Length; i++) {
			maxRecipeCombo[i] = int.Parse(s.Substring(i * 2, 2));
		}
		yobi = line.Substring(20, 10);
	}

	public string getData() {

		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(29);

		stringBuilder.Append(hiScore.ToString().PadLeft(9, '0'));
		stringBuilder.Append(maxCookCombo.ToString().PadLeft(3, '0'));
		for(var i = 0; i < maxRecipeCombo.Length; i++) {
			stringBuilder.Append(maxRecipeCombo[i].ToString().PadLeft(2, '0'));
		}
		stringBuilder.Append(yobi.PadRight(10, ' '));
		return stringBuilder.ToString();
	}

	public bool check() {
		if(hiScore > 999999999) {
			return true;
		}
		if(maxCookCombo > 999) {
			return true;
		}
		for(var i = 0; i < maxRecipeCombo.Length; i++) {
			if(maxRecipeCombo[i] > 99) {
				return true;
			}
		}
		if(yobi.Length > 10) {
			return true;
		}

		return false;
	}
}
