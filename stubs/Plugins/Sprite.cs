// Stand-in for the sprite-animation plug-in's components (SpriteRoot and Sprite). Nothing is drawn:
// the sprite keeps the animation it was told to play, its frame rate and its winding order.
using UnityEngine;

public abstract class SpriteRoot : MonoBehaviour
{
	public enum WINDING_ORDER
	{
		CCW,
		CW
	}

	public WINDING_ORDER WindingOrder { get; private set; }

	public void SetWindingOrder(WINDING_ORDER order)
	{
		WindingOrder = order;
	}
}

public class Sprite : SpriteRoot
{
	public int AnimationIndex { get; private set; }
	public float Framerate { get; private set; }

	public void PlayAnim(int index)
	{
		AnimationIndex = index;
	}

	public void SetFramerate(float fps)
	{
		Framerate = fps;
	}
}
