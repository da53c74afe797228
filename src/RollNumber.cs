using UnityEngine;

/// <summary>
/// Rolls the number of the label on its object from one value to another over a given time.
/// </summary>
public class RollNumber : MonoBehaviour
{
	private UILabel label;
	private float duration;
	private float delay;
	private float elapsed;
	private int from;
	private int to;
	private bool rolling;

	public void MoveTo(float time, int fromNum, int toNum)
	{
		MoveTo(time, 0f, fromNum, toNum);
	}

	public void MoveTo(float time, float delayTime, int fromNum, int toNum)
	{
		label = GetComponent<UILabel>();
		duration = time;
		delay = delayTime;
		elapsed = 0f;
		from = fromNum;
		to = toNum;
		rolling = true;
		enabled = true;
		Show(from);
	}

	void Update()
	{
		if (!rolling)
		{
			return;
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / duration);
		Show(Mathf.RoundToInt(Mathf.Lerp(from, to, t)));
		if (t >= 1f)
		{
			rolling = false;
		}
	}

	private void Show(int num)
	{
		if (label != null)
		{
			label.text = num.ToString();
		}
	}
}
