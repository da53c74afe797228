/*
 * Drives one card in the lucky-draw grid: it shows the card's back or its reward face, flips it,
 * and moves it. Each flip is two rotation tweens, from 0 to 90 degrees on Y and back, and the face
 * is swapped while the card is edge-on. SetIndex must run before any animation, because it fixes
 * targetPos from the normal or the big position table. Multi-step sequences chain
 * BehaviourUtil.DelayCall, and every step overwrites delayID, so stopping delayID cancels whatever
 * step is pending. isTween is raised while a sequence runs, and card clicks are turned into
 * show-down requests only after a chain of checks.
 */
using UnityEngine;

public class LuckyCardItem : UI.ItemBase {
  public const string NAME = "UI/LuckyDrawUI/LuckyCardItem.prefab";
  UISprite BG_sp;
  GameObject Icon_go;
  GameObject State_go;
  GameObject UI_xingyunchoujiang_jin_go;
  GameObject UI_xingyunchoujiang_hong_go;
  /// <summary>
  /// Zero-based slot in the position table; it is sent to the server as index+1.
  /// </summary>
  int index;
  TweenRotation tweenRotation;
  TweenPosition tweenPosition;
  /// <summary>
  /// Resting position taken from the position table in SetIndex; the deal and shuffle tweens start
  /// or end here.
  /// </summary>
  Vector3    targetPos;
  InstanceIconItem icon;
  LuckyDrawData.LuckyDrawItmeType type;
  /// <summary>
  /// Id of the latest pending DelayCall. Nested steps overwrite it, so StopCoroutine(delayID)
  /// cancels only the step that is currently waiting.
  /// </summary>
  uint delayID = 0;


  public LuckyDrawUnit unit;
  GoodInfo goodInfo;
  /// <summary>
  /// True while a flip or shuffle sequence is running; normal-card clicks are ignored while it is
  /// set.
  /// </summary>
  public bool isTween = false;




  public override void OnAwake(GameObject viewGO) {
    base.OnAwake(viewGO);
    BG_sp           =mTransform.Find("BG_sp"                                    ).GetComponent<UISprite>();
    Icon_go         =mTransform.Find("BG_sp/Icon_go"                            ).gameObject;
    State_go        =mTransform.Find("BG_sp/State_go"                           ).gameObject;
    UI_xingyunchoujiang_jin_go = mTransform.Find("BG_sp/UIEffect/UI_xingyunchoujiang_jin_go").gameObject;
    UI_xingyunchoujiang_hong_go = mTransform.Find("BG_sp/UIEffect/UI_xingyunchoujiang_hong_go").gameObject;
    UIEventListener.Get(BG_sp.gameObject).onClick=OnCardClick;
    tweenRotation       =BG_sp.GetComponent<TweenRotation>();
    tweenPosition=this.GetComponent<TweenPosition>();
    icon=new InstanceIconItem(Icon_go,IconType.Icon_goods);
    // The card stays hidden until Init binds a unit to it.
    this.gameObject.SetActive(false);
    goodInfo              =new GoodInfo();

    // The shop entry that OnCardClick opens when the player has no free flips and not enough spend
    // props.
    goodInfo.goodID       =(uint)ALDAREX.GameDataMgr.luckyDrawData.speenGoodId;
    goodInfo.canShop      =1;
    goodInfo.leftTimes    =-1;
    // Every tween timing is cut to 30% of its prefab value once per instance, e.g. a 1.0s duration
    // becomes 0.3s. animation03, 06 and 07 later overwrite tweenPosition.delay.
    this.tweenRotation.delay*=0.3f;
    this.tweenRotation.duration*=0.3f;
    this.tweenPosition.delay*=0.3f;
    this.tweenPosition.duration*=0.3f;
  }



  public override void OnDestroy() {
    base.OnDestroy();
    BehaviourUtil.StopCoroutine(delayID);
    BG_sp               = null;
    Icon_go             = null;
    tweenRotation       = null;
    icon.Clear();
    icon                = null;
    unit                = null;
    goodInfo            = null;
    State_go            = null;
    UI_xingyunchoujiang_jin_go = null;
    UI_xingyunchoujiang_hong_go = null;
  }

  public void OnClose() {
    BehaviourUtil.StopCoroutine(delayID);
    isTween=false;
  }

  public void SetIndex(int _index,LuckyDrawData.LuckyDrawItmeType _type) {
    type=_type;
    index=_index;

    // Normal cards only store their target; their position is set later by the deal or shuffle
    // tweens.
    if (type==LuckyDrawData.LuckyDrawItmeType.Normal)
    {
      targetPos=ALDAREX.GameDataMgr.luckyDrawData.luckyCardItemPos[index];
      return;
    }
    // Big cards start face down and are placed at once, without any move tween.
    Icon_go.SetActive(false);
    BG_sp.spriteName="kapai01";
    State_go.SetActive(false);
    HideEffet();
    targetPos=ALDAREX.GameDataMgr.luckyDrawData.luckyBigCardItemPos[index];
    this.mTransform.localPosition=targetPos;
  }

  public void Init(LuckyDrawUnit _unit) {
    this.gameObject.SetActive(true);
    unit=_unit;
    // The icon is set up in a callback, so it reads unit at the time the callback runs, not at the
    // time of the call.
    icon.SetIconType(()=> {
      icon.GoodsIcon.Initialize((uint)unit.id);
      icon.GoodsIcon.SetGoodNum((uint)unit.num);
      icon.GoodsIcon.SetTipsFace(true);
    });
  }

  public void SetShowState() {
    BehaviourUtil.StopCoroutine(delayID);
    isTween=false;
    // Resets the rotation to face-on, so a flip that was cut off does not leave the card turned.
    this.tweenRotation.from=Vector3.zero;
    this.tweenRotation.ResetToBeginning();
    // Stage 1 replays the deal animation and shows the effects that depend on the must-prop types.
    // Any other stage shows the card at rest.
    if (ALDAREX.GameDataMgr.luckyDrawData.stage==1) {
      deal();
      SetEffectShowInBefore();
    } else {
      showDownState();
    }
  }

  public void showDownState() {
    // Setting from and to both to targetPos stops the card from drifting, even if a move tween is
    // still enabled.
    this.tweenPosition.from=targetPos;
    this.tweenPosition.to  =targetPos;
    this.tweenPosition.ResetToBeginning();
    HideEffet();
    // State 0 means face down, so only the card back is shown.
    if (unit.state==0) {
      Icon_go.SetActive(false);
      BG_sp.spriteName="kapai01";
      State_go.SetActive(false);
      return;
    }
    Icon_go.SetActive(true);
    BG_sp.spriteName=GetBgStr();
    // Only when stateType is 1 do the state marker and the level 7/8 effects appear.
    if (unit.stateType== 1) {
      SetEffectShowInDown();
      State_go.SetActive(true);
    } else {
      State_go.SetActive(false);
    }
  }

  public void HideEffet()
  {
    UI_xingyunchoujiang_jin_go.SetActive(false);
    UI_xingyunchoujiang_hong_go.SetActive(false);
  }

  public void SetEffectShowInDown()
  {
    // Level 7 turns on the first effect object and level 8 the second; every other level shows
    // neither.
    UI_xingyunchoujiang_jin_go.SetActive(unit.level==7);
    UI_xingyunchoujiang_hong_go.SetActive(unit.level==8);
  }

  public void SetEffectShowInBefore()
  {
    // The effects also need the matching must-prop type to be 2; for example, a level-7 card with
    // an orange type of 1 shows no effect.
    UI_xingyunchoujiang_jin_go.SetActive(ALDAREX.GameDataMgr.luckyDrawData.GetOrangeMustPropType()==2&&unit.level==7);
    UI_xingyunchoujiang_hong_go.SetActive(ALDAREX.GameDataMgr.luckyDrawData.GetRedMustPropType()==2&&unit.level==8);
  }

  public string GetBgStr() {
    // Levels 2 and 3 share a sprite, and so do levels 4 and 5. Any level outside 1 to 8 falls back
    // to the level-1 sprite.
    switch (unit.level) {
    case 1: return  "bai";
    case 2: return  "lv";
    case 3: return  "lv";
    case 4: return  "lan";
    case 5: return  "lan";
    case 6: return  "zi";
    case 7: return  "jin";
    case 8: return  "hong";
    default:
      return "bai";
    }
  }







  /// <summary>
  /// 给出牌池设置抽到的装备ID
  /// </summary>
  /// <param name="_unit"></param>
  public void ShowDownAndShuffle(LuckyDrawUnit _unit) {
    // Sequence: a face-down card first flips to show its current reward. After 0.4s it turns
    // edge-on and Init rebinds it to _unit. It then turns back showing the card back, gathers at
    // the origin, shows its face again and deals out to targetPos. Last, the effects appear and
    // isTween clears.
    BehaviourUtil.StopCoroutine(delayID);
    isTween=true;
    // This check reads the old unit; _unit replaces it only later, at Init.
    if (unit.state==0) {
      animation01();
    }

    // The fixed 0.2s wait here is independent of the tween time that animation01 returns.
    delayID =BehaviourUtil.DelayCall(0.2f,()=> {
      if (unit.state==0) {
        animation02();
        BG_sp.spriteName=GetBgStr();
        State_go.SetActive(false);
      }
      delayID =BehaviourUtil.DelayCall(0.4f,()=> {
        float               time =animation04();
        delayID =BehaviourUtil.DelayCall(time,()=> {
          Init(_unit);
          float               time2 =animation05();
          delayID =BehaviourUtil.DelayCall(time2,()=> {
            float               time3 =animation06();
            delayID =BehaviourUtil.DelayCall(time3,()=> {
              Icon_go.SetActive(true);
              BG_sp.spriteName=GetBgStr();
              State_go.SetActive(false);
              float               time4 =animation07();
              delayID =BehaviourUtil.DelayCall(time4,()=> {
                SetEffectShowInBefore();
                isTween=false;
              });
            });
          });
        });
      });
    });
  }

  /// <summary>
  /// 给出牌池设置洗牌效果
  /// </summary>
  public void shuffle()
  {
    // Runs the same edge-on, back, gather and deal steps as ShowDownAndShuffle, but without
    // rebinding. Because animation05 shows the back, the card ends face down.
    BehaviourUtil.StopCoroutine(delayID);
    isTween=true;
    {
      float               time =animation04();
      delayID =BehaviourUtil.DelayCall(time,()=> {
        float               time2 =animation05();
        delayID =BehaviourUtil.DelayCall(time2,()=> {
          float               time3 =animation06();
          delayID =BehaviourUtil.DelayCall(time3,()=> {
            float               time4 =animation07();
            delayID =BehaviourUtil.DelayCall(time4,()=> {
              isTween=false;
            });
          });
        });
      });
    }
  }
  /// <summary>
  /// 发牌效果
  /// </summary>
  public void deal() {
    animation03();
  }




  void OnCardClick(GameObject go) {
    // The checks run in order: a running tween, the global click lock, no flips left (shows text
    // 40814), then no free flip and too few spend props (opens the shop). Only a face-down card in
    // stage 2 sends the request.
    if (type==LuckyDrawData.LuckyDrawItmeType.Normal) {
      if (isTween) {
        return;
      }
      if (!ALDAREX.GameDataMgr.luckyDrawData.isCanClick) {
        return;
      }
      if (ALDAREX.GameDataMgr.luckyDrawData.GetFlopTimes==0) {
        ZMG.FloatTextMgr.FloatText(ZMG.FLOAT_TEXT_ID.ERR,0,JSUtil.FormatUIString(40814));
        return;
      }
      if (ALDAREX.GameDataMgr.luckyDrawData.GetfreeFlopTimes<=0&&
        !ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)ALDAREX.GameDataMgr.luckyDrawData.spendPropId,ALDAREX.GameDataMgr.luckyDrawData.curSpendNum)) {
        ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
        return;
      }
      if (ALDAREX.GameDataMgr.luckyDrawData.stage==2&&unit.state==0) {
        MsgLuckyDraw.Instance.ReqLcukyDrawShowDown((uint)(index+1));
      }
    } else {
      // Big cards store the chosen index and the list data before sending the request. When
      // isLucky is not 1, the big face is closed instead.
      if (ALDAREX.GameDataMgr.luckyDrawData.isLucky==1) {
        ALDAREX.GameDataMgr.luckyDrawData.SetBigBeforeListData();
        ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawIndex=index;
        MsgLuckyDraw.Instance.ReqLcukyDrawBigShowDown();
      } else {
        ALDAREX.FaceCenter.CloseLuckyBigDrawFace();
      }
    }
  }


  public void showDown(){
    BehaviourUtil.StopCoroutine(delayID);
    // Hides the face, then reveals it. The effects come only after the second half ends, but
    // isTween clears as that half begins.
    float               time =animation01();
    isTween=true;
    delayID=BehaviourUtil.DelayCall(time,()=> {
      time =animation02();
      delayID =BehaviourUtil.DelayCall(time,()=> {
        SetEffectShowInDown();
      });
      isTween=false;
    });
  }

  /// <summary>
  /// The parameter shadows the field; this.index is this card's own slot.
  /// </summary>
  public void fourShowDown(int index) {
    BehaviourUtil.StopCoroutine(delayID);
    isTween=true;
    if (this.index==index) {
      float               time =animation01();
      delayID=BehaviourUtil.DelayCall(time,()=> {
        time =animation02();
        delayID =BehaviourUtil.DelayCall(time,()=> {
          SetEffectShowInDown();
        });
        isTween=false;
      });
    } else {
      // Cards not yet revealed (state not 1) wait 0.6s and then flip open. Each one sets
      // isEndBigLucky and marks itself state 1, so a second call skips it.
      if (unit.state!=1) {
        delayID=BehaviourUtil.DelayCall(0.6f,()=> {
          float               time =animation01();
          delayID=BehaviourUtil.DelayCall(time,()=> {
            animation02();
            BG_sp.spriteName=GetBgStr();
            State_go.SetActive(false);
            ALDAREX.GameDataMgr.luckyDrawData.isEndBigLucky=true;
            unit.state=1;
            isTween=false;
          });
        });
      } else {
        isTween=false;
      }
    }
  }


  /// <summary>
  /// Unlike fourShowDown, this leaves isTween untouched and never changes unit.state. Revealed
  /// cards flip with effects; the others wait 0.6s and flip without effects.
  /// </summary>
  public void bigShowDown() {
    BehaviourUtil.StopCoroutine(delayID);
    if (unit.state==1) {
      float               time =animation01();
      delayID=BehaviourUtil.DelayCall(time,()=> {
        time =animation02();
        delayID =BehaviourUtil.DelayCall(time,()=> {
          SetEffectShowInDown();
        });
      });
    } else {
      delayID=BehaviourUtil.DelayCall(0.6f,()=> {
        float               time =animation01();
        delayID=BehaviourUtil.DelayCall(time,()=> {
          animation02();
          BG_sp.spriteName=GetBgStr();
          State_go.SetActive(false);
          ALDAREX.GameDataMgr.luckyDrawData.isEndBigLucky=true;
        });
      });
    }
  }

  /// <summary>
  /// 动画1
  /// </summary>
  public float animation01(){
    // Shows the card back while it rotates to edge-on, Y 0 to 90. The returned delay plus duration
    // lets the caller schedule the next step.
    Icon_go.SetActive(false);
    BG_sp.spriteName="kapai01";
    State_go.SetActive(false);
    this.tweenRotation.from=Vector3.zero;
    this.tweenRotation.to  =new Vector3(0f,90f,0f);
    this.tweenRotation.ResetToBeginning();
    this.tweenRotation.enabled=true;
    HideEffet();
    return this.tweenRotation.delay+this.tweenRotation.duration;
  }

  /// <summary>
  /// 动画2
  /// </summary>
  public float animation02(){
    // Shows the reward face and rotates back from edge-on to face-on, the second half of a flip.
    Icon_go.SetActive(true);
    BG_sp.spriteName=GetBgStr();
    State_go.SetActive(true);
    this.tweenRotation.from=new Vector3(0f,90f,0f);
    this.tweenRotation.to  =Vector3.zero;
    this.tweenRotation.ResetToBeginning();
    this.tweenRotation.enabled=true;
    HideEffet();
    return this.tweenRotation.delay+this.tweenRotation.duration;
  }

  /// <summary>
  /// 动画3
  /// </summary>
  public float animation03(){
    Icon_go.SetActive(true);
    BG_sp.spriteName=GetBgStr();
    State_go.SetActive(false);
    HideEffet();
    // Deals the card from the origin to targetPos with a 0.1s stagger per slot; index 3 starts
    // after 0.3s. The returned time includes this delay.
    this.tweenPosition.from=Vector3.zero;
    this.tweenPosition.to  =targetPos;
    this.tweenPosition.delay  =index*0.1f;
    this.tweenPosition.ResetToBeginning();
    this.tweenPosition.enabled=true;
    SetEffectShowInDown();
    return this.tweenPosition.delay+this.tweenPosition.duration;
  }

  /// <summary>
  /// 动画4
  /// </summary>
  public float animation04(){
    // Turns the card edge-on without changing its face.
    this.tweenRotation.from=Vector3.zero;
    this.tweenRotation.to  =new Vector3(0f,90f,0f);
    this.tweenRotation.ResetToBeginning();
    this.tweenRotation.enabled=true;
    HideEffet();
    return this.tweenRotation.delay+this.tweenRotation.duration;
  }

  /// <summary>
  /// 动画5
  /// </summary>
  public float animation05(){
    // Returns from edge-on showing the card back.
    Icon_go.SetActive(false);
    BG_sp.spriteName="kapai01";
    State_go.SetActive(false);
    this.tweenRotation.from=new Vector3(0f,90f,0f);
    this.tweenRotation.to  =Vector3.zero;
    this.tweenRotation.ResetToBeginning();
    this.tweenRotation.enabled=true;
    HideEffet();
    return this.tweenRotation.delay+this.tweenRotation.duration;
  }

  /// <summary>
  /// 动画6
  /// </summary>
  public float animation06(){
    // Gathers the card at the origin with no delay.
    this.tweenPosition.from=targetPos;
    this.tweenPosition.to=Vector3.zero;
    this.tweenPosition.ResetToBeginning();
    this.tweenPosition.delay  =0f;
    this.tweenPosition.enabled=true;
    HideEffet();
    return this.tweenPosition.delay+this.tweenPosition.duration;
  }


  /// <summary>
  /// 动画7
  /// </summary>
  public float animation07(){
    // Spreads the card back out to targetPos with the same per-slot stagger as the deal.
    this.tweenPosition.delay  =index*0.1f;
    this.tweenPosition.from=Vector3.zero;
    this.tweenPosition.to=targetPos;
    this.tweenPosition.ResetToBeginning();
    this.tweenPosition.enabled=true;
    return this.tweenPosition.delay+this.tweenPosition.duration;
  }
}
