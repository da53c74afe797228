/*
 * Shows one row of a spending ranking: SetData writes the rank and score labels, picks a
 * highlighted background when the row's rank equals the passed rank, and fills up to three reward
 * icons from the row's rank config. Child widgets are looked up once in OnAwake, and OnDestroy
 * destroys the row's GameObject and clears the three icon wrappers.
 */
using UnityEngine;
using UI;

public class ExpenseItem : ItemBase {
	
	//控件
	public UISprite bg;
	public UILabel rank_txt;
	public UILabel jifen_txt;
	public InstanceIconItem Icon1_inicon;
	public InstanceIconItem Icon2_inicon;
	public InstanceIconItem Icon3_inicon;

	public const string NAME = "UI/HuoDongUI/ExpenseItem.prefab";

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		rank_txt = mTransform.Find("rank_txt").GetComponent<UILabel>();
		jifen_txt = mTransform.Find("jifen_txt").GetComponent<UILabel>();
		bg = mTransform.Find("bg").GetComponent<UISprite>();
		// Each reward slot is wrapped as a goods icon; its contents are filled later through the
		// SetIconType callback in SetData.
		Icon1_inicon = new InstanceIconItem(mTransform.Find("Icon1_inicon"), IconType.Icon_goods);
		Icon2_inicon = new InstanceIconItem(mTransform.Find("Icon2_inicon"), IconType.Icon_goods);
		Icon3_inicon = new InstanceIconItem(mTransform.Find("Icon3_inicon"), IconType.Icon_goods);
		rank_txt = mTransform.Find("rank_txt").GetComponent<UILabel>();
	}

    /// <summary>
    /// rank is compared with expenseRankData.rank, so only the matching row gets the xxkbgpiczj
    /// background: with rank 3 the row ranked 3 is highlighted while rows 1, 2 and 4 use xxkbgpic.
    /// </summary>
    public void SetData(ExpenseRankUnit expenseRankData, uint rank)
    {
        rank_txt.text = expenseRankData.rank.ToString();
        jifen_txt.text = expenseRankData.score.ToString();

        if (expenseRankData.rank == rank)
        {
            bg.spriteName = "xxkbgpiczj";
        }
        else
        {
            bg.spriteName = "xxkbgpic";
        }

        // A slot is shown and filled only when its item id is above zero; for example itemID2 = 0
        // hides the second icon while slots 1 and 3 follow their own ids, so a row can show any
        // subset of the three rewards.
        if (expenseRankData.rankCfg.itemID1 > 0)
        {
            // The transform is checked before toggling visibility, but SetIconType is still called
            // for a positive id.
            if (Icon1_inicon.mTransform != null)
            {
                Icon1_inicon.mTransform.gameObject.SetActive(true);
            }
            Icon1_inicon.SetIconType(() =>
            {
                Icon1_inicon.GoodsIcon.Initialize((uint)expenseRankData.rankCfg.itemID1);
                Icon1_inicon.GoodsIcon.SetGoodNum((uint)expenseRankData.rankCfg.itemNum1);
                Icon1_inicon.GoodsIcon.SetTipsFace(true);
			});
        }
        else
        {
            if (Icon1_inicon.mTransform != null)
            {
                Icon1_inicon.mTransform.gameObject.SetActive(false);
            }
        }
        if (expenseRankData.rankCfg.itemID2 > 0)
        {
            if (Icon2_inicon.mTransform != null)
            {
                Icon2_inicon.mTransform.gameObject.SetActive(true);
            }
            Icon2_inicon.SetIconType(() =>
			{
				Icon2_inicon.GoodsIcon.Initialize((uint)expenseRankData.rankCfg.itemID2);
                Icon2_inicon.GoodsIcon.SetGoodNum((uint)expenseRankData.rankCfg.itemNum2);
                Icon2_inicon.GoodsIcon.SetTipsFace(true);
			});

        }
        else
        {
            if (Icon2_inicon.mTransform != null)
            {
                Icon2_inicon.mTransform.gameObject.SetActive(false);
            }
        }
        if (expenseRankData.rankCfg.itemID3 > 0)
        {
            if (Icon3_inicon.mTransform != null)
            {
                Icon3_inicon.mTransform.gameObject.SetActive(true);
            }
            Icon3_inicon.SetIconType(() =>
			{
				Icon3_inicon.GoodsIcon.Initialize((uint)expenseRankData.rankCfg.itemID3);
                Icon3_inicon.GoodsIcon.SetGoodNum((uint)expenseRankData.rankCfg.itemNum3);
                Icon3_inicon.GoodsIcon.SetTipsFace(true);
			});

        }
        else
        {
            if (Icon3_inicon.mTransform != null)
            {
                Icon3_inicon.mTransform.gameObject.SetActive(false);
            }
        }
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject before the base cleanup, then drops label references and
        // clears the icon wrappers.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
		rank_txt = null;
		jifen_txt = null;
		bg = null;
		Icon1_inicon.Clear();
		Icon2_inicon.Clear();
		Icon3_inicon.Clear();
    }
}
