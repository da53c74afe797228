/*
 * Recycles a fixed set of child tiles over a large grid map inside a scrolling NGUI panel. OnAwake
 * records the tiles, sizes the visible window in cells and hooks panel clip movement to
 * WrapContent. WrapContent jumps any tile that strays more than half a window from the view center
 * to the opposite side and reports the tile's new row and column through onUpdateItem. The wrap,
 * distance and visibility helpers all measure from the same view center, taken in the container's
 * local space.
 */
using System.Collections.Generic;
using UnityEngine;

public class BigMapComponent
{

    public delegate void OnUpdateItem(GameObject go, int row, int column);

    /// <summary>
    /// 设置大地图显示的最大行
    /// </summary>
    public int scenceMaxRow;

    /// <summary>
    /// 设置大地图显示的最大列
    /// </summary>
    public int scenceMaxColunm;

    /// <summary>
    /// 容器的宽
    /// </summary>
    public int cellWidth = 1024;

    /// <summary>
    /// 容器的高
    /// </summary>
    public int cellHeight = 1024;

    /// <summary>
    /// 初始化的偏移量
    /// </summary>
    public float offset;

    /// <summary>
    /// 大地图的最大行
    /// </summary>
    public int bigMaxRow = 10;

    /// <summary>
    /// 大地图的最大列
    /// </summary>
    public int bigMaxColumn = 10;

    /// <summary>
    /// 子节点
    /// </summary>
    List<Transform> mChildren = new List<Transform>();


    /// <summary>
    /// 控件UIPanel中的
    /// </summary>
    UIPanel mPanel;

    Transform mTrans;


    /// <summary>
    /// Must be set before UpdateAllItem, or before any wrap that moves a tile, since both invoke it
    /// without a check.
    /// </summary>
    public OnUpdateItem onUpdateItem;

    public void OnAwake(GameObject go, UIPanel mPanel)
    {
        mTrans = go.transform;
        this.mPanel = mPanel;
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i)
        {
            mChildren.Add(mTrans.GetChild(i));
        }
        // The float is cast to int before dividing, then two cells are added: a 1080-high view
        // with 1024-high cells gives 1 + 2 = 3 rows.
        scenceMaxRow = (int)mPanel.GetViewSize().y / cellHeight + 2;
        scenceMaxColunm = (int)mPanel.GetViewSize().x / cellWidth + 2;
        mPanel.onClipMove = OnMove;
    }

    public void OnDestroy()
    {
        mChildren.Clear();
        mPanel = null;
        mTrans = null;
    }

    void OnMove(UIPanel panel)
    {
        WrapContent();
    }

    /// <summary>
    /// 更新容器所有的子部件
    /// </summary>
    public void UpdateAllItem()
    {
        // Refreshes every tile in place without moving it; a tile at y = -2048 with 1024-high
        // cells reports row 2.
        int length = mChildren.Count;
        for (int i = 0; i < length; i++)
        {
            Transform trans = mChildren[i];
            int row = -(int)trans.localPosition.y / cellHeight;  //从0开始
            int column = (int)trans.localPosition.x / cellWidth;
            onUpdateItem.Invoke(trans.gameObject, row, column);
        }
    }

    /// <summary>
    /// 滚动容器，并刷新
    /// </summary>
    public void WrapContent()
    {
        // The window spans scenceMaxRow by scenceMaxColunm cells around the view center; a
        // positive offset makes tiles jump sooner.
        Vector3 center = GetCenterVector3();
        float halfWidth = cellWidth * (float)scenceMaxColunm * 0.5f;
        float halfHeight = cellHeight * (float)scenceMaxRow * 0.5f;

        int length = mChildren.Count;
        for (int i = 0; i < length; i++)
        {
            Transform trans = mChildren[i];
            float xT = trans.localPosition.x;
            float yT = trans.localPosition.y;
            bool isMove = false;
            float xDis = trans.localPosition.y - center.y;
            float yDis = center.x - trans.localPosition.x;
            int row = -(int)trans.localPosition.y / cellHeight;
            int column = (int)trans.localPosition.x / cellWidth;

            // xDis is the tile's height above the center. With 1024 cells, 3 rows (halfHeight
            // 1536), offset 0 and center y -2000, a tile at y 0 has xDis 2000 and moves down to y
            // -3072, row 3.
            if (xDis + offset > halfHeight)
            {
                // Skipped when the destination row would reach bigMaxRow; the other three
                // directions are bounded the same way by row 0, bigMaxColumn and column 0.
                if (row + scenceMaxRow < bigMaxRow)
                {
                    isMove = true;
                    yT = trans.localPosition.y - cellHeight * scenceMaxRow;
                }
            }
            else if (xDis - offset < -halfHeight)
            {
                if (row - scenceMaxRow >= 0)
                {
                    isMove = true;
                    yT = trans.localPosition.y + cellHeight * scenceMaxRow;
                }
            }

            // yDis is how far the center lies right of the tile; a large value jumps the tile one
            // window width right, and both axes can move in one pass.
            if (yDis + offset > halfWidth)
            {
                if (column + scenceMaxColunm < bigMaxColumn)
                {
                    isMove = true;
                    xT = trans.localPosition.x + cellWidth * scenceMaxColunm;
                }
            }
            else if (yDis - offset < -halfWidth)
            {
                if (column - scenceMaxColunm >= 0)
                {
                    isMove = true;
                    xT = trans.localPosition.x - cellWidth * scenceMaxColunm;
                }
            }

            // Fires once per moved tile, with the cell recomputed from its new position, so a
            // diagonal jump reports a single update.
            if (isMove)
            {
                trans.localPosition = new Vector3(xT, yT, trans.localPosition.z);
                row = -(int)trans.localPosition.y / cellHeight;  //从0开始
                column = (int)trans.localPosition.x / cellWidth;
                onUpdateItem.Invoke(trans.gameObject, row, column);
            }
        }
    }

    /// <summary>
    /// 得到窗口中心坐标
    /// </summary>
    /// <returns></returns>
    public Vector3 GetCenterVector3()
    {
        // Converts the panel's world corners into container space and returns the midpoint of
        // corners 0 and 2, which lie diagonally opposite.
        Vector3[] wc = mPanel.worldCorners;
        for (int i = 0; i < 4; i++)
        {
            Vector3 v = wc[i];
            v = mTrans.InverseTransformPoint(v);
            wc[i] = v;
        }
        return Vector3.Lerp(wc[0], wc[2], 0.5f);
    }

    public float GetDistance(int row, int column)
    {
        // The row is used as a negative y here, matching tile positions.
        Vector3 posNow = new Vector3(column * cellWidth, -row * cellHeight, 0); ;
        Vector3 posCenter = GetCenterVector3();
        return Vector3.Distance(posNow, posCenter);
    }

    /// <summary>
    /// 设置窗口的中心点
    /// </summary>
    /// <param name="center"></param>
    public void SetCenter(Vector3 center)
    {
        // Offsets the panel from the given point by a full view size and sets clipOffset to the
        // negated position, then re-wraps the tiles for the new view.
        mPanel.gameObject.transform.localPosition = new Vector3(center.x - mPanel.GetViewSize().x, center.y + mPanel.GetViewSize().y, 0);
        mPanel.clipOffset = new Vector2(-mPanel.gameObject.transform.localPosition.x, -mPanel.gameObject.transform.localPosition.y);
        WrapContent();
    }

    /// <summary>
    /// True only when pos lies strictly within half the view size plus offVec of the center on both
    /// axes.
    /// </summary>
    public bool IsInCenter(Vector3 pos, Vector2 offVec)
    {
        Vector3 center = GetCenterVector3();
        Vector2 viewSize = mPanel.GetViewSize();
        if (Mathf.Abs(pos.x - center.x) < (viewSize.x*0.5f+offVec.x) && //宽度的一半左右
            Mathf.Abs(pos.y - center.y) < (viewSize.y * 0.5f + offVec.y))
        {
            return true;
        }

        return false;
    }
}
