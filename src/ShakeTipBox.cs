/*
 * Drifts an effect box from one edge point of a fixed rectangle to the next while playing. OnAwake
 * computes the bounds from the Obj_effect sprite size and registers with AllUpdate for the item's
 * whole life, so ZUpdate runs every frame and MoveAnimation just returns when not playing.
 * UpdateView toggles visibility and, when turned on, restarts the path from the top edge toward
 * the right edge. OnDestroy unregisters.
 */
using CEvent;
using UnityEngine;

public class ShakeTipBox : UI.ItemBase, IZUpdate
{
    public const string PAHT = "UI/MainUI/ShakeTipBox.prefab";
    private float minX;
    private float maxX;
    private float minY;
    private float maxY;
    public float left_right_delete_width;
    public float up_down_delete_height;
    private Vector3 startPos;
    private Vector3 endPos;
    public bool IsPlaying { get; private set; }
    public int CurMoveDirection { get; private set; }

    private float curTime;
    public const float MOVE_SUM_TIME = 5;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        UISprite sp = mTransform.Find("Obj_effect").GetComponent<UISprite>();
        // The bounds keep the sprite inside ±960 by ±540; for example a 200×100 sprite gives x in
        // [-860, 860] and y in [-490, 490].
        minX = sp.localSize.x / 2 - 960;
        maxX = -minX;
        minY = sp.localSize.y / 2 - 540;
        maxY = -minY;
        // An eighth of each span is trimmed from both ends of an edge; in that example x on the
        // top and bottom edges falls in [-645, 645].
        left_right_delete_width = (maxX - minX) / 8;
        up_down_delete_height = (maxY - minY) / 8;
        IsPlaying = false;
        AllUpdate.AddUpdate(this);
    }

    public void ZUpdate()
    {
        MoveAnimation();
    }

    public void UpdateView(bool isActive)
    {
        mTransform.gameObject.SetActive(isActive);
        IsPlaying = isActive;
        if (IsPlaying)
        {
            curTime = Time.time;
            // Reset to 0 so the two calls below return a top point and then a right point.
            CurMoveDirection = 0;
            startPos = GetNextMovePoint();
            endPos = GetNextMovePoint();
            mTransform.localPosition = startPos;
        }
    }

    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        AllUpdate.RemoveUpdate(this);
    }

    public void MoveAnimation()
    {
        if (!IsPlaying)
        {
            return;
        }
        float bili = (Time.time - curTime) / MOVE_SUM_TIME;
        // Vector3.Lerp clamps the fraction to 1, so once MOVE_SUM_TIME (5 s) has passed the box
        // sits at endPos until the next leg starts below.
        mTransform.localPosition = Vector3.Lerp(startPos, endPos, bili);
        if (bili > 1)
        {
            startPos = endPos;
            endPos = GetNextMovePoint();
            curTime = Time.time;
        }
    }

    private Vector3 GetNextMovePoint()
    {
        Vector3 posVec3 = Vector3.zero;
        // Cycles 1 top, 2 right, 3 bottom, 4 left, then wraps to 1; the free coordinate is random
        // within the trimmed span.
        CurMoveDirection++;
        if (CurMoveDirection > 4)
        {
            CurMoveDirection = 1;
        }
        switch (CurMoveDirection)
        {
            case 1:
                posVec3 = new Vector3(Random.Range(minX + left_right_delete_width, maxX - left_right_delete_width), maxY, 0);
                break;
            //右
            case 2:
                posVec3 = new Vector3(maxX, Random.Range(minY + up_down_delete_height, maxY - up_down_delete_height), 0);
                break;
            //下
            case 3:
                posVec3 = new Vector3(Random.Range(minX + left_right_delete_width, maxX - left_right_delete_width), minY, 0);
                break;
            //左
            case 4:
                posVec3 = new Vector3(minX, Random.Range(minY + up_down_delete_height, maxY - up_down_delete_height), 0);
                break;
        }
        return posVec3;
    }
}
