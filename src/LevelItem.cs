/*
 * Holds one level tab in the timed-gift level list, built on a LevelItem_sp prefab instance.
 * UpdataInfo copies a config's rank and name onto both labels, and UpdataButton then picks the tab
 * sprite by comparing that rank with the rank stored in the shared limitTimePreData. The selected
 * tab gets "yeqian1" and every other tab gets "yeqian2".
 */
using UI;
using UnityEngine;

public class LevelItem : ItemBase
{
    /// <summary>
    /// Same path that LimitTimePreFaceMdt.OnOpen loads as a literal string when it builds the tabs.
    /// </summary>
    public const string NAME = "UI/LimitTimePreUI/LevelItem_sp.prefab";
    private UILabel Label_ItemName_txt;
    private UILabel Label_NoItemName_txt;
    public UISprite mtransformSp;
    //rank
    public int rank;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // OnAwake must run before UpdataInfo or SetButton, because those two methods dereference
        // these cached components.
        Label_ItemName_txt = mTransform.Find("Label_ItemName_txt").GetComponent<UILabel>();
        Label_NoItemName_txt = mTransform.Find("Label_NoItemName_txt").GetComponent<UILabel>();
        mtransformSp = mTransform.GetComponent<UISprite>();
    }

    //刷新
    public void UpdataInfo(JSCActivityLimitGiftCfg nowLevelLimit)
    {
        // rank is stored here so UpdataButton and the owning mediator's click handler can read it
        // later.
        rank = nowLevelLimit.rank;
        Label_ItemName_txt.text = nowLevelLimit.name;
        Label_NoItemName_txt.text = nowLevelLimit.name;
        UpdataButton();
    }

    public void UpdataButton()
    {
        if (rank == ALDAREX.GameDataMgr.limitTimePreData.rank)
        {
            // Both states keep the first label visible and hide the second; only the sprite name
            // changes.
            SetButton(true, false, "yeqian1");
        }
        else
        {
            SetButton(true, false, "yeqian2");
        }
    }

    public void SetButton(bool OkName, bool NoName, string spName)
    {
        Label_ItemName_txt.gameObject.SetActive(OkName);
        Label_NoItemName_txt.gameObject.SetActive(NoName);
        mtransformSp.spriteName = spName;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        mtransformSp = null;
        Label_ItemName_txt = null;
        Label_NoItemName_txt = null;
    }
}
