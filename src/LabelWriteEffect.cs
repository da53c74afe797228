using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Writes a text into the label on its object one character at a time. Stop shows the whole
/// text at once; the functions added by AddFunctionList run when the text is complete.
/// </summary>
public class LabelWriteEffect : MonoBehaviour
{
	public bool isPlaying;
	private UILabel label;
	private string text = "";
	private float charTime;
	private float elapsed;
	private List<Action> functionList = new List<Action>();

	public void Play(string content, float timePerChar)
	{
		label = GetComponent<UILabel>();
		text = content ?? "";
		charTime = timePerChar;
		elapsed = 0f;
		isPlaying = true;
		Show(0);
	}

	public void Stop()
	{
		if (isPlaying)
		{
			Finish();
		}
	}

	public void AddFunctionList(Action function)
	{
		functionList.Add(function);
	}

	void Update()
	{
		if (!isPlaying)
		{
			return;
		}
		elapsed += Time.deltaTime;
		int count = charTime <= 0f ? text.Length : (int)(elapsed / charTime);
		if (count >= text.Length)
		{
			Finish();
		}
		else
		{
			Show(count);
		}
	}

	private void Finish()
	{
		isPlaying = false;
		Show(text.Length);
		for (int i = 0; i < functionList.Count; i++)
		{
			functionList[i]();
		}
	}

	private void Show(int count)
	{
		if (label != null)
		{
			label.text = text.Substring(0, count);
		}
	}
}
