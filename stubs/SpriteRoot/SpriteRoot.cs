// Stand-in for the sprite plug-in's base component, which no registry serves: SimpleSprite derives
// from it and src/ calls none of its members.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
}
