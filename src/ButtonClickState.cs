using System;
using UnityEngine;

/// <summary>
/// A button that hands its click on together with its state: value is true while the button's
/// function is on; SetFunctionState turns it on and off, so a click while it is off goes on
/// with false.
/// </summary>
public class ButtonClickState : MonoBehaviour
{
	public Action<GameObject, bool> onClick;
	public bool value = true;

	public void SetFunctionState(bool state)
	{
		value = state;
	}

	void OnClick()
	{
		if (onClick != null) onClick(gameObject, value);
	}
}
