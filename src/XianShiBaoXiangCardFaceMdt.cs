/*
 * Runs a draw result screen that shows either one item or ten items. SetData stores the draw mode,
 * activity id, cost config, free count and score, and OnOpen reads them to subscribe to the
 * result, score and error events and send the first draw request. Each result event resets the
 * cards and plays a reveal, staggered card by card for ten items, through delay calls whose ids
 * are collected in delayCallIds. The two redraw buttons and the close permission (isCanBackUp) are
 * switched off while a request or reveal is pending. They come back on when the reveal finishes or
 * an error event arrives, and OnClose stops pending delay calls and unsubscribes.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class XianShiBaoXiangCardFaceMdt : UI.MediatorBase<XianShiBaoXiangCardFaceView>
{
    /// <summary>
    /// Gates CanClosePanle and moves in step with the buttons: it is false from a draw request
    /// until the reveal ends or an error event arrives, so the panel cannot be closed mid-reveal.
    /// </summary>
    private bool isCanBackUp;
    /// <summary>
    /// Cached lazily by ResetView; ActiveOne relies on it being set, which holds because every path
    /// into ActiveOne first goes through ResetView in OpenChouJiangData.
    /// </summary>
    private TweenScale mOneTweenScale;
    /// <summary>
    /// Supplies oneCostGold and tenCostGold, used both for the gold checks before a redraw and for
    /// the cost labels on the buttons.
    /// </summary>
    private JSCActivityLimitedTimeCfg activityLimitedTimeCfg;
    private int activityId;
    /// <summary>
    /// Chooses which request OnOpen sends first: true sends the single request, false the ten
    /// request.
    /// </summary>
    private bool isOne;
    /// <summary>
    /// Replaced on every result event with the list carried by the event; its Count (1 or 10)
    /// decides which reveal plays, and the reveal callbacks read it later by index.
    /// </summary>
    private List<XianShiBaoXiangData.Item> xsbxItems;
    /// <summary>
    /// Ids of every delay call started by the reveals, including the nested ones started inside
    /// callbacks; it keeps growing across draws and is only stopped and cleared in OnClose.
    /// </summary>
    private List<uint> delayCallIds = new List<uint>();
    /// <summary>
    /// Decides the single redraw path: at zero or below the request goes out without a gold check
    /// and the cost label shows a formatted UI string; above zero the gold check against
    /// oneCostGold runs first. OpenChouJiangDataOne increments it on each single result.
    /// </summary>
    private int freeCount;
    private int integral;
    /// <summary>
    /// How long each card's effect object stays visible in the ten reveal before it is switched off
    /// again.
    /// </summary>
    private float _dealyTime = 0.1f;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.XianShiBaoXiangCardFace); }
    }

    public override int needPanelNum
    {
        get { return 1;}
    }

    /// <summary>
    /// The panel may close only while isCanBackUp is true, so closing is blocked from a request
    /// until the matching reveal or error handler sets it again.
    /// </summary>
    public override bool CanClosePanle
    {
        get { return isCanBackUp; }
    }

    public override void OnInit()
    {
        // Plain assignment replaces any earlier onClick handler on these two button objects
        // instead of adding another.
        UIEventListener.Get(view.CardAgainOne_btn.gameObject).onClick = CardAgainOneClick;
        UIEventListener.Get(view.CardAgainTen_btn.gameObject).onClick = CardAgainTenClick;
    }

    /// <summary>
    /// 还原初始位置
    /// </summary>
    private void ResetView()
    {
        // The component is looked up once and reused on later resets.
        if (mOneTweenScale == null)
        {
            mOneTweenScale = view.CardIconItemMy_go.GetComponent<TweenScale>();
        }

        // Disabling the tween and zeroing the scale hides the single card until ActiveOne enables
        // the tween again.
        mOneTweenScale.enabled = false;
        view.OneEffect_go.SetActive(false);
        view.CardIconItemMy_go.transform.localScale = Vector3.zero;
        view.CardOneIcon_go.SetActive(false);
        view.CardTenIcon_go.SetActive(false);
        // Every ten-card slot goes back to the centre at zero scale with its widget and effect
        // hidden, so a new reveal always starts from the same state whichever mode ran before.
        for (int i = 0; i < view.CardIconItemObjs.Length; i++)
        {
            view.CardIconItemObjs[i].transform.localPosition = new Vector3(0,0,0);
            view.CardIconItemObjs[i].transform.localScale = Vector3.zero;
            view.cardIconItemUIW[i].gameObject.SetActive(false);
            view.CardIconItemEffects[i].SetActive(false);
        }
    }

    /// <summary>
    /// 激活单次
    /// </summary>
    private void ActiveOne()
    {
        // Guards the xsbxItems[0] reads below; OpenChouJiangData only calls this when Count is
        // exactly 1.
        if (xsbxItems.Count == 0)
        {
            return;
        }

        view.CardOneIcon_go.SetActive(true);
        mOneTweenScale.enabled = true;
        // The icon content is filled inside the callback passed to SetIconType, using the first
        // item's id and count plus the name and level from its item config.
        view.oneCardIcon.SetIconType(() =>
        {
            view.oneCardIcon.GoodsIcon.Initialize(xsbxItems[0].itemID);
            view.oneCardIcon.GoodsIcon.SetGoodNum(xsbxItems[0].itemNum);
            JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[0].itemID);
            view.oneCardIcon.GoodsIcon.SetName(itemCfg.name);
            view.oneCardIcon.GoodsIcon.SetChouKa(itemCfg.level);
            view.oneCardIcon.GoodsIcon.SetTipsFace(true);
        });
        
        // Buttons, the effect and close permission come back 0.2 seconds after the single card
        // starts, so a redraw cannot be sent before the card has begun to show.
        delayCallIds.Add(BehaviourUtil.DelayCall(0.2f, () =>
        {
            FullMashBtn(true);
            view.OneEffect_go.SetActive(true);
            isCanBackUp = true;
        }));       
    }
    
    /// <summary>
    /// 激活10连抽
    /// </summary>
    private void ActiveTen()
    {
        // Stagger between cards: card i starts at i × 0.05 s, so card 0 starts at once and card 9
        // at 0.45 s.
        float dealyGap = 0.05f; //间隔时间
        // Each case reads xsbxItems by its own index up to 9, so fewer than ten items shows
        // nothing; OpenChouJiangData only calls this with exactly ten.
        if (xsbxItems.Count >= 10)
        {
            view.CardTenIcon_go.SetActive(true);
            
            // The switch handles indices 0 through 9, so this loop drives ten slots and expects
            // the view arrays to hold at least that many.
            for (int i = 0; i < view.CardIconItemObjs.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            // Every case follows the same pattern for its own index: after i ×
                            // dealyGap it enables and plays the position and scale tweens forward,
                            // shows the widget, fills the icon from the matching item, and flashes
                            // the effect for _dealyTime seconds. The nested delay call's id is
                            // added to delayCallIds from inside the outer callback, so OnClose can
                            // stop it too.
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[0].enabled = true;
                                view.cardIconItemTS[0].enabled = true;
                                view.cardIconItemWP[0].PlayForward();
                                view.cardIconItemTS[0].PlayForward();
                                view.cardIconItemUIW[0].gameObject.SetActive(true);
                                view.cardIconItems[0].SetIconType(() =>
                                {
                                    view.cardIconItems[0].GoodsIcon.Initialize(xsbxItems[0].itemID);
                                    view.cardIconItems[0].GoodsIcon.SetGoodNum(xsbxItems[0].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[0].itemID);
                                    view.cardIconItems[0].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[0].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[0].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[0].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[0].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 1:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[1].enabled = true;
                                view.cardIconItemTS[1].enabled = true;
                                view.cardIconItemWP[1].PlayForward();
                                view.cardIconItemTS[1].PlayForward();
                                view.cardIconItemUIW[1].gameObject.SetActive(true);
                                view.cardIconItems[1].SetIconType(() =>
                                {
                                    view.cardIconItems[1].GoodsIcon.Initialize(xsbxItems[1].itemID);
                                    view.cardIconItems[1].GoodsIcon.SetGoodNum(xsbxItems[1].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[1].itemID);
                                    view.cardIconItems[1].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[1].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[1].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[1].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[1].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 2:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[2].enabled = true;
                                view.cardIconItemTS[2].enabled = true;
                                view.cardIconItemWP[2].PlayForward();
                                view.cardIconItemTS[2].PlayForward();
                                view.cardIconItemUIW[2].gameObject.SetActive(true);
                                view.cardIconItems[2].SetIconType(() =>
                                {
                                    view.cardIconItems[2].GoodsIcon.Initialize(xsbxItems[2].itemID);
                                    view.cardIconItems[2].GoodsIcon.SetGoodNum(xsbxItems[2].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[2].itemID);
                                    view.cardIconItems[2].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[2].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[2].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[2].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[2].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 3:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[3].enabled = true;
                                view.cardIconItemTS[3].enabled = true;
                                view.cardIconItemWP[3].PlayForward();
                                view.cardIconItemTS[3].PlayForward();
                                view.cardIconItemUIW[3].gameObject.SetActive(true);
                                view.cardIconItems[3].SetIconType(() =>
                                {
                                    view.cardIconItems[3].GoodsIcon.Initialize(xsbxItems[3].itemID);
                                    view.cardIconItems[3].GoodsIcon.SetGoodNum(xsbxItems[3].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[3].itemID);
                                    view.cardIconItems[3].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[3].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[3].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[3].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[3].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 4:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[4].enabled = true;
                                view.cardIconItemTS[4].enabled = true;
                                view.cardIconItemWP[4].PlayForward();
                                view.cardIconItemTS[4].PlayForward();
                                view.cardIconItemUIW[4].gameObject.SetActive(true);
                                view.cardIconItems[4].SetIconType(() =>
                                {
                                    view.cardIconItems[4].GoodsIcon.Initialize(xsbxItems[4].itemID);
                                    view.cardIconItems[4].GoodsIcon.SetGoodNum(xsbxItems[4].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[4].itemID);
                                    view.cardIconItems[4].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[4].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[4].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[4].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[4].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 5:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[5].enabled = true;
                                view.cardIconItemTS[5].enabled = true;
                                view.cardIconItemWP[5].PlayForward();
                                view.cardIconItemTS[5].PlayForward();
                                view.cardIconItemUIW[5].gameObject.SetActive(true);
                                view.cardIconItems[5].SetIconType(() =>
                                {
                                    view.cardIconItems[5].GoodsIcon.Initialize(xsbxItems[5].itemID);
                                    view.cardIconItems[5].GoodsIcon.SetGoodNum(xsbxItems[5].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[5].itemID);
                                    view.cardIconItems[5].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[5].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[5].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[5].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[5].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 6:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {

                                view.cardIconItemWP[6].enabled = true;
                                view.cardIconItemTS[6].enabled = true;
                                view.cardIconItemWP[6].PlayForward();
                                view.cardIconItemTS[6].PlayForward();
                                view.cardIconItemUIW[6].gameObject.SetActive(true);
                                view.cardIconItems[6].SetIconType(() =>
                                {
                                    view.cardIconItems[6].GoodsIcon.Initialize(xsbxItems[6].itemID);
                                    view.cardIconItems[6].GoodsIcon.SetGoodNum(xsbxItems[6].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[6].itemID);
                                    view.cardIconItems[6].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[6].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[6].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[6].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[6].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 7:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[7].enabled = true;
                                view.cardIconItemTS[7].enabled = true;
                                view.cardIconItemWP[7].PlayForward();
                                view.cardIconItemTS[7].PlayForward();
                                view.cardIconItemUIW[7].gameObject.SetActive(true);
                                view.cardIconItems[7].SetIconType(() =>
                                {
                                    view.cardIconItems[7].GoodsIcon.Initialize(xsbxItems[7].itemID);
                                    view.cardIconItems[7].GoodsIcon.SetGoodNum(xsbxItems[7].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[7].itemID);
                                    view.cardIconItems[7].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[7].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[7].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[7].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[7].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    case 8:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[8].enabled = true;
                                view.cardIconItemTS[8].enabled = true;
                                view.cardIconItemWP[8].PlayForward();
                                view.cardIconItemTS[8].PlayForward();
                                view.cardIconItemUIW[8].gameObject.SetActive(true);
                                view.cardIconItems[8].SetIconType(() =>
                                {
                                    view.cardIconItems[8].GoodsIcon.Initialize(xsbxItems[8].itemID);
                                    view.cardIconItems[8].GoodsIcon.SetGoodNum(xsbxItems[8].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[8].itemID);
                                    view.cardIconItems[8].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[8].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[8].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[8].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    view.CardIconItemEffects[8].SetActive(false);
                                }));
                            }));
                        }
                        break;
                    // The last card also ends the reveal: its inner callback re-enables the
                    // buttons and close permission at 0.45 + 0.1 = 0.55 s after the reveal starts,
                    // later than every other card's effect turns off.
                    case 9:
                        {
                            delayCallIds.Add(BehaviourUtil.DelayCall(i * dealyGap, () =>
                            {
                                view.cardIconItemWP[9].enabled = true;
                                view.cardIconItemTS[9].enabled = true;
                                view.cardIconItemWP[9].PlayForward();
                                view.cardIconItemTS[9].PlayForward();
                                view.cardIconItemUIW[9].gameObject.SetActive(true);
                                view.cardIconItems[9].SetIconType(() =>
                                {
                                    view.cardIconItems[9].GoodsIcon.Initialize(xsbxItems[9].itemID);
                                    view.cardIconItems[9].GoodsIcon.SetGoodNum(xsbxItems[9].itemNum);
                                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg((int)xsbxItems[9].itemID);
                                    view.cardIconItems[9].GoodsIcon.SetName(itemCfg.name);
                                    view.cardIconItems[9].GoodsIcon.SetChouKa(itemCfg.level);
                                    view.cardIconItems[9].GoodsIcon.SetTipsFace(true);
                                });
                                view.CardIconItemEffects[9].SetActive(true);
                                delayCallIds.Add(BehaviourUtil.DelayCall(_dealyTime, () =>
                                {
                                    FullMashBtn(true);
                                    view.CardIconItemEffects[9].SetActive(false);
                                    isCanBackUp = true;
                                }));
                            }));
                        }
                        break;
                }
            }
        }
    }
    
    private void PlayIconTween(int index)
    {
        
    }

    // 重置
    private void CardAgainOneClick( GameObject obj)
    {
        // Nothing happens while the activity is not open, not even the rewind below.
        if (!ALDAREX.GameDataMgr.activityData.isOpenXianShiBaoXiang())
        {
            return;
        }
        // Rewinds every ten-card slot before any new request so the next reveal starts from the
        // collapsed state.
        for (int i = 0; i < view.CardIconItemObjs.Length; i++)
        {
            view.CardIconItemObjs[i].transform.localPosition = Vector3.zero;
            view.cardIconItemUIW[i].gameObject.SetActive(false);
            view.cardIconItemWP[i].PlayReverse();
            view.cardIconItemTS[i].PlayReverse();
        }

        // At zero or below, the single request goes out with second argument 0 and no gold check;
        // otherwise gold must cover oneCostGold and the argument is 1.
        if (freeCount <= 0)
        {
            // Buttons and close permission go off before the request so repeated clicks cannot
            // send a second request; the result or error handler turns them back on.
            FullMashBtn(false);
            isCanBackUp = false;
            MsgXianShiBaoXiang.Instance.Req12857((uint)activityId,0);
        }else{
            // If gold is short, the method returns after the slots were already rewound, and the
            // buttons stay enabled.
            if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)activityLimitedTimeCfg.oneCostGold))
            {
                return;
            }
            FullMashBtn(false);
            isCanBackUp = false;
            MsgXianShiBaoXiang.Instance.Req12857((uint)activityId,1);
        }
    }

    // 重置
    private void CardAgainTenClick(GameObject obj)
    {
        if (!ALDAREX.GameDataMgr.activityData.isOpenXianShiBaoXiang())
        {
            return;
        }
        // The slots are rewound before the gold check, so a click with too little gold still
        // collapses the shown cards without sending a request.
        for (int i = 0; i < view.CardIconItemObjs.Length; i++)
        {
            view.CardIconItemObjs[i].transform.localPosition = Vector3.zero;
            view.cardIconItemUIW[i].gameObject.SetActive(false);
            view.cardIconItemWP[i].PlayReverse();
            view.cardIconItemTS[i].PlayReverse();
        }
        
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)activityLimitedTimeCfg.tenCostGold))
        {
            return;
        }
        FullMashBtn(false);
        isCanBackUp = false;
        // Buttons stay disabled until the result event's reveal ends or the error event arrives.
        MsgXianShiBaoXiang.Instance.Req12859((uint)activityId);
    }
    
    /// <summary>
    /// Expects five positional values in this order: bool mode, int activity id, the cost config,
    /// int free count and int score. A shorter array or a different type throws when indexed or
    /// cast, and OnOpen reads these fields, so this must run before it.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        isOne = (bool) datas[0];
        activityId = (int) datas[1];
        activityLimitedTimeCfg = (JSCActivityLimitedTimeCfg)datas[2];
        freeCount = (int)datas[3];
        integral = (int)datas[4];
    }
    
    public override void OnOpen()
    {
        // Closing is blocked from the moment the panel opens until the first reveal or an error
        // finishes.
        isCanBackUp = false;
        // Listeners are registered before the request is sent, so a reply raised during or after
        // the request has a handler. OnClose removes the same four.
        ZEventCenter.AddEventListener("EV_XSBX_12857", OpenChouJiangDataOne);
        ZEventCenter.AddEventListener("EV_XSBX_12859", OpenChouJiangDataTen);
        ZEventCenter.AddEventListener("EV_XSBX_12855", RefreshScore);
        ZEventCenter.AddEventListener("EV_XSBX_ERROR", XSBXError);
        
        // Buttons start disabled and the cards hidden, because the first draw request goes out
        // immediately below.
        FullMashBtn(false);
        ResetView();
        if (isOne)
        {
            // Uses the same free count rule as CardAgainOneClick, but without the gold check.
            MsgXianShiBaoXiang.Instance.Req12857((uint)activityId, freeCount <= 0 ? 0 : 1);
        }
        else
        {
            MsgXianShiBaoXiang.Instance.Req12859((uint)activityId);
        }
        // The score shown at open comes from SetData; later score events overwrite only the text,
        // not the integral field.
        view.jiFeng_txt.text = JSUtil.FormatUIString(50331, integral);
    }

    private void RefreshScore(ZEvent ev)
    {
        // The event argument is cast to XianShiBaoXiangData, so the score event must carry that
        // type.
        view.jiFeng_txt.text = JSUtil.FormatUIString(50331, ((XianShiBaoXiangData)ev.arg).integral);
    }
    
    private void XSBXError(ZEvent ev)
    {
        // Restores the buttons and close permission so a failed request does not leave the panel
        // locked.
        FullMashBtn(true);
        isCanBackUp = true;
    }

    private void OpenChouJiangDataOne(ZEvent ev)
    {
        // Each single result raises freeCount before OpenChouJiangData picks the cost label, so
        // after a result with freeCount at 0 the label shows oneCostGold.
        freeCount++;
        OpenChouJiangData(ev);
    }
    
    private void OpenChouJiangDataTen(ZEvent ev)
    {
        OpenChouJiangData(ev);
    }

    /// <summary>
    /// Shared by both result events: resets the cards, stores the item list from the event,
    /// refreshes both cost labels, then starts the reveal that matches the list size.
    /// </summary>
    private void OpenChouJiangData(ZEvent ev)
    {
        ResetView();
        xsbxItems = (List<XianShiBaoXiangData.Item>)ev.arg;
        // At zero or below, the single button shows a formatted UI string instead of a gold price.
        if (freeCount <= 0)
        {
            view.CardAgainOneCost_txt.text = JSUtil.FormatUIString(50067);
        }
        else
        {
            view.CardAgainOneCost_txt.text = activityLimitedTimeCfg.oneCostGold.ToString();
        }

        view.CardAgainTenCost_txt.text = activityLimitedTimeCfg.tenCostGold.ToString();
        // Only counts of 1 and 10 start a reveal. Any other count leaves the cards hidden, and the
        // buttons and close permission stay off.
        if (xsbxItems.Count == 1)
        {
            ActiveOne();
        }
        else if(xsbxItems.Count == 10)
        {
            ActiveTen();
        }
      
    }

    /// <summary>
    /// 添加/解除按钮点击
    /// </summary>
    private void FullMashBtn(bool isEnabled)
    {
        // Sets the visual state and the enabled flag together, so a disabled button both looks and
        // acts disabled. The same flag drives both buttons.
        view.CardAgainOne_btn.state = isEnabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
        view.CardAgainTen_btn.state = isEnabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
        view.CardAgainOne_btn.isEnabled = isEnabled;
        view.CardAgainTen_btn.isEnabled = isEnabled;
    }
    
    public override void OnDestroy()
    {
        
    }
    
    public override void OnClose()
    {
        // Hides everything first so the panel opens from a blank state next time.
        ResetView();
        // Stopping every recorded delay call keeps pending reveal callbacks from touching the view
        // or toggling the buttons after close. Clearing the list afterwards keeps old ids from
        // being stopped again on a later close.
        for (int i = 0; i < delayCallIds.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayCallIds[i]);
        }
        delayCallIds.Clear();
        // Removes the same four handlers OnOpen added, so a reopened panel does not receive each
        // event twice.
        ZEventCenter.RemoveEventListener("EV_XSBX_12857", OpenChouJiangDataOne);
        ZEventCenter.RemoveEventListener("EV_XSBX_12859", OpenChouJiangDataTen);
        ZEventCenter.RemoveEventListener("EV_XSBX_ERROR", XSBXError);
        ZEventCenter.RemoveEventListener("EV_XSBX_12855", RefreshScore);
    }
}
