/*
 * Holds the game's static startup settings: scenario entry labels, flag numbers, title and
 * language. It also resolves the save directory from the chosen language. LanguageInitialize
 * should run before getDataDirectory so that the language Steam reports can replace the default of
 * ja.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;

public class GameInitialize : MonoBehaviour {
	public const string SaveFolder = "sasasa";

	public static void LanguageInitialize(){
		if(SteamManager.Initialized){
			// Any Steam language other than "japanese" maps to en. If Steam has not initialized,
			// Lang keeps its current value.
			Lang = SteamApps.GetCurrentGameLanguage() == "japanese" ? Language.ja : Language.en;
		}
	}

	public static string getDataDirectory() {//データの保存先、言語によってはスラッシュとファイル名でアクセスしてください。
		//保存先の取得
		string dataDir = Application.persistentDataPath;//デフォルトはPersistentDataPathを設定しておいて下さい。
		switch(Lang) {//受け取ったLanguageで分岐
		case Language.ja:
			break;
		case Language.en:
			// DirectoryNames is indexed by the enum's integer value; en is 0, so English data goes
			// under persistentDataPath + "/EN".
			dataDir = dataDir + "/" + DirectoryNames[(int)Language.en];
			break;
		}
		return dataDir;
	}

	//ここから下の変更率は低いかと存じます。

	public enum Language{	en, ja    }
	public static string StartLabel = "Ⅰ－１．透明な世界"; // はじめからのジャンプ先のラベル
	public static string StartScript = "scenario1";// はじめからのジャンプ先のシナリオ
	public static string SaiakuLabel = "ＥＸ．最悪に捧ぐ１";// 最悪モードのジャンプ先のラベル
	public static string SaiakuScript = "scenario13";// 最悪モードのジャンプ先のシナリオ
	public static string AllUnlockLabel = "強制解放";// フラグ用の強制開放モードのラベル名
	public static string AllUnlockScript = "index_unlock";// フラグ用の強制開放のシナリオ名
	public static string EndlistScript = "gameover";// エンドリストのシナリオ名
	public static string GameTitle = "最悪なる災厄人間に捧ぐ";// ゲームのタイトル
	public static string SpriteStudioFolder = "Resources/ss";//SpriteStudioの画像フォルダ
	public static string EndingLicense = "(C)2018 Example Studio/Sample Works";//エンディング画面のクレジット
	public static int GameClearFlag = 1;//クリアできた場合に管理するフラグ
	public static int HorrorFlag = 2;//ホラー演出フラグ
	public static int TrialModeFlag = 3;//体験版演出フラグ
	public static int EffectCutFlag = 4;//エフェクトフラグ
	public static int SecretScriptFlag = 9999;// 裏シナリオフラグ
	public static Language Lang = Language.ja;//言語の指定
	public static int SystemSe = 39;//システム効果音 改行ボタンが押されたときと、終了時に使用

	//以下は言語データのジェイソンデータのファイル名と、言語用フォルダー名です。
	public static string LangDataName = "LanguageSetting.json";
	/// <summary>
	/// This needs one entry per non-Japanese Language value, in enum order.
	/// </summary>
	public static string[] DirectoryNames = { "EN"};
}
