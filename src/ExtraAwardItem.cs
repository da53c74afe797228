/*
 * Shows one extra-reward row: a label built from the bonus config's reward points and up to four
 * goods icons. OnAwake finds the label and four icon objects under the row's transform and wraps
 * each object in an InstanceIconItem. UpdateItem fills them from a bonus config, and OnDestroy
 * clears the wrappers and nulls every reference. OnAwake must run before UpdateItem, because it
 * creates the array that UpdateItem indexes.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;
/// <summary>
/// 奖励项
/// </summary>
public class ExtraAwardItem : PanelBase
{
    public const string NAME = "UI/SecretTreasureUI/ExtraAwardItem.prefab";

    private UILabel ExtraAward_txt;
    private GameObject ExtraAwardIcon01_go;
    private GameObject ExtraAwardIcon02_go;
    private GameObject ExtraAwardIcon03_go;
    private GameObject ExtraAwardIcon04_go;

    //外形图标
    private InstanceIconItem[] ExtraAwardIcon;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.ExtraAward_txt = this.mTransform.Find("ExtraAward_txt").GetComponent<UILabel>();
        this.ExtraAwardIcon01_go = this.mTransform.Find("ExtraAwardIcon/ExtraAwardIcon01_go").gameObject;
        this.ExtraAwardIcon02_go = this.mTransform.Find("ExtraAwardIcon/ExtraAwardIcon02_go").gameObject;
        this.ExtraAwardIcon03_go = this.mTransform.Find("ExtraAwardIcon/ExtraAwardIcon03_go").gameObject;
        this.ExtraAwardIcon04_go = this.mTransform.Find("ExtraAwardIcon/ExtraAwardIcon04_go").gameObject;

        // Array order matches the config's reward fields 1 to 4, so index 0 shows rewardItemID1
        // with rewardItemNum1.
        ExtraAwardIcon = new InstanceIconItem[4];
        ExtraAwardIcon[0] = new InstanceIconItem(ExtraAwardIcon01_go, IconType.Icon_goods);
        ExtraAwardIcon[1] = new InstanceIconItem(ExtraAwardIcon02_go, IconType.Icon_goods);
        ExtraAwardIcon[2] = new InstanceIconItem(ExtraAwardIcon03_go, IconType.Icon_goods);
        ExtraAwardIcon[3] = new InstanceIconItem(ExtraAwardIcon04_go, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.ExtraAward_txt = null;
        this.ExtraAwardIcon01_go = null;
        this.ExtraAwardIcon02_go = null;
        this.ExtraAwardIcon03_go = null;
        this.ExtraAwardIcon04_go = null;

        for(int i = 0;i< ExtraAwardIcon.Length; i++)
        {
            ExtraAwardIcon[i].Clear();
        }
        this.ExtraAwardIcon = null;
    }

    //更新信息
    public void UpdateItem(JSCSecretTreasureBonusCfg cfg)
    {
        // A slot is active only when its item ID is positive, and an ID of 0 deactivates it. That
        // is why SetIcon below skips non-positive IDs instead of hiding the icon itself.
        this.ExtraAwardIcon01_go.SetActive(cfg.rewardItemID1 > 0);
        this.ExtraAwardIcon02_go.SetActive(cfg.rewardItemID2 > 0);
        this.ExtraAwardIcon03_go.SetActive(cfg.rewardItemID3 > 0);
        this.ExtraAwardIcon04_go.SetActive(cfg.rewardItemID4 > 0);
        SetIcon(ExtraAwardIcon[0], cfg.rewardItemID1, cfg.rewardItemNum1);
        SetIcon(ExtraAwardIcon[1], cfg.rewardItemID2, cfg.rewardItemNum2);
        SetIcon(ExtraAwardIcon[2], cfg.rewardItemID3, cfg.rewardItemNum3);
        SetIcon(ExtraAwardIcon[3], cfg.rewardItemID4, cfg.rewardItemNum4);

        this.ExtraAward_txt.text = JSUtil.FormatUIString(40961, cfg.rewardPoint);
    }

    /// <summary>
    /// For a positive ID, draws the goods icon with its count, at size 48 and with tips enabled. A
    /// zero or negative ID leaves the icon untouched and relies on the caller deactivating the
    /// slot.
    /// </summary>
    public void SetIcon(InstanceIconItem icon, int id, int num)
    {
        if (id > 0)
        {
            icon.SetIconType(() =>
            {
                icon.GoodsIcon.Initialize((uint)id);
                icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num, 2));
                icon.GoodsIcon.SetGoodSize(48);
                icon.GoodsIcon.SetTipsFace(true);
            });
        }
    }
}
