/*
 * Renders one rank-reward row: a rank description and up to four goods icons. OnAwake finds the
 * label and four icon objects directly under the row and wraps each in an InstanceIconItem.
 * UpdateItem takes a rank config ID, looks the config up through CfgMgr and redraws the row.
 * SecretTreasureFaceMdt calls UpdateItem again whenever its wrap list recycles this row for
 * another rank entry, and OnDestroy clears the wrappers and nulls all fields.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;
/// <summary>
/// 奖励项
/// </summary>
public class SecretTreasureAwardItem : ItemBase
{
    public const string NAME = "UI/SecretTreasureUI/SecretTreasureAwardItem.prefab";

    private UILabel Rank_txt;
    private GameObject RewardIcon01_go;
    private GameObject RewardIcon02_go;
    private GameObject RewardIcon03_go;
    private GameObject RewardIcon04_go;

    //外形图标
    private InstanceIconItem iconProp01;
    private InstanceIconItem iconProp02;
    private InstanceIconItem iconProp03;
    private InstanceIconItem iconProp04;

    /// <summary>
    /// Config of the rank entry currently shown; it is replaced on every UpdateItem and nulled in
    /// OnDestroy.
    /// </summary>
    private JSCSecretTreasureRankCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.Rank_txt = this.mTransform.Find("Rank_txt").GetComponent<UILabel>();
        this.RewardIcon01_go = this.mTransform.Find("RewardIcon01_go").gameObject;
        this.RewardIcon02_go = this.mTransform.Find("RewardIcon02_go").gameObject;
        this.RewardIcon03_go = this.mTransform.Find("RewardIcon03_go").gameObject;
        this.RewardIcon04_go = this.mTransform.Find("RewardIcon04_go").gameObject;

        iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.Rank_txt = null;
        this.RewardIcon01_go = null;
        this.RewardIcon02_go = null;
        this.RewardIcon03_go = null;
        this.RewardIcon04_go = null;

        // Clear is called on each wrapper before its reference is dropped.
        iconProp01.Clear();
        iconProp02.Clear();
        iconProp03.Clear();
        iconProp04.Clear();

        iconProp01 = null;
        iconProp02 = null;
        iconProp03 = null;
        iconProp04 = null;

        this.cfg = null;
    }

    //更新信息
    public void UpdateItem(int id)
    {
        // The config goes into the field, so the icon callbacks below read this.cfg at the moment
        // they run rather than a value captured here.
        cfg = CfgMgr.Instance.GetSecretTreasureRankCfg(id);
        this.Rank_txt.text = cfg.Des;
        // Each icon object is active exactly when its itemID is positive. For example, a rank with
        // items 3001, 3002, 0, 0 shows the first two slots and hides the other two.
        this.RewardIcon01_go.SetActive(cfg.itemID1 > 0);
        this.RewardIcon02_go.SetActive(cfg.itemID2 > 0);
        this.RewardIcon03_go.SetActive(cfg.itemID3 > 0);
        this.RewardIcon04_go.SetActive(cfg.itemID4 > 0);

        // Only slots with a positive ID are redrawn, with goods ID, count, size 48 and tips. Slots
        // with ID 0 are just deactivated above and keep their previous icon while hidden.
        if(cfg.itemID1 > 0)
        {
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1,2));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID2 > 0)
        {
            iconProp02.SetIconType(() =>
            {
                iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
                iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum2,2));
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID3 > 0)
        {
            iconProp03.SetIconType(() =>
            {
                iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
                iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum3,2));
                iconProp03.GoodsIcon.SetGoodSize(48);
                iconProp03.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID4 > 0)
        {
            iconProp04.SetIconType(() =>
            {
                iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
                iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum4,2));
                iconProp04.GoodsIcon.SetGoodSize(48);
                iconProp04.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
