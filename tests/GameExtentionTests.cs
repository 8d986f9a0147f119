/*
 * Checks the GameObject extension methods against the UnityEngine stub: top-left placement, size,
 * depth, scale, colour, alpha, sorting layers and a dictionary default. Sizes come from
 * Renderer.bounds, which is the sprite rect, or a plain Renderer's unit size, times localScale.
 * Objects with no renderer check the fallbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameExtentionTests {
	/// <summary>
	/// The stub's Sprite.Create keeps only the rect, so width and height become the renderer's
	/// size.
	/// </summary>
	public static GameObject SpriteObject(int width, int height) {
		GameObject go = new GameObject();
		go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(width, height), new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
		return go;
	}

	[Fact]
	public void Pos3PlacesTheTopLeftCornerAndPos2GivesItBack() {
		GameObject go = new GameObject();
		go.AddComponent<Renderer>();
		go.transform.localScale = new Vector3(100, 50, 1);
		go.transform.position = new Vector3(7, 7, 5);
		// The 100x50 size is a plain Renderer's unit size times localScale. The expected centre
		// lies half that size from (-640, 360), as -640+50 = -590 and 360-25 = 335. Z 5 comes from
		// the current position, and the old x and y of 7 play no part.
		Vector3 pos = go.Pos3(0, 0);
		Assert.Equal(new Vector3(-590, 335, 5), pos);
		Assert.Equal(new Vector2(0, 0), go.Pos2(pos));
	}

	[Fact]
	public void WidthAndHeightFollowTheSpriteAndTheScale() {
		GameObject go = SpriteObject(64, 32);
		go.transform.localScale = new Vector3(2, 3, 1);
		Assert.Equal(128, go.Width());
		Assert.Equal(96, go.Height());
	}

	[Fact]
	public void SetZChangesZAlone() {
		GameObject go = new GameObject();
		go.transform.position = new Vector3(1, 2, 3);
		go.SetZ(9);
		Assert.Equal((1f, 2f, 9f), (go.X(), go.Y(), go.Z()));
	}

	[Fact]
	public void ScaleToKeepsTheTopLeftCorner() {
		GameObject go = SpriteObject(64, 32);
		go.transform.position = go.Pos3(10, 20);
		go.ScaleTo(new Vector3(2, 2, 1));
		Assert.Equal((128f, 64f), (go.Width(), go.Height()));
		Assert.Equal(new Vector2(10, 20), go.Pos2(go.transform.position));

		GameObject bare = new GameObject();
		// Without a renderer, ScaleTo is expected to leave localScale untouched.
		bare.ScaleTo(new Vector3(2, 2, 1));
		Assert.Equal(new Vector3(1, 1, 1), bare.transform.localScale);
	}

	[Fact]
	public void ColorIsTheSpriteTintOrTheMaterialColor() {
		Color red = new Color(1, 0, 0, 1);
		GameObject sprite = SpriteObject(8, 8);
		sprite.SetColor(red);
		Assert.Equal(red, sprite.GetColor());
		// On a SpriteRenderer, the tint takes the colour and the material keeps its white default.
		Assert.Equal(new Color(1, 1, 1, 1), sprite.GetComponent<Renderer>().material.color);

		GameObject mesh = new GameObject();
		mesh.AddComponent<Renderer>();
		mesh.SetColor(red);
		Assert.Equal(red, mesh.GetComponent<Renderer>().material.color);
		Assert.Equal(red, mesh.GetColor());

		GameObject bare = new GameObject();
		bare.SetColor(red);
		// With no renderer, SetColor changes nothing and GetColor gives the all-zero Color.
		Assert.Equal(new Color(), bare.GetColor());
	}

	[Fact]
	public void AlphaIsAlwaysTheMaterials() {
		GameObject sprite = SpriteObject(8, 8);
		sprite.SetAlpha(0.5f);
		Assert.Equal(0.5f, sprite.GetAlpha());
		Assert.Equal(0.5f, sprite.GetComponent<Renderer>().material.color.a);
		// The sprite tint's alpha stays 1, because only the material carries alpha.
		Assert.Equal(1f, sprite.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(0f, new GameObject().GetAlpha());
	}

	[Fact]
	public void SetLayerReachesEveryDescendantButNotItself() {
		GameObject root = new GameObject();
		Renderer own = root.AddComponent<Renderer>();
		GameObject child = new GameObject();
		// The child has no renderer, so reaching the grandchild shows that SetLayer walks past
		// objects without one.
		child.transform.parent = root.transform;
		GameObject grandchild = SpriteObject(8, 8);
		grandchild.transform.parent = child.transform;
		GameObject sibling = SpriteObject(8, 8);
		sibling.transform.parent = root.transform;

		root.transform.SetLayer(3, "Front");
		foreach (GameObject go in new[] { grandchild, sibling }) {
			Renderer r = go.GetComponent<Renderer>();
			Assert.Equal(("Front", 3), (r.sortingLayerName, r.sortingOrder));
		}
		Assert.Equal(("Default", 0), (own.sortingLayerName, own.sortingOrder));
	}

	[Fact]
	public void GetOrDefaultFallsBackOnAMissingKey() {
		Dictionary<string, int> dic = new Dictionary<string, int> { { "a", 1 } };
		Assert.Equal(1, dic.GetOrDefault("a", 5));
		Assert.Equal(5, dic.GetOrDefault("b", 5));
	}
}
