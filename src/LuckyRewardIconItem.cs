/*
 * Shows one reward with its goods icon, name and count. Init places it in a depth band, so stacked
 * reward popups draw in order.
 */
using UnityEngine;

public class LuckyRewardIconItem : UI.ItemBase {
  public const string NAME = "UI/LuckyDrawUI/LuckyRewardIconItem.prefab";
  GameObject Icon_go;
  UILabel Name_txt;
  UILabel Num_txt;
  InstanceIconItem icon;
  UIWidget iconWd;
  int beforeIconDepth;
  /// <summary>
  /// Base depths inside a band of 10 per layer; the labels sit above the icon.
  /// </summary>
  int iconDepth  =1;
  int nameDepth  =9;
  public override void OnAwake(GameObject viewGO) {
    base.OnAwake(viewGO);
    Icon_go             =mTransform.Find("Icon_go"       ).gameObject;
    Name_txt            =mTransform.Find("Name_txt"      ).GetComponent<UILabel>();
    Num_txt            =mTransform.Find("Num_txt"      ).GetComponent<UILabel>();
    iconWd              =Icon_go.GetComponent<UIWidget>();
    beforeIconDepth     =0;
    icon                =new InstanceIconItem(Icon_go,IconType.Icon_goods);
  }

  public override void OnDestroy() {
    base.OnDestroy();
    Icon_go       =null;
    Name_txt      =null;
    icon.OnDestroy();
    icon          =null;
    iconWd        =null;
    Num_txt       =null;
  }

  public void Init(int id,int num,int depth) {
    this.gameObject.SetActive(true);
    icon.SetIconType(()=> {
      icon.GoodsIcon.Initialize((uint)id);
      JSUtil.SetNameStr(Name_txt,ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)id));
      Num_txt.text=EString.EFormat("{0}",num);
      // The icon gets 1+10*depth; for depth 2 that is 21, while the labels get 29.
      iconWd.depth=iconDepth+10*depth;
      icon.GoodsIcon.SetDepth(iconWd.depth);
      // The object is toggled off and on after its depth changes, so the widget is re-enabled with
      // the new depth.
      Icon_go.SetActive(false);
      Icon_go.SetActive(true);
      beforeIconDepth=iconWd.depth;
    });
    // The label depths are set at once, while the icon depth waits for the icon callback.
    Name_txt.depth=nameDepth+10*depth;
    Num_txt.depth=nameDepth+10*depth;
    Name_txt.gameObject.SetActive(false);
    Name_txt.gameObject.SetActive(true);
    Num_txt.gameObject.SetActive(false);
    Num_txt.gameObject.SetActive(true);
  }

  public void Hide() {
    this.gameObject.SetActive(false);
  }
}
