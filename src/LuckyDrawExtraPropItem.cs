/*
 * Shows one extra-reward tier: a label with the required amount and one or two goods icons. The
 * label turns green once buyStone reaches the tier's needNum.
 */
using UnityEngine;



public class LuckyDrawExtraPropItem : UI.ItemBase {
  UILabel ExtraLabel_txt;
  GameObject ExtraProp_go;
  GameObject ExtraProp02_go;

  InstanceIconItem icon;
  InstanceIconItem icon02;

  public override void OnAwake(GameObject viewGO) {
    base.OnAwake(viewGO);
    ExtraLabel_txt      =mTransform.Find("ExtraLabel_txt").GetComponent<UILabel>();
    ExtraProp_go        =mTransform.Find("ExtraProp_go").gameObject;
    ExtraProp02_go      =mTransform.Find("ExtraProp02_go").gameObject;
    icon=new InstanceIconItem(ExtraProp_go,IconType.Icon_goods);
    icon02=new InstanceIconItem(ExtraProp02_go,IconType.Icon_goods);
  }

  public override void OnDestroy() {
    base.OnDestroy();
    ExtraLabel_txt  =null;
    ExtraProp_go    =null;
    ExtraProp02_go  =null;
    icon.Clear();
    icon02.Clear();
    icon            =null;
    icon02          =null;
  }

  public void UpdateItem(LuckyDrawExtraPropUnit unit) {
    this.gameObject.SetActive(true);
    // For example, buyStone 500 against needNum 300 gives green NGUI colour markup; 299 or less
    // gives the other colour.
    if (ALDAREX.GameDataMgr.luckyDrawData.buyStone>=unit.needNum) {
      ExtraLabel_txt.text=EString.EFormat("[00ff00]{0}[-]",JSUtil.FormatUIString(40813,unit.needNum));
    } else {
      ExtraLabel_txt.text=EString.EFormat("[CEBDA8]{0}[-]",JSUtil.FormatUIString(40813,unit.needNum));
    }
    icon.SetIconType(()=> {
      icon.GoodsIcon.Initialize((uint)unit.itemId);
      icon.GoodsIcon.SetGoodNum((uint)unit.itemNum);
      icon.GoodsIcon.SetGoodSize(42);
      icon.GoodsIcon.SetTipsFace(true);
    });
    // The second icon appears only when item02Id is positive; otherwise its slot is hidden.
    if (unit.item02Id>0) {
      ExtraProp02_go.SetActive(true);
      icon02.SetIconType(()=> {
        icon02.GoodsIcon.Initialize((uint)unit.item02Id);
        icon02.GoodsIcon.SetGoodNum((uint)unit.item02Num);
        icon02.GoodsIcon.SetGoodSize(42);
        icon02.GoodsIcon.SetTipsFace(true);
      });
    } else {
      ExtraProp02_go.SetActive(false);
    }
  }

  public void Hide() {
    this.gameObject.SetActive(false);
  }

}
