/*
 * Fills one row of a damage ranking with a player's name, damage share and rank. OnAwake looks up
 * the labels and the rank sprite under the row. UpdataRankItem is then called with one
 * BossAttackInfo each time the row shows a new entry.
 */
using Ixlarel.Asset;
using Ixlarel.Net;
using CEvent;
using UI;
using UnityEngine;


//伤害排行榜
public class HaremRankItem : ItemBase
{
  public const string NAME = @"UI/HaremUI/HaremSnatchRankItem.prefab";

  CrossCityWarData data;

  UILabel FirstName_txt;
  UILabel FirstHurt_txt;
  GameObject FstRank_go;
  UILabel Rank_txt;
  UISprite FristRank_sp;

  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    this.data = ALDAREX.GameDataMgr.crossCityWarData;

    this.FirstName_txt = mTransform.Find("FirstName_txt").GetComponent<UILabel>();
    this.FirstHurt_txt = mTransform.Find("FirstHurt_txt").GetComponent<UILabel>();
    this.FstRank_go = mTransform.Find("Obj_FSTRank_go").gameObject;
    this.Rank_txt = mTransform.Find("Obj_FSTRank_go/Rank_txt").GetComponent<UILabel>();
    this.FristRank_sp = mTransform.Find("Obj_FSTRank_go/FristRank_sp").GetComponent<UISprite>();
  }



  public void UpdataRankItem(BossAttackInfo unit)
  {
    this.FirstName_txt.text = unit.roleName;//名子
    // An arrRatio of -1 leaves the damage label empty. Any other value goes through
    // haremData.HurtToString and is inserted into formatted UI string 500178.
    this.FirstHurt_txt.text = unit.arrRatio != -1 ? JSUtil.FormatUIString(500178, ALDAREX.GameDataMgr.haremData.HurtToString(unit.arrRatio)) : "";//伤害
    // Only ranks 1, 2 and 3 show the sprite, each with its own sprite name. Every other rank,
    // including 0 or negative values, hides it. The rank number text below is set for all ranks.
    switch (unit.rank)
    {
      case 1:
        FristRank_sp.gameObject.SetActive(true);
        this.FristRank_sp.spriteName = "diyiming";
        break;
      case 2:
        FristRank_sp.gameObject.SetActive(true);
        this.FristRank_sp.spriteName = "dierming";
        break;
      case 3:
        FristRank_sp.gameObject.SetActive(true);
        this.FristRank_sp.spriteName = "disanming";
        break;
      default:
        FristRank_sp.gameObject.SetActive(false);
        break;
    }
    this.Rank_txt.text = JSUtil.FormatUIString(500198, unit.rank);

  }
  public override void OnDestroy()
  {
    base.OnDestroy();

    this.FirstName_txt = null;
    this.FirstHurt_txt = null;
    this.FstRank_go = null;
    this.Rank_txt = null;
    FristRank_sp = null;
  }
}
