/*
 * Recycles a fixed set of child items under an NGUI scroll view, so a long vertical list whose
 * rows have their own heights can be shown with few objects. OnAwake stores the view, the scroll
 * view and the height list, then runs Start once. Start caches the children in hierarchy order,
 * lays them out as a grid and hooks the panel's clip-move event. Each move calls WrapContent,
 * which moves any slot that drifted past the visible extents to the far end by the number of rows
 * the slots fill, then hands it to onInitializeItem with its new row index. GetY and GetIndex
 * convert between a signed row index and a y coordinate and must stay inverse to each other.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JSMUIWrapContent
{
	/// <summary>
	/// Receives the slot object, its place in the cached child list, and the signed row index from
	/// GetIndex (0, -1, -2 ... for rows laid downward).
	/// </summary>
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int cellWidth = 100;
	public int cellHeight = 100;
	public bool cullContent = true;
	/// <summary>
	/// Divisor that splits slot indices into column and row; because it is a float, callers
	/// truncate the row with int casts.
	/// </summary>
	public float LieShu = 1;
	public GameObject gameObject;
	/// <summary>
	/// Extra height of each row on top of cellHeight; rows past its end get only cellHeight in GetY
	/// and GetIndex.
	/// </summary>
	public List<int> heightList;
	private int itemSize;
	/// <summary>
	/// Bounds on the signed row index a slot may move to; rows laid downward have negative indices,
	/// so minIndex is the more negative end.
	/// </summary>
	public int minIndex;
	public int maxIndex;
	public OnInitializeItem onInitializeItem;
	protected Transform mTrans;
	protected UIPanel mPanel;
	protected UIScrollView mScroll;
	protected bool mHorizontal;
	protected bool mFirstTime = true;
	protected List<Transform> mChildren = new List<Transform>();

	protected virtual void Start()
	{
        // Makes repeated OnAwake calls a no-op after the first layout.
        if (isStart == true)
        {
            return;
        }
		// itemSize pads the culling bounds and the wrap test in WrapContent by one cell height.
		itemSize = cellHeight;

		SortBasedOnScrollMovement();

		if (mScroll != null)
		{
			// Assignment replaces any earlier onClipMove handler on the panel rather than adding
			// to it.
			mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		}

		mFirstTime = false;
        isStart = true;
	}

    /// <summary>当收到gameobjectview awake的时候，调用它</summary>
    public void OnAwake(GameObject viewGO, UIScrollView mScroll, List<int> heightList)
    {
        gameObject = viewGO;
        this.mScroll = mScroll;
        mTrans = gameObject.transform;
        this.heightList = heightList;
        // Baseline for the direction test in WrapContent; mScroll is dereferenced here, so it
        // cannot be null.
        panelLastPosY = this.mScroll.transform.localPosition.y;
        this.Start();
    }

    protected virtual void OnMove(UIPanel panel)
    {
        WrapContent();
    }

	public virtual void SortBasedOnScrollMovement()
	{
		// Without a vertical or horizontal scroll view, no children are cached or laid out.
		if (!CacheScrollView())
		{
			return;
		}

		mChildren.Clear();
		// Cache all children and place them in order
		for (int i = 0; i < mTrans.childCount; ++i)
		{
			// Hierarchy order fixes each slot's index and so its starting column and row.
			mChildren.Add(mTrans.GetChild(i));
		}

        ResetAllItem();
	}

	// Cache the scroll view and return false if there is no valid...
	protected bool CacheScrollView()
	{
		// mScroll is re-read from the panel found above gameObject, replacing the one passed to
		// OnAwake.
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		mScroll = mPanel.GetComponent<UIScrollView>();

		if (mScroll == null)
		{
			return false;
		}
		else if (mScroll.movement == UIScrollView.Movement.Horizontal)
		{
			mHorizontal = true;
		}
		else if (mScroll.movement == UIScrollView.Movement.Vertical)
		{
			mHorizontal = false;
		}
		else
		{
			// Other movement modes are not handled, so caching fails.
			return false;
		}

		return true;
	}

    /// <summary>reset all item to first</summary>
    public void ResetAllItem(bool noResetPosition=false)
    {
        int itemCount = mChildren.Count;

        // Re-position the items so that they appear to be looping
        for (int i = 0, imax = itemCount; i < imax; ++i)
        {
            if (mChildren[i] == null)
            {
                continue;
            }
            Transform t = mChildren[i];
            // With noResetPosition true, slots keep their places and only their content is
            // refreshed. Example with LieShu 2, slot 5: x = cellWidth * 1, row (int)2.5 = 2, y =
            // -GetY(2).
            if (noResetPosition==false)
            {
                // Column is i % LieShu and row i / LieShu. Rows are placed downward, which is why GetY is negated.
                t.localPosition = new Vector3(cellWidth * (i % LieShu), -GetY((int)(i / LieShu)), t.localPosition.z);
            }
            UpdateItem(t, i);
        }
    }

    public void ResetAllItemDown()
    {
        // mPanel is set only by CacheScrollView, so this does nothing before the first layout.
        if (mPanel == null) { return; }
        int itemCount = mChildren.Count;
        // Re-position the items so that they appear to be looping
        for (int i = 0, imax = itemCount; i < imax; ++i)
        {
            if (mChildren[i] == null)
            {
                continue;
            }
            Transform t = mChildren[i];
            if (heightList.Count < mChildren.Count)
            {
                t.localPosition = new Vector3(cellWidth * (i % LieShu), -GetY((int)(i / LieShu)), t.localPosition.z);
            }
            else
            {
                // Aligns the slots with the last rows of heightList. With 20 heights, 8 slots and
                // LieShu 1, slot 0 goes to row 12 and slot 7 to row 19.
                t.localPosition = new Vector3(cellWidth * (i % LieShu), -GetY((int)(heightList.Count - (mChildren.Count - i) / LieShu)), t.localPosition.z);
            }
            UpdateItem(t, i);
        }
    }

    /// <summary>根据索引获取Y坐标</summary>
    private float GetY(int index)
    {
        // Sums cellHeight plus heightList[i] for each row before index; negative indices give the
        // mirrored negative y. With cellHeight 100 and heights {20, 0, 50}, GetY(2) = 220 and
        // GetY(-2) = -220.
        float y = 0;
        if (index < 0)
        {
            index = -index;
            for (int i = 0; i < index; i++)
            {
                y = y - cellHeight;
                if (i < heightList.Count)
                {
                    y = y - heightList[i];
                }
            }
        }
        else
        {
             for (int i = 0; i < index; i++)
            {
                y = y + cellHeight;
                if (i < heightList.Count)
                {
                    y = y + heightList[i];
                }
            }
        }
        return y;
    }

    /// <summary>根据Y坐标获取索引</summary>
    private int GetIndex(float y)
    {
        // Walks rows until the running height passes y. With the heights above, GetIndex(220) = 2,
        // GetIndex(-220) = -2, and y = 0 gives 0.
        int ii = 0;
        if (y > 0)
        {
            while(true)
            {
                y = y - cellHeight;
                if (ii < heightList.Count)
                {
                    y = y - heightList[ii];
                }
                if (y < 0)
                {
                    return ii;
                }
                ii++;
                // The 1000-row cap stops an endless loop when y lies far off the list or rows have
                // no total height; 0 is returned then.
                if (ii > 1000)
                {
                    EDebug.LogError("滚动异常", false);
                    return 0;
                }
            }
        }
        else
        {
            while(true)
            {
                y = y + cellHeight;
                if (ii < heightList.Count)
                {
                    y = y + heightList[ii];
                }
                if (y > 0)
                {
                    return -ii;
                }
                ii++;
                if (ii > 1000)
                {
                    EDebug.LogError("滚动异常", false);
                    return 0;
                }
            }
        }
    }
      
    /// <summary>需要调用的主方法</summary>
    public virtual void WrapContent()
    {
        // panelLastPosY is not updated on moves under 0.1, so small moves add up until one passes
        // the threshold.
        if (Mathf.Abs(mScroll.transform.localPosition.y - panelLastPosY) < 0.1f)
            return;
        // dir is true when the scroll view's y rose since the last handled move.
        var dir = mScroll.transform.localPosition.y - panelLastPosY > 0;
        panelLastPosY = mScroll.transform.localPosition.y;

        // Half the summed slot heights divided by LieShu, so rows shared by several columns count
        // once.
        float extents = GetCanSeeItemTotalHeight() * (1f / LieShu) * 0.5f;
        Vector3[] corners = mPanel.worldCorners;

        for (int i = 0; i < 4; ++i)
        {
            Vector3 v = corners[i];
            v = mTrans.InverseTransformPoint(v);
            corners[i] = v;
        }

        Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
        bool needMoveToVisible = true;
        // Visible range in mTrans space, widened by one cell on each side; corners 0 and 2 are the
        // panel's bottom-left and top-right.
        float minLocalY = corners[0].y - itemSize;
        float maxLocalY = corners[2].y + itemSize;
        float offset = 0f;
        // With minIndex -3, LieShu 1 and 8 slots, 3 < 8, so slots must pass one extra cellHeight
        // before they wrap.
        if (-minIndex * LieShu < mChildren.Count)
            offset = itemSize;

        // Adjust positions
        for (int i = 0, imax = mChildren.Count; i < imax; ++i)
        {
            Transform t = mChildren[i];
            float localY = t.localPosition.y - center.y;
            // A slot past the lower extent while y fell is moved up to the opposite end by the
            // rows all slots fill.
            if (localY - offset < -extents && !dir)
            {
                Vector3 pos = t.localPosition;
                int currIdx = GetIndex(pos.y);//获取当前Item在列表中的索引
                // Moves the slot on by the rows that the slots fill. With 8 slots in one column, a
                // slot at index 3 becomes index 11, and its y comes from GetY(11).
                currIdx += (int)(mChildren.Count / LieShu);
                pos.y = GetY(currIdx);        //更改当前item的索引为加上数量后的索引
                localY = pos.y - center.y;
                var realIdx = currIdx;        //获取该索引
                if (minIndex <= realIdx && realIdx <= maxIndex)
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
                else
                {
                    // A target row outside minIndex..maxIndex leaves the slot in place and makes
                    // the last line turn restrictWithinPanel on.
                    needMoveToVisible = false;    //如果超出则设置不需要继续滚动
                }
            }
            else if (localY + offset > extents & dir)
            {
                Vector3 pos = t.localPosition;
                int currIdx = GetIndex(pos.y);//获取当前Item在列表中的索引
                currIdx -= (int)(mChildren.Count / LieShu);
                pos.y = GetY(currIdx);        //更改当前item的索引为减去数量后的索引
                localY = pos.y - center.y;
                var realIdx = currIdx;
                if (minIndex <= realIdx && realIdx <= maxIndex)
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
                else
                {
                    needMoveToVisible = false;
                }
            }
            else if (mFirstTime)
            {
                UpdateItem(t, i);
            }

            if (cullContent)
            {
                localY += mPanel.clipOffset.y - mTrans.localPosition.y;
                // Pressed slots are never toggled, so an item being pressed keeps its active
                // state.
                if (UICamera.IsPressed(t.gameObject) == false)
                    NGUITools.SetActive(t.gameObject, localY > minLocalY && localY < maxLocalY, false);
            }
        }
        // Restriction stays off when no slot hit the index bounds in this pass.
        mScroll.restrictWithinPanel = !needMoveToVisible;
    }

    /// <summary>需要重写的方法</summary>
    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem != null)
        {
            // Vertical lists report the signed row from GetIndex; horizontal ones divide x by
            // itemSize.
            int realIndex = mScroll.movement == UIScrollView.Movement.Vertical ? Mathf.RoundToInt(GetIndex(item.localPosition.y)) : Mathf.RoundToInt(item.localPosition.x / itemSize);
            onInitializeItem(item.gameObject, index, realIndex);
        }
    }

    /// <summary>获取所有能看得到的Item高度</summary>
    private float GetCanSeeItemTotalHeight()
    {
        // Adds each slot's row height, with cellHeight between slots and rows past heightList
        // counting as cellHeight. With heights {20, 0, 50} and slots on rows 0, -1, -2: 20 + (100
        // + 0) + (100 + 50) = 270.
        float extents = 0;
        int i = 0;
        for (int j = 0, jmax = mChildren.Count; j < jmax; ++j)
        {
            i = Mathf.Abs(GetIndex(mChildren[j].transform.localPosition.y));
            extents = extents + (j == 0 ? 0 : cellHeight) + (i > heightList.Count - 1 ? cellHeight : heightList[i]);
        }
        return extents;
    }

    /// <summary>
    /// The scroll view's local y at the last move WrapContent acted on.
    /// </summary>
    private float panelLastPosY;
    /// <summary>
    /// Set once Start has run.
    /// </summary>
    private bool isStart;
}
