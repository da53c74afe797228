/*
 * Shows a popup row of several rewards. It reuses LuckyRewardIconItem instances across calls and
 * creates more only when a reward has more ids than before. Init lays the icons out centred,
 * replays the position and scale tweens, and hides the popup when the position tween ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 抽到多个物品时调用
/// </summary>
public class LuckyRewardItem : UI.ItemBase {
  public const string NAME = "UI/LuckyDrawUI/LuckyRewardItem.prefab";
  UISprite BG_sp;
  UIGrid Reward_grd;
  TweenPosition tp;
  TweenScale ts;
  public bool isHide=false;
  /// <summary>
  /// Grows to the largest id count seen and is never shrunk; unused entries are hidden.
  /// </summary>
  List<LuckyRewardIconItem> iconList = new List<LuckyRewardIconItem>();
  uint delayID =0;
  public int bgDepth=0;
  public override void OnAwake(GameObject viewGO) {
    base.OnAwake(viewGO);
    Reward_grd          =mTransform.Find("Reward_grd"       ).GetComponent<UIGrid>();
    BG_sp               =mTransform.Find("BG_sp"            ).GetComponent<UISprite>();
    tp                  =this.GetComponent<TweenPosition>();
    ts                  =this.GetComponent<TweenScale>();
  }

  public override void OnDestroy() {
    base.OnDestroy();
    tp              =null;
    Reward_grd      =null;
    BG_sp           =null;
    ts              =null;
    BehaviourUtil.StopCoroutine(delayID);
    UI.ItemBase.ClearItemBase(iconList);
  }


  public float GetTweenTime() {
    return tp.delay+tp.duration;
  }

  public void Init(LuckyRewardIconUnit unit,int depth) {
    GameObject prefab=Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(LuckyRewardIconItem.NAME);
    // Each depth layer adds 10 to the background depth, matching the bands used by the icons.
    BG_sp.depth=bgDepth+depth*10;
    if (unit.ids.Length>iconList.Count) {
      for (int i = 0; i < unit.ids.Length; i++) {
        // New items are created only when i reaches the current count, so the list is filled
        // without gaps.
        if (i==iconList.Count) {
          var at =NGUITools.AddChild(Reward_grd.gameObject,prefab);
          LuckyRewardIconItem item=new LuckyRewardIconItem();
          item.OnAwake(at);
          item.Init(unit.ids[i],unit.nums[i],depth);
          iconList.Add(item);
        } else {
          iconList[i].Init(unit.ids[i],unit.nums[i],depth);
        }
      }
    } else {
      for (int i = 0; i < iconList.Count; i++) {
        if (i<unit.ids.Length) {
          iconList[i].Init(unit.ids[i],unit.nums[i],depth);
        } else {
          iconList[i].Hide();
        }
      }
    }
    // Centres the icons 200 apart around x=0 using integer division. Three ids give -200, 0, 200;
    // two give -100, 100; four give -300, -100, 100, 300.
    var fc  = (-unit.ids.Length / 2) * 200 + (unit.ids.Length + 1) % 2 * 100;
    for (int i = 0; i < unit.ids.Length; i++)
    {
      iconList[i].mTransform.localPosition = new Vector3(fc + 200 * i, 0, 0);
    }
    BG_sp.gameObject.SetActive(false);
    BG_sp.gameObject.SetActive(true);
    this.gameObject.SetActive(true);
    isHide=false;
    tp.ResetToBeginning();
    tp.enabled=true;
    ts.ResetToBeginning();
    ts.enabled=true;
    // Only the position tween's delay plus duration sets when the popup hides.
    delayID =BehaviourUtil.DelayCall(GetTweenTime(),()=> {
      Hide();
    });
  }

  public void Hide() {
    isHide=true;
    this.gameObject.SetActive(false);
  }
}
