/*
 * Reads and writes text files encrypted with Rijndael, deriving the key and IV through
 * Rfc2898DeriveBytes (PBKDF2) from a password, a fixed salt and an iteration count. saveFile and
 * loadFile derive the key and IV from the same three inputs, so a file only decrypts with the
 * password and count it was written with. Failures are reported in two ways: saveFile and
 * checkDirectory return true, while loadFile and loadFileResources return null. isFileCheck
 * reports true when the file exists.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

//component of file load save process
public class FileOperator {

	private string salt;


	public FileOperator() {
		// The salt bytes are the UTF-8 encoding of this string; changing it leaves existing files
		// unreadable.
		salt = "SALT_PLACEHOLDER";
	}

	//ファイルの保存
	//fileName 保存先のファイル名
	//data 保存する文字列
	//pass 暗号化に使用するパスワード
	//repeat パスワードから暗号化キーを作成する時の反復回数
	//反復回数が多いほど、暗号設定が堅牢になるけど、暗号化と暗号解除に時間がかかる
	public bool saveFile(string fileName, string data, string pass, int repeat) {
		byte[] bData = null;
		try {
			// Any exception, whether from encryption or from writing, is reported as true.
			bData = encrypt(data, pass, repeat);
			File.WriteAllBytes(fileName, bData);
		}
		catch(Exception) {
			return true;
		}
		return false;
	}

	//ファイルの読み込み
	public string loadFile(string fileName, string pass, int repeat) {
		string data = null;
		byte[] bData = null;
		try {
			bData = File.ReadAllBytes(fileName);
			data = decrypt(bData, pass, repeat);
		}
		catch(Exception) {
			return null;
		}
		return data;
	}

	//Debug用--Assets内のリソースファイルのロード
	public string loadFileResources(string fileName, string pass, int repeat) {
		string data = null;
		TextAsset bData = null;
		try {
			// The name is given without an extension. A missing asset leaves bData null, so
			// reading bytes throws and the method returns null.
			bData = Resources.Load(fileName) as TextAsset;
			data = decrypt(bData.bytes, pass, repeat);
		}
		catch(Exception) {
			return null;
		}
		return data;
	}

	//ファイルの有無の確認
	public bool isFileCheck(string fileName) {
		bool fl = false;
		if(File.Exists(fileName)) {
			fl = true;
		}
		return fl;
	}

	//フォルダの存在確認と生成
	public bool checkDirectory(string folderName) {
		bool fl = false;
		try {
			// The folder is created only when absent; the method returns false both when it
			// existed and when it was created.
			if(!Directory.Exists(folderName)) {
				Directory.CreateDirectory (folderName);
			}
		}
		catch(Exception) {
			fl = true;
		}
		return fl;
	}

	//---------------------------------------------------------------------------
	//以下暗号化処理
	//---------------------------------------------------------------------------
	//RijndaelManagedのパスワードによる暗号化
	//data 暗号化する文字列
	//pass 暗号化に使用するパスワード
	private byte[] encrypt(string data, string pass, int repeat) {
		byte[] rgbKey = null;
		byte[] rgbIV = null;
		byte[] bData = null;
		byte[] returnData = null;

		//RijndaelManaged
		using RijndaelManaged rijndael = new RijndaelManaged();

		//キーとIVをパスワードから生成
		generateKeyFromPassword(pass, rijndael.KeySize, out rgbKey, rijndael.BlockSize, out rgbIV, repeat);
		// RijndaelManaged defaults to a 256-bit key and a 128-bit block, so the derived key is 32
		// bytes and the IV 16 bytes.
		rijndael.Key = rgbKey;
		rijndael.IV = rgbIV;

		//文字列をbyte型配列に変換
		bData = System.Text.Encoding.UTF8.GetBytes(data);

		//対称暗号化オブジェクトの作成
		using ICryptoTransform encryptor = rijndael.CreateEncryptor();

		//byte型配列を暗号化する
		returnData = encryptor.TransformFinalBlock(bData, 0, bData.Length);

		//暗号化したbyte型配列を返す
		return returnData;
	}

	//RijndaelManagedのパスワードによる暗号解除
	//bData 暗号解除するbyte型配列
	//pass 暗号化に使用するパスワード
	private string decrypt(byte[] bData, string pass, int repeat) {
		string data = string.Empty;
		byte[] rgbKey = null;
		byte[] rgbIV = null;
		byte[] returnData = null;

		//RijndaelManaged
		using RijndaelManaged rijndael = new RijndaelManaged();

		//キーとIVをパスワードから生成
		generateKeyFromPassword(pass, rijndael.KeySize, out rgbKey, rijndael.BlockSize, out rgbIV, repeat);
		// A wrong password, salt or count usually surfaces as a padding exception in
		// TransformFinalBlock, which the callers turn into null.
		rijndael.Key = rgbKey;
		rijndael.IV = rgbIV;

		//対称暗号化オブジェクトの作成
		using ICryptoTransform decryptor = rijndael.CreateDecryptor();

		//byte型配列を暗号解除
		returnData = decryptor.TransformFinalBlock(bData, 0, bData.Length);

		//byte型配列を文字列に戻す
		data = System.Text.Encoding.UTF8.GetString(returnData);
		return data;
	}

	//パスワードから共有キーと初期化ベクタを生成する
	//password 基になるパスワード
	//keySize 共有キーのサイズ（ビット）
	//key out 共有キー
	//blockSize 初期化ベクタのサイズ（ビット）
	//iv out 初期化ベクタ
	private void generateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv, int repeat) {
		//パスワードから共有キーと初期化ベクタを作成する
		byte[] salts = System.Text.Encoding.UTF8.GetBytes(salt);

		using Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salts);

		//反復処理回数を指定する
		deriveBytes.IterationCount = repeat;

		//共有キーと初期化ベクタを生成する
		key = deriveBytes.GetBytes(keySize / 8);
		// Key and IV come from one PBKDF2 stream: the first keySize/8 bytes are the key and the
		// next blockSize/8 bytes the IV. Swapping these two calls would change both values.
		iv = deriveBytes.GetBytes(blockSize / 8);
	}


}
