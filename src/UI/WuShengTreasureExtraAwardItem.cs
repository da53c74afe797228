/*
 * Fills one extra-reward row from a JSCWushengTreasureRewardCfg: a point label and up to four
 * goods icons. OnAwake must run before UpdateItem, because it looks up the label and the four slot
 * objects under mTransform and wraps each slot in an InstanceIconItem. UpdateItem then shows only
 * the slots whose item id is positive and fills them through SetIcon. OnDestroy clears the
 * wrappers and drops every reference.
 */
using UnityEngine;

namespace UI
{
    public class WuShengTreasureExtraAwardItem : ItemBase
    {
        UILabel ExtraAward_txt;//达到点数 ：[c3fa40]  XX[-]

        GameObject ExtraAwardIcon01_go;
        GameObject ExtraAwardIcon02_go;
        GameObject ExtraAwardIcon03_go;
        GameObject ExtraAwardIcon04_go;

        /// <summary>
        /// Index 0 to 3 matches slot 01 to 04 and rewardItemID1 to rewardItemID4, and UpdateItem
        /// relies on this order.
        /// </summary>
        InstanceIconItem[] ExtraAwardIcon;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            ExtraAward_txt = mTransform.Find("ExtraAward_txt").GetComponent<UILabel>();

            ExtraAwardIcon01_go = mTransform.Find("ExtraAwardIcon/ExtraAwardIcon01_go").gameObject;
            ExtraAwardIcon02_go = mTransform.Find("ExtraAwardIcon/ExtraAwardIcon02_go").gameObject;
            ExtraAwardIcon03_go = mTransform.Find("ExtraAwardIcon/ExtraAwardIcon03_go").gameObject;
            ExtraAwardIcon04_go = mTransform.Find("ExtraAwardIcon/ExtraAwardIcon04_go").gameObject;

            ExtraAwardIcon = new InstanceIconItem[4];
            ExtraAwardIcon[0] = new InstanceIconItem(ExtraAwardIcon01_go, IconType.Icon_goods);
            ExtraAwardIcon[1] = new InstanceIconItem(ExtraAwardIcon02_go, IconType.Icon_goods);
            ExtraAwardIcon[2] = new InstanceIconItem(ExtraAwardIcon03_go, IconType.Icon_goods);
            ExtraAwardIcon[3] = new InstanceIconItem(ExtraAwardIcon04_go, IconType.Icon_goods);

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ExtraAward_txt = null;

            ExtraAwardIcon01_go = null;
            ExtraAwardIcon02_go = null;
            ExtraAwardIcon03_go = null;
            ExtraAwardIcon04_go = null;

            for (int i = 0; i < ExtraAwardIcon.Length; i++)
            {
                ExtraAwardIcon[i].Clear();
            }
            ExtraAwardIcon = null;
        }

        public void UpdateItem(JSCWushengTreasureRewardCfg cfg)
        {

            // A slot with id 0 or below is hidden here and then skipped by SetIcon, so its earlier
            // icon content is left as it was but is not visible.
            ExtraAwardIcon01_go.SetActive(cfg.rewardItemID1 > 0);
            ExtraAwardIcon02_go.SetActive(cfg.rewardItemID2 > 0);
            ExtraAwardIcon03_go.SetActive(cfg.rewardItemID3 > 0);
            ExtraAwardIcon04_go.SetActive(cfg.rewardItemID4 > 0);

            SetIcon(ExtraAwardIcon[0], cfg.rewardItemID1, cfg.rewardItemNum1);
            SetIcon(ExtraAwardIcon[1], cfg.rewardItemID2, cfg.rewardItemNum2);
            SetIcon(ExtraAwardIcon[2], cfg.rewardItemID3, cfg.rewardItemNum3);
            SetIcon(ExtraAwardIcon[3], cfg.rewardItemID4, cfg.rewardItemNum4);

            // Formats UI string 40961 with rewardPoint as its only argument.
            ExtraAward_txt.text = JSUtil.FormatUIString(40961, new object[] { cfg.rewardPoint });

        }

        public void SetIcon(InstanceIconItem icon, int id, int num)
        {
            // An id of 0 or below is ignored, so the id cast to uint is never negative. For
            // example, id 1001 with num 5 sets up goods icon 1001 with its count text, size 48 and
            // tips enabled.
            if (id > 0)
            {
                icon.SetIconType(() =>
                {
                    icon.GoodsIcon.Initialize((uint)id);
                    icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num,2));
                    icon.GoodsIcon.SetGoodSize(48);
                    icon.GoodsIcon.SetTipsFace(true);
                }
                );
            }
        }

    }
}
