/*
 * One rank tab in the level special panel. OnAwake caches three name labels and the tab's own
 * sprite. UpdataInfo writes the config name into all three labels, then UpdataButton chooses which
 * label is visible and which sprite to use from levelSpecialData.StateDic. UpdataSp moves the
 * highlight when any tab is clicked.
 */
using UnityEngine;

public class LevelSpecialView : UI.ItemBase
{
    public const string NAME = "UI/LevelSpecialUI/LevelSpecialItem_sp.prefab";
    public UILabel Label_ItemName_txt;
    public UILabel Label_NoItemName_txt;
    public UILabel Label_NoOpenItem_txt;
    public UISprite mtransformSp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_ItemName_txt = mTransform.Find("Label_ItemName_txt").GetComponent<UILabel>();
        Label_NoItemName_txt = mTransform.Find("Label_NoItemName_txt").GetComponent<UILabel>();
        Label_NoOpenItem_txt = mTransform.Find("Label_NoOpenItem_txt").GetComponent<UILabel>();
        mtransformSp = mTransform.GetComponent<UISprite>();
    }

    public void UpdataInfo(JSCActivityLimitGiftLvCfg nowLevelLimit)
    {
        Label_ItemName_txt.text = nowLevelLimit.name;
        Label_NoItemName_txt.text = nowLevelLimit.name;
        Label_NoOpenItem_txt.text = nowLevelLimit.name;
        UpdataButton(nowLevelLimit.rank);
    }

    /// <summary>
    /// Rank 1 depends only on its own state. A higher rank looks at the rank before it: DontBuy
    /// there shows the tab as not open, BuySuccse defers to the tab's own state, and any other
    /// state returns without touching the tab. Every SetButton call here enables the collider.
    /// </summary>
    public void UpdataButton(int rank)
    {
        if (rank == 1)
        {
            if (ALDAREX.GameDataMgr.levelSpecialData.StateDic[1] == SpecialState.DontBuy)
                SetButton(Color.white, true, false, false, "yeqian2", true);
            else
                SetButton(Color.white, false, false, true, "yeqian1", true);
        }
        else
        {
            switch (ALDAREX.GameDataMgr.levelSpecialData.StateDic[rank - 1])
            {
                case SpecialState.DontBuy:
                    SetButton(Color.white, false, false, true, "yeqian1", true);
                    break;

                case SpecialState.BuySuccse:
                    if (ALDAREX.GameDataMgr.levelSpecialData.StateDic[rank] == SpecialState.DontBuy)
                        SetButton(Color.white, true, false, false, "yeqian2", true);
                    else
                        SetButton(Color.white, false, false, true, "yeqian1", true);
                    break;

                default: return;
            }
        }
    }

    /// <summary>
    /// Applies a tab look in one step: tint, which of the three labels is active, sprite name and
    /// whether the tab accepts clicks.
    /// </summary>
    public void SetButton(Color color, bool OkName, bool NoName, bool NoOpen, string spName, bool BoxEnabled)
    {
        mtransformSp.color = color;
        Label_ItemName_txt.gameObject.SetActive(OkName);
        Label_NoItemName_txt.gameObject.SetActive(NoName);
        Label_NoOpenItem_txt.gameObject.SetActive(NoOpen);
        mtransformSp.spriteName = spName;
        mTransform.gameObject.GetComponent<BoxCollider>().enabled =BoxEnabled;
    }

    /// <summary>
    /// Tabs with a disabled collider keep their look. Among the others, the clicked tab gets
    /// "yeqian2" with the name label, and the rest get "yeqian1" with the not-open label.
    /// </summary>
    public void UpdataSp(GameObject mGame)
    {
        if (mTransform.gameObject.GetComponent<BoxCollider>().enabled)
        {
            mtransformSp.spriteName = (mGame == mTransform.gameObject) ? "yeqian2" : "yeqian1";
            Label_ItemName_txt.gameObject.SetActive(mGame == mTransform.gameObject);
            Label_NoOpenItem_txt.gameObject.SetActive(mGame != mTransform.gameObject);
            Label_NoItemName_txt.gameObject.SetActive(false);
        }
    }
    public override void OnDestroy()
    {
        // The tab's GameObject is destroyed here, so the mediator only clears its own references
        // when it is destroyed.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Label_ItemName_txt = null;
        Label_NoOpenItem_txt = null;
    }
}
