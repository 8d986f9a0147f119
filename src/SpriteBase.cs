/*
 * An empty MonoBehaviour; the tests and the example call SetTexture on an instance.
 */
using UnityEngine;

public class SpriteBase : MonoBehaviour {
}
