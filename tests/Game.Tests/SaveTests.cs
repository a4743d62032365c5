/*
 * Tests the save record and its encrypted file. They write values into a DataSaveBeltus, turn it
 * into one text line and read it back, then push each field one step past its limit, and finally
 * round-trip text through FileOperator and feed it bad or missing files. The record's check and
 * setData and FileOperator's saveFile all return false on success and true on failure.
 */
using System.IO;
using Xunit;

// The save record and its encrypted file, as CommonData writes and reads them.
public class SaveTests {
	private static readonly string PASS = Play.PASS;

	[Fact]
	public void RecordRoundTrip() {
		DataSaveBeltus save = new DataSaveBeltus();
		save.version = "0200";
		save.food[19] = CommonConst.ON;
		save.stage[9].hiScore = 123456;
		save.stage[9].maxCookCombo = 12;
		save.stage[9].maxRecipeCombo[3] = 7;
		save.opening = 1;
		// False here means the record passes its own limits.
		Assert.False(save.check());
		string line = save.getData();
		// The record always turns into a line of 512 characters, whatever the values.
		Assert.Equal(512, line.Length);

		DataSaveBeltus back = new DataSaveBeltus();
		Assert.False(back.setData(line));
		Assert.Equal(1, back.food[19]);
		Assert.Equal(123456, back.stage[9].hiScore);
		Assert.Equal(12, back.stage[9].maxCookCombo);
		Assert.Equal(7, back.stage[9].maxRecipeCombo[3]);
		Assert.Equal(1, back.opening);
		// A line cut short is refused.
		Assert.True(back.setData(line.Substring(0, 400)));
		// The high score is written as nine zero-padded digits, so one letter among them makes the
		// whole line unreadable.
		Assert.True(back.setData(line.Replace("000123456", "00012x456")));
	}

	[Fact]
	public void CheckRefusesWhatDoesNotFit() {
		DataSaveBeltus save = new DataSaveBeltus();
		// A fresh record fails the check until its version is set.
		Assert.True(save.check());
		save.version = "0200";
		save.food[0] = 4;
		// Each step sets one field one past its limit, then puts it back at the limit before the
		// next. The final false shows that 3, 999999999, 999, 99 and 1 are all accepted.
		Assert.True(save.check());
		save.food[0] = 3;
		save.stage[0].hiScore = 1000000000;
		Assert.True(save.check());
		save.stage[0].hiScore = 999999999;
		save.stage[0].maxCookCombo = 1000;
		Assert.True(save.check());
		save.stage[0].maxCookCombo = 999;
		save.stage[0].maxRecipeCombo[0] = 100;
		Assert.True(save.check());
		save.stage[0].maxRecipeCombo[0] = 99;
		save.opening = 2;
		Assert.True(save.check());
		save.opening = 1;
		Assert.False(save.check());
	}

	[Fact]
	public void EncryptedFileRoundTrip() {
		string file = Path.GetTempFileName();
		FileOperator fo = new FileOperator();
		Assert.False(fo.saveFile(file, "hello save", PASS, 100));
		Assert.NotEqual("hello save", File.ReadAllText(file));
		Assert.Equal("hello save", fo.loadFile(file, PASS, 100));

		File.WriteAllText(file, "not an encrypted file");
		// Text that was not written by saveFile, and a file that no longer exists, both load as
		// null.
		Assert.Null(fo.loadFile(file, PASS, 100));
		File.Delete(file);
		Assert.Null(fo.loadFile(file, PASS, 100));
	}
}
