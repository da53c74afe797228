/*
 * Colours one point on the star quest track from the shared current star point and an extra point
 * passed in to highlight. Points on the first five boards use three states (passed, ahead,
 * current), while points on later boards only switch between current and not current.
 */
using UnityEngine;
using UI;


public class StarQuestPointItem : ItemBase
{

    private UISprite boardPoint;

    public int boardIndex;
    public int index;

    public uint nowStarPoint; //刻度


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        boardPoint = mTransform.GetComponent<UISprite>();
    }

    /// <summary>
    /// Boards with index 0 to 4 use the three-state sprites; any higher board uses the two-state
    /// set.
    /// </summary>
    public void UpdataStarPointItem(int nowStarPoint)
    {
        if (boardIndex < 5)
        {
            UpdataStarPoint28Item(nowStarPoint);
        }
        else {
            UpdataStarPoint29Item(nowStarPoint);
        }
    }

    /// <summary>
    /// A passed point is drawn as done and made unclickable, and a point ahead is clickable. The
    /// current-point check runs last, so it wins when the passed-in point is also behind or ahead.
    /// </summary>
    private void UpdataStarPoint28Item(int nowStarPoint)
    {
        if (index < ALDAREX.GameDataMgr.starQuestData.nowStarPoint)
        {
            boardPoint.spriteName = "a4";
            mTransform.GetComponent<BoxCollider>().enabled = false;
        }

        if (index > ALDAREX.GameDataMgr.starQuestData.nowStarPoint)
        {
            boardPoint.spriteName = "a3";
            mTransform.GetComponent<BoxCollider>().enabled = true;
        }

        if (index == nowStarPoint || index == ALDAREX.GameDataMgr.starQuestData.nowStarPoint)
        {
            boardPoint.spriteName = "a5";
            mTransform.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Highlights the point if it matches either the shared current point or the passed-in one;
    /// later boards never change the collider.
    /// </summary>
    private void UpdataStarPoint29Item(int nowStarPoint)
    {
        if (index == ALDAREX.GameDataMgr.starQuestData.nowStarPoint || index == nowStarPoint)
        {
            boardPoint.spriteName = "a51";
        }
        else {
            boardPoint.spriteName = "a31";
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        boardPoint = null;
    }
}
