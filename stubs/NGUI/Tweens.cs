// Stand-in for the outside GUI kit's tweens: while enabled, the value moves from "from" to "to" over the
// duration, in real time, and starts again; ResetToBeginning puts it back at "from".
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	float factor;

	public void Play() { enabled = true; }
	public void ResetToBeginning() { factor = 0; Apply(0); }

	void Update()
	{
		factor += Time.unscaledDeltaTime / duration;
		if (factor > 1) factor -= 1;
		Apply(factor);
	}

	protected abstract void Apply(float t);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one * 1.2f;
	protected override void Apply(float t) { transform.localScale = Vector3.Lerp(from, to, t); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.red;
	protected override void Apply(float t)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.color = Color.Lerp(from, to, t);
	}
}
