/*
 * Shows one reward tier of a ranking. It has a rank-range label and up to three goods icons.
 * OnAwake finds the label and the three icon objects and wraps each object in a goods-type
 * InstanceIconItem. UpdataRewardItem then fills them from a JSCBeauty4RewardCfg, so it needs
 * OnAwake to have run.
 */
using Ixlarel.Asset;
using Ixlarel.Net;
using CEvent;
using UI;
using UnityEngine;


//伤害排行榜
public class HaremSnatchRewardItem : ItemBase
{
  public const string NAME = @"UI/HaremUI/HaremSnatchRewardItem.prefab";

  UILabel Ordinary_txt;
  GameObject RewardIcon01_go;
  GameObject RewardIcon02_go;
  GameObject RewardIcon03_go; //三种道具的奖励物品

  private InstanceIconItem iconProp01;//道具1
  private InstanceIconItem iconProp02;//道具2
  private InstanceIconItem iconProp03;//道具3

  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);

    Ordinary_txt = mTransform.Find("Ordinary_txt").GetComponent<UILabel>();
    RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject;
    RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject;
    RewardIcon03_go = mTransform.Find("RewardIcon03_go").gameObject;

    iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
    iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
    iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);


  }

  public void UpdataRewardItem(JSCBeauty4RewardCfg cfg)
  {
    // Examples: rank_min 5 and rank_max 5 give "5". Rank_min 51 and rank_max 1000 give "51+",
    // because any rank_max of 1000 or more is shown as open-ended. Rank_min 4 and rank_max 10 give
    // "4-10".
    if (cfg.rank_min == cfg.rank_max)
    {
      Ordinary_txt.text = cfg.rank_min.ToString();
    }
    else
    {
      Ordinary_txt.text = (cfg.rank_max >= 1000) ? EString.EFormat("{0}+", cfg.rank_min) : EString.EFormat("{0}-{1}", cfg.rank_min, cfg.rank_max);
    }
    // A slot is shown only when its item id is above 0. A hidden slot's icon is not
    // re-initialized, so it keeps whatever it showed before while it stays hidden.
    RewardIcon01_go.SetActive((cfg.item1 > 0));
    RewardIcon02_go.SetActive((cfg.item2 > 0));
    RewardIcon03_go.SetActive((cfg.item3 > 0));
    if (cfg.item1 > 0)
    {
      // Each visible goods icon is set to the configured item and count, at size 48, with tips
      // turned on. The ids and counts are cast to uint.
      iconProp01.SetIconType(() =>
           {
             iconProp01.GoodsIcon.Initialize((uint)cfg.item1);
             iconProp01.GoodsIcon.SetGoodNum((uint)cfg.num1);
             iconProp01.GoodsIcon.SetGoodSize(48);
             iconProp01.GoodsIcon.SetTipsFace(true);
           });
    }
    if (cfg.item2 > 0)
    {
      iconProp02.SetIconType(() =>
      {
        iconProp02.GoodsIcon.Initialize((uint)cfg.item2);
        iconProp02.GoodsIcon.SetGoodNum((uint)cfg.num2);
        iconProp02.GoodsIcon.SetGoodSize(48);
        iconProp02.GoodsIcon.SetTipsFace(true);
      });
    }
    if (cfg.item3 > 0)
    {
      iconProp03.SetIconType(() =>
          {
            iconProp03.GoodsIcon.Initialize((uint)cfg.item3);
            iconProp03.GoodsIcon.SetGoodNum((uint)cfg.num3);
            iconProp03.GoodsIcon.SetGoodSize(48);
            iconProp03.GoodsIcon.SetTipsFace(true);
          });
    }
  }
  public override void OnDestroy()
  {
    base.OnDestroy();

    Ordinary_txt = null;
    RewardIcon01_go = null;
    RewardIcon02_go = null;
    RewardIcon03_go = null;

    iconProp01 = null;
    iconProp02 = null;
    iconProp03 = null;

  }
}
