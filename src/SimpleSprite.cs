/*
 * Adds nothing to SpriteRoot, so all of its behavior comes from the base class.
 */
using UnityEngine;

public class SimpleSprite : SpriteRoot {

}
