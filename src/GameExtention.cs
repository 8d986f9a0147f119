/*
 * Extension helpers for GameObjects, Transforms and dictionaries that a scene uses to place, size,
 * recolour, retexture and layer its objects. Pos3 and Pos2 convert between a top-left-origin,
 * y-down screen position and the object's world position; both offset by half the Renderer bounds,
 * so the object needs a Renderer. The color, alpha and scale helpers do nothing or return a
 * fallback value when that Renderer is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public static class GameExtention{
	/****************************************
    GameObjectをPos3で座標を指定すると上下反転された位置に
    移動するので修正しています。
    また、キャラの座標はオブジェクトの中心座標で処理してください。
    ****************************************/
	public static Vector3 Pos3(this GameObject arg, float x, float y)
    {
		Vector3 old_size = arg.GetComponent<Renderer>().bounds.size;
		Vector3 pos = new Vector3(x, y, arg.transform.position.z);
		// Worked example for a 100x100 object: x=640 gives 640-(640-50)=50; y=360 is negated to
		// -360, then plus (360-50) gives -50.
		pos.x = pos.x - (640 - (old_size.x/2));
        pos.y = -1 * pos.y;
        pos.y = pos.y + (360 - (old_size.y/2));
		return pos;
	}
	/****************************************
    現在の座標と違っていますが。
    Pos3と同じように見てください。キャラを表示するときはPos3で
    うごかし、ボタンなどを表示するときはPos2などを使ってください。
    ****************************************/
	public static Vector2 Pos2(this GameObject arg, Vector3 pos) {
		Vector3 old_size = arg.GetComponent<Renderer>().bounds.size;
		Vector2 ret = new Vector2(pos.x, pos.y);
		// Reverses Pos3 step by step. The world position (50,-50) for a 100x100 object becomes
		// x=50+590=640 and y=-50-310=-360, which is negated to 360.
		ret.x = ret.x + (640 - (old_size.x/2));
        ret.y = ret.y - (360 - (old_size.y/2));
        ret.y = -1 * ret.y;
		return ret;
	}
	/****************************************
	画像の横幅を返して下さい。
	 ****************************************/
	public static float Width(this GameObject arg) {
		// Bounds are in world space, so the result includes the current scale.
		Vector3 size = arg.GetComponent<Renderer>().bounds.size;
		return size.x;
	}
	/****************************************
	画像の高さを返して下さい。
	 ****************************************/
	public static float Height(this GameObject arg) {
        Vector3 size = arg.GetComponent<Renderer>().bounds.size;
		return size.y;
	}
	public static float X(this GameObject arg) {
		return arg.transform.position.x;
	}
	public static float Y(this GameObject arg) {
		return arg.transform.position.y;
	}
	public static float Z(this GameObject arg) {
		return arg.transform.position.z;
	}
	public static void SetZ(this GameObject arg, float z) {
		Vector3 pos = arg.transform.position;
		pos.z = z;
		arg.transform.position = pos;
	}
	
	/****************************************
	画像をスケールを変更するときに移動し整合性をたもってください。
    ****************************************/	
	public static void ScaleTo(this GameObject arg, Vector3 scale) {
        // Old sizes are read before the scale changes. The Translate then shifts right by half the
        // width gain and down by half the height gain, which keeps the left and top edges in
        // place.
        if (arg.GetComponent<Renderer>() != null) {
            float old_width = arg.Width();
            float old_height = arg.Height();
            arg.transform.localScale = scale;
            float new_width = arg.Width();
            float new_height = arg.Height();
            // Translate with no Space argument moves along the object's own axes.
            arg.transform.Translate(new Vector3((new_width - old_width)/2, -(new_height - old_height)/2, 0));
        }
	}
	/****************************************
	テクスチャを変更した時、新サイズに更新します。
	元のサイズを維持したい場合はSetTextureしたあとに、再度ScaleToしてください。
	 ****************************************/
	public static void SetTexture(this GameObject arg, string tex) {
		Texture2D d_texture = Game.LoadStreamImage(tex, true);
		// The sprite covers the whole texture with a centre pivot, so the object's position stays
		// its centre.
		Sprite my_sprite = Sprite.Create(d_texture, new Rect(0, 0, d_texture.width, d_texture.height), new Vector2(0.5f, 0.5f));
		arg.GetComponent<SpriteRenderer>().sprite = my_sprite;
    }
    public static void SetTexture(this SpriteBase arg, string tex) {
		Texture2D d_texture = Game.LoadStreamImage(tex, true);
		Sprite my_sprite = Sprite.Create(d_texture, new Rect(0, 0, d_texture.width, d_texture.height), new Vector2(0.5f, 0.5f));
		arg.gameObject.GetComponent<SpriteRenderer>().sprite = my_sprite;
	}
	public static Color GetColor(this GameObject arg) {
        // SpriteRenderer is checked first because it is also a Renderer; for sprites the tint
        // lives on the component rather than on the material.
        if (arg.GetComponent<SpriteRenderer>() != null) {
            return arg.GetComponent<SpriteRenderer>().color;
        } else if (arg.GetComponent<Renderer>() != null) {
            return arg.GetComponent<Renderer>().material.color;
        } else {
            // With no renderer the result is all zeros, so alpha is 0.
            return new Color();
        }
    }
	public static void SetColor(this GameObject arg, Color color) {
        if (arg.GetComponent<SpriteRenderer>() != null) {
            arg.GetComponent<SpriteRenderer>().color = color;
	      } else if (arg.GetComponent<Renderer>() != null) {
            arg.GetComponent<Renderer>().material.color = color;
		}
    }
    public static void SetAlpha(this GameObject arg, float alpha) {
        if (arg.GetComponent<Renderer>() != null) {
            // Reads and writes the material color even when the object has a SpriteRenderer, so
            // this alpha is separate from the tint that SetColor sets on sprites.
            Color color = arg.GetComponent<Renderer>().material.color;
            color.a = alpha;
            arg.GetComponent<Renderer>().material.color = color;
        }
    }

    public static float GetAlpha(this GameObject arg) {
        if (arg.GetComponent<Renderer>() != null) {
            return arg.GetComponent<Renderer>().material.color.a;
        } else {
            return 0.0f;
        }
    }

    public static void SetLayer(this Transform arg, int sortingOrder, string layerName = "Default") {
        // Enumerating a Transform yields only its children, so the renderer of arg itself is left
        // unchanged; the recursion below reaches deeper descendants.
        foreach (object child in arg) {
            if (!(child is Transform t)) {
                continue;
            }
            Renderer r;
            if ((r = t.GetComponent<Renderer>()) != null) {
                r.sortingLayerName = layerName;
                r.sortingOrder = sortingOrder;
            }
            if (t.childCount != 0) {
                t.SetLayer(sortingOrder, layerName);
            }
        }
    }
    public static V GetOrDefault<K, V>(this Dictionary<K, V> dic, K key, V defaultValue){
        V value;
        // A missing key returns defaultValue and leaves the dictionary unchanged.
        return dic.TryGetValue(key, out value) ? value : defaultValue;
    }
}
