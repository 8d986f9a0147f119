// Does Unity's and Steam's part for the scripts: usage <steam language> <png file> <x> <y> <scale>
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

// Invariant culture makes float.Parse take a dot as the decimal separator, and makes the output
// print one, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
string png = Path.GetFullPath(args[1]);
float x = float.Parse(args[2]), y = float.Parse(args[3]), scale = float.Parse(args[4]);

// Game.LoadStreamImage combines this path with a bare file name, so SetTexture below finds the PNG
// by its name alone.
Application.streamingAssetsPath = Path.GetDirectoryName(png);
// LanguageInitialize takes the Steam language only when this flag is set, as StaticTests expects.
SteamManager.Initialized = true;
Steamworks.SteamApps.CurrentGameLanguage = args[0];
GameInitialize.LanguageInitialize();
Console.WriteLine($"Lang: {GameInitialize.Lang}");
Console.WriteLine($"Data directory: {GameInitialize.getDataDirectory()}");

GameObject go = new GameObject();
go.AddComponent<SpriteRenderer>();
go.AddComponent<SpriteBase>().SetTexture(Path.GetFileName(png));
go.transform.position = go.Pos3(x, y);
Vector3 pos = go.transform.position;
Console.WriteLine($"Size: {go.Width()}x{go.Height()}, position: ({pos.x}, {pos.y}, {pos.z})");

go.ScaleTo(new Vector3(scale, scale, 1));
Vector2 corner = go.Pos2(go.transform.position);
Console.WriteLine($"Scaled size: {go.Width()}x{go.Height()}, top-left corner: ({corner.x}, {corner.y})");
