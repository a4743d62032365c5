//component of stage.dat
public class DataFileStage {
	//stage
	public int sweet;
	public int middle1;
	public int middle2;
	public int middle3;
	public int time;
	public int clear;
	public int cardpoint;
	public int highpoint;

	//game
	public int[,] stage;

	public DataFileStage() {
		sweet = CommonConst.OFF;
		middle1 = CommonConst.OFF;
		middle2 = CommonConst.OFF;
		middle3 = CommonConst.OFF;
		time = CommonConst.OFF;
		clear = CommonConst.OFF;
		cardpoint = CommonConst.OFF;
		highpoint = CommonConst.OFF;
		stage = null;
	}

	public bool setStageData(string line) {

		try {
			// Fixed-width layout of 36 characters: six 3-digit fields, then two 9-digit fields.
			// Returns true if any field is short or not numeric.
			sweet = int.Parse(line.Substring(0, 3));
			middle1 = int.Parse(line.Substring(3, 3));
			middle2 = int.Parse(line.Substring(6, 3));
			middle3 = int.Parse(line.Substring(9, 3));
			time = int.Parse(line.Substring(12, 3));
			clear = int.Parse(line.Substring(15, 3));
			cardpoint = int.Parse(line.Substring(18, 9));
			highpoint = int.Parse(line.Substring(27, 9));
		}
		catch {
			return true;
		}
		return false;
	}

	public bool setGameData(string line) {
		try {
			// Colon-separated groups of five 3-digit numbers; for example, two groups give a 2 by
			// 5 array. On failure, stage already holds the new, partly filled array.
			string[] s = line.Split(':');
			stage = new int[s.Length, 5];
			for(var i = 0; i < s.Length; i++) {
				for(var j = 0; j < 5; j++) {
					stage[i, j] = int.Parse(s[i].Substring(j * 3, 3));
				}
			}
		}
		catch {
			return true;
		}
		return false;
	}
}
