/*
 * Tests the two features that set statics. The first loads a sprite's texture from
 * Application.streamingAssetsPath. The second picks the language and save folder from the stubbed
 * Steam state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Everything that changes a static stays in this class, as xunit runs classes side by side.
public class StaticTests {
	[Fact]
	public void SetTextureSizesTheSpriteToTheNewTextureAroundItsCentre() {
		Application.streamingAssetsPath = Directory.CreateTempSubdirectory().FullName;
		// A header-only PNG that the stub's LoadImage is expected to read as 64x32.
		byte[] png = Convert.FromHexString("89504E470D0A1A0A0000000D494844520000004000000020");
		File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "a.png"), png);

		GameObject go = GameExtentionTests.SpriteObject(8, 8);
		go.transform.position = new Vector3(10, 20, 0);
		go.SetTexture("a.png");
		Assert.Equal((64f, 32f), (go.Width(), go.Height()));
		// The position is kept, as the sprite is resized around its centre.
		Assert.Equal(new Vector3(10, 20, 0), go.transform.position);

		GameObject other = GameExtentionTests.SpriteObject(8, 8);
		other.AddComponent<SpriteBase>().SetTexture("a.png");
		Assert.Equal((64f, 32f), (other.Width(), other.Height()));

		// There is no fallback: a missing file is expected to throw FileNotFoundException.
		Assert.Throws<FileNotFoundException>(() => go.SetTexture("missing.png"));
	}

	[Fact]
	public void LanguageInitializeTakesTheSteamLanguageAndTheSaveFolderFollows() {
		SteamManager.Initialized = true;
		Steamworks.SteamApps.CurrentGameLanguage = "english";
		GameInitialize.LanguageInitialize();
		Assert.Equal(GameInitialize.Language.en, GameInitialize.Lang);
		Assert.Equal(Application.persistentDataPath + "/EN", GameInitialize.getDataDirectory());

		Steamworks.SteamApps.CurrentGameLanguage = "japanese";
		GameInitialize.LanguageInitialize();
		Assert.Equal(GameInitialize.Language.ja, GameInitialize.Lang);
		// The Japanese save folder is the persistent data path itself, with no language subfolder.
		Assert.Equal(Application.persistentDataPath, GameInitialize.getDataDirectory());

		// This case relies on the one before: without Steam, Lang is expected to stay ja despite
		// the english setting.
		SteamManager.Initialized = false;
		Steamworks.SteamApps.CurrentGameLanguage = "english";
		GameInitialize.LanguageInitialize();
		Assert.Equal(GameInitialize.Language.ja, GameInitialize.Lang);
	}
}
