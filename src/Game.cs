/*
 * Reads a file under Application.streamingAssetsPath into a new Texture2D through LoadImage; a
 * missing file throws.
 */
using UnityEngine;
using System.IO;

public static class Game {
	public static Texture2D LoadStreamImage(string file, bool markNonReadable) {
		Texture2D texture = new Texture2D(2, 2);
		texture.LoadImage(File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, file)), markNonReadable);
		return texture;
	}
}
