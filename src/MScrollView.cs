using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A paged scroll: Index is the page shown, out of Size pages of MoveDistanceUnit each. A move to
/// the left or right page asks the callback registered for that way first, and happens only when
/// the callback returns true (or none is registered).
/// </summary>
public class MScrollView : MonoBehaviour
{
	public enum MoveWay
	{
		LEFT,
		RIGHT,
		MOVE_LEFT = LEFT,
		MOVE_RIGHT = RIGHT,
		Left = LEFT,
		Right = RIGHT
	}

	public int Index;
	public int Size;
	public float MoveDistanceUnit;
	public float MoveSumTime;
	private Dictionary<MoveWay, Func<bool>> callbacks = new Dictionary<MoveWay, Func<bool>>();

	public void Register(MoveWay way, Func<bool> callback)
	{
		callbacks[way] = callback;
	}

	public void MoveLeft()
	{
		if (CanMove(MoveWay.LEFT))
		{
			Index--;
		}
	}

	public void MoveRight()
	{
		if (CanMove(MoveWay.RIGHT))
		{
			Index++;
		}
	}

	public void SetTargePosition(int index, bool isAnimation = false)
	{
		Index = index;
	}

	public void Reste()
	{
		Index = 0;
	}

	private bool CanMove(MoveWay way)
	{
		Func<bool> callback;
		return !callbacks.TryGetValue(way, out callback) || callback == null || callback();
	}
}
