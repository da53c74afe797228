using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list that reuses a few pooled rows (the children of its object) for many entries. Rows are
/// laid out downward in LieShu columns; the row at position r shows realIndex -r, and realIndex
/// runs from maxIndex (0) down to minIndex (minus the last row). onInitializeItem fills each row.
/// </summary>
public class MUIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int cellWidth = 100;
	public int cellHeight = 100;
	public bool cullContent = true;
	public float LieShu = 1;
	public int minIndex;
	public int maxIndex;
	public OnInitializeItem onInitializeItem;
	protected List<Transform> mChildren = new List<Transform>();
	private int firstRow;
	private bool handed;
	private UIScrollView scroll;
	private UIPanel clip;
	private float lastClipY, dragged;

	protected virtual void Start()
	{
		OnStart();
	}

	/// <summary>
	/// A prefab holds the list disabled until the code has handed it its rows, callback and count:
	/// enabling it fills them on the next frame, as its Start would.
	/// </summary>
	public new bool enabled
	{
		get { return base.enabled; }
		set
		{
			base.enabled = value;
			handed = value;
		}
	}

	void LateUpdate()
	{
		if (handed)
		{
			handed = false;
			ResetAllItem(true);
		}
	}

	public void OnStart()
	{
		ResetAllItem();
	}

	/// <summary>Fills every row again from the top; noResetPosition keeps the rows where they are.</summary>
	public void ResetAllItem(bool noResetPosition = false)
	{
		ShowFrom(noResetPosition ? firstRow : 0);
	}

	public void ResetAllItemAndResetPositions()
	{
		ShowFrom(0);
		UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (scroll != null)
		{
			scroll.ResetPosition();
		}
	}

	/// <summary>Shows the last rows, so the list ends at its bottom.</summary>
	public void ResetAllItemDown()
	{
		ShowFrom(-minIndex);
	}

	/// <summary>Scrolls to entry index + 1 and returns the row that shows it, or null.</summary>
	public Transform zhiDing(int index, int count)
	{
		int entry = index + 1;
		if (entry < 0 || entry >= count)
		{
			return null;
		}
		int columns = Columns();
		int row = entry / columns;
		ShowFrom(row);
		int slot = (row - firstRow) * columns + entry % columns;
		return slot >= 0 && slot < mChildren.Count ? mChildren[slot] : null;
	}

	public void WrapChildPosWithRealIndex(int realIndex, UIScrollView scrollView)
	{
		ShowFrom(Mathf.Abs(realIndex) - 1);
	}

	public void TopByIndex(int index, int count, int showCount, UIPanel panel)
	{
		ShowFrom(Mathf.Min(index, count - showCount) / Columns());
	}

	private int Columns()
	{
		return Mathf.Max(1, (int)LieShu);
	}

	/// <summary>Places the pooled rows from the given row on, kept within minIndex..maxIndex, and fills them.</summary>
	private void ShowFrom(int row)
	{
		if (clip == null && (scroll = NGUITools.FindInParents<UIScrollView>(gameObject)) != null && scroll.GetComponents<UIPanel>().Length > 0)
		{
			clip = scroll.GetComponents<UIPanel>()[0];
			lastClipY = clip.clipOffset.y;
			clip.onClipMove += OnMove;
		}
		mChildren.Clear();
		for (int i = 0; i < transform.childCount; i++)
		{
			mChildren.Add(transform.GetChild(i));
		}
		int columns = Columns();
		int rows = (mChildren.Count + columns - 1) / columns;
		row = Mathf.Min(row, -minIndex - rows + 1);
		firstRow = Mathf.Max(row, -maxIndex);
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			int r = firstRow + i / columns;
			t.localPosition = new Vector3(cellWidth * (i % columns), -cellHeight * r, t.localPosition.z);
			if (onInitializeItem != null)
			{
				onInitializeItem(t.gameObject, i, -r);
			}
		}
	}

	/// <summary>A finger dragging the list's scroll view moves the rows by as many cells as it goes.</summary>
	void OnMove(UIPanel panel)
	{
		float moved = lastClipY - panel.clipOffset.y;
		lastClipY = panel.clipOffset.y;
		if (!scroll.isDragging)
		{
			return;
		}
		dragged += moved;
		int rows = (int)(dragged / cellHeight);
		if (rows != 0)
		{
			dragged -= rows * cellHeight;
			ShowFrom(firstRow + rows);
		}
	}
}
