// Replacement for NGUI: the widget and tween members the scripts use.
using UnityEngine;
using AnimationOrTween;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	float mFillAmount = 1f;

	/// <summary>
	/// Kept within 0..1, as NGUI keeps it.
	/// </summary>
	public float fillAmount {
		get { return mFillAmount; }
		set { mFillAmount = value < 0 ? 0 : value > 1 ? 1 : value; }
	}
}

/// <summary>
/// Moves its transform's local position from "from" to "to" over duration, on unscaled time, and
/// disables itself at either end.
/// </summary>
public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float mFactor;
	Direction mDirection = Direction.Forward;

	void Update ()
	{
		mFactor += (int)mDirection * Time.unscaledDeltaTime / duration;
		if (mFactor <= 0 || mFactor >= 1) {
			mFactor = mFactor < 0.5f ? 0 : 1;
			enabled = false;
		}
		transform.localPosition = from + (to - from) * mFactor;
	}

	public void PlayForward () { Play (Direction.Forward); }
	public void PlayReverse () { Play (Direction.Reverse); }

	void Play (Direction direction)
	{
		mDirection = direction;
		enabled = true;
	}
}
