// Stand-in for NGUI (an editor plug-in that no registry serves); nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class TweenAlpha : MonoBehaviour
{
	public float from, to = 1f, duration = 1f, alpha;
	float factor;
	int direction = 1;

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
	}

	void Update()
	{
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / duration);
		alpha = from + (to - from) * factor;
	}
}
