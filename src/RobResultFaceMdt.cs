/*
 * Shows the result panel after a rob battle: a win or loss layout, the experience and coins
 * earned, the fragment result, the player's level bar and, on a win, a pick-one-of-three chest
 * reward. SetData(params) stores the win flag and the check-finish request flag, and OnOpen wires
 * the buttons and the chest entry tween. The "FightWinData_ROB" event then pulls the result from
 * robData and fills the view through SetDataView. On a win, ZUpdate counts the exp and coin labels
 * up. After the chest entry tween, OnBoxFinish drops the three chests in turn; OnClick_Box reveals
 * the items, and OnFinish opens the remaining chests.
 */
using System.Collections.Generic;
using UnityEngine;

public class RobResultFaceMdt : UI.MediatorBase<RobResultFaceView>, IZUpdate
{
    /// <summary>
    /// Cleared by the statistics button to stop the ZUpdate count-up; set back to true in
    /// OnDestroy.
    /// </summary>
    private bool isFirst = true;
    /// <summary>
    /// Set only by SetData(params); decides the win or loss layout and whether ZUpdate counts up.
    /// </summary>
    private bool isWin;
    private RobData.ResultItem datas;
    private int exp;
    private int coins;
    /// <summary>
    /// Seconds the count-up takes to reach its target; OnOpen replaces this default with UI string
    /// 210.
    /// </summary>
    private float txt_speed = 3f;
    /// <summary>
    /// Position tween of the chosen chest; OnFinish detaches itself from it once it completes.
    /// </summary>
    private TweenPosition iconTween;
    /// <summary>
    /// The chest the player clicked, kept so OnFinish opens only the other two.
    /// </summary>
    private GameObject currentBoxObj;
    /// <summary>
    /// Running float values shown by ZUpdate, clamped to exp and coins.
    /// </summary>
    private float m_exp;
    private float m_coins;
    private float m_shengwang;
    /// <summary>
    /// Reward items for the three chests; OnClick_Box requires exactly three.
    /// </summary>
    private RobData.Item[] itemListObj;

    private bool IsReqCheckFinish;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RobResultFace);
        }
    }

    /// <summary>
    /// Removes the event and update hooks added for this panel and resets the chest state, so a
    /// later open starts fresh.
    /// </summary>
    public override void OnDestroy()
    {
        CEvent.ZEventCenter.RemoveEventListener("FightWinData_ROB", SetData);
        AllUpdate.RemoveUpdate(this);
        isFirst = true;
        iconTween = null;
        currentBoxObj = null;
    }

    public override void OnClose()
    {

    }

    public override void OnInit()
    {
        //fullmask
        JSUtil.SetAnchor(view.fullmask_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go);
        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 444, -537, -2, 2, go);
        JSUtil.SetAnchor(view.mTransform.Find("lose_go/BG").GetComponent<UIWidget>(), 444, -537, -2, 2, go);
        view.win_go.SetActive(false);
        view.lose_go.SetActive(false);

        // SetData(ZEvent) runs on this event; until it does, the stored items, exp and coins stay
        // empty.
        CEvent.ZEventCenter.AddEventListener("FightWinData_ROB", SetData);
    }

    public void SetData(CEvent.ZEvent zv)
    {
        // Reads the shared result from robData rather than from the event itself.
        this.datas = ALDAREX.GameDataMgr.robData.resultItem;
        SetDataView();
    }

    public override void OnOpen()
    {
        view.box_pn.depth = view.depth + 2;
        UIEventListener.Get(view.TatisticsBtn_sp.gameObject).onClick = OnClick_TatisticsBtn;
        UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnClick_BackBtn;
        UIEventListener.Get(view.Icon1_go.gameObject).onClick = OnClick_Box;
        UIEventListener.Get(view.Icon2_go.gameObject).onClick = OnClick_Box;
        UIEventListener.Get(view.Icon3_go.gameObject).onClick = OnClick_Box;

        // Parsed with the invariant culture, so the config text must use '.' as the decimal
        // separator whatever the device locale.
        txt_speed = float.Parse(JSUtil.FormatUIString(210), System.Globalization.CultureInfo.InvariantCulture);

        // OnBoxFinish runs when the chest panel finishes scaling in, which starts the chest drop
        // sequence.
        EventDelegate.Add(view.box_pn.GetComponent<TweenScale>().onFinished, OnBoxFinish);
        view.baoxiang1_ani.gameObject.SetActive(false);
        view.baoxiang2_ani.gameObject.SetActive(false);
        view.baoxiang3_ani.gameObject.SetActive(false);
        view.fullmask_go.SetActive(false);

        // The flag comes from the second SetData(params) argument and is cleared after one
        // dispatch, so reopening does not repeat the request.
        if (IsReqCheckFinish)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REQCHECKFINISH"));
            IsReqCheckFinish = false;
        }
    }
    /// <summary>
    /// Counts the exp and coin labels up from zero on a win. Each frame adds deltaTime * target /
    /// txt_speed, so the full value is reached in txt_speed seconds: exp 300 with txt_speed 3 gains
    /// 100 per second.
    /// </summary>
    public void ZUpdate()
    {
        if (isFirst && isWin)
        {
            m_exp += Time.deltaTime * exp / txt_speed;
            // Clamping to the exact target lets the equality check below succeed despite float
            // steps.
            m_exp = m_exp >= exp ? exp : m_exp;
            m_coins += Time.deltaTime * coins / txt_speed;
            m_coins = m_coins >= coins ? coins : m_coins;
            view.EXPLabel_txt.text = ((int)m_exp).ToString();
            view.CoinsLabel_txt.text = ((int)m_coins).ToString();
            if (m_exp == exp && m_coins == coins)
            {
                // Stops the per-frame calls once both labels show their final values.
                AllUpdate.RemoveUpdate(this);
            }
        }
    }

    /// <summary>
    /// Staggers the three chest drops 0.4 s apart, each followed by its opening particle: chest 1
    /// at 0 s with particle at 0.5 s, chest 2 at 0.4 s with 0.9 s, chest 3 at 0.8 s with 1.2 s.
    /// </summary>
    private void OnBoxFinish()
    {
        BehaviourUtil.DelayCall(0, delegate ()
        {
            view.baoxiang1_ani.gameObject.SetActive(true);
            view.baoxiang1_ani.Play("dump");
            // Turns on the full-screen mask when the first chest drops.
            view.fullmask_go.SetActive(true);
        });

        BehaviourUtil.DelayCall(0.5f, delegate ()
        {
            view.kaibaoxiang1_particle.Play();
        });

        BehaviourUtil.DelayCall(0.4f, delegate ()
        {
            view.baoxiang2_ani.gameObject.SetActive(true);
            view.baoxiang2_ani.Play("dump");
        });

        BehaviourUtil.DelayCall(0.9f, delegate ()
        {
            view.kaibaoxiang2_particle.Play();
        });

        BehaviourUtil.DelayCall(0.8f, delegate ()
        {
            view.baoxiang3_ani.gameObject.SetActive(true);
            view.baoxiang3_ani.Play("dump");
        });

        BehaviourUtil.DelayCall(1.2f, delegate ()
        {
            view.kaibaoxiang3_particle.Play();
        });
    }

    /// <summary>
    /// Runs after the chosen chest finishes moving up. The two boxes not chosen start their own
    /// tweens and play "open", so the player also sees the items they did not get.
    /// </summary>
    private void OnFinish()
    {
        // Unsubscribes at once, so the chosen chest's later tweens do not call this again.
        EventDelegate.Remove(iconTween.onFinished, OnFinish);
        if (currentBoxObj != view.Icon1_go)
        {
            view.Icon1_go.GetComponent<TweenPosition>().enabled = true;
            view.Icon1_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang1_ani.Play("open");
        }

        if (currentBoxObj != view.Icon2_go)
        {
            view.Icon2_go.GetComponent<TweenPosition>().enabled = true;
            view.Icon2_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang2_ani.Play("open");
        }

        if (currentBoxObj != view.Icon3_go)
        {
            view.Icon3_go.GetComponent<TweenPosition>().enabled = true;
            view.Icon3_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang3_ani.Play("open");
        }

        // Closing by clicking the box area only becomes possible after the other chests' movement
        // has had time to finish; the delay uses Icon1's tween duration for all three.
        BehaviourUtil.DelayCall(view.Icon1_go.GetComponent<TweenPosition>().duration, delegate () {
            UIEventListener.Get(view.Boxs_go.gameObject).onClick = OnClick_Close;
        });
    }

    private void OnClick_Close(GameObject obj)
    {
        view.box_pn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Handles the player's one chest pick. The clicked slot always shows itemListObj[0]. The other
    /// slots keep their own index, except the one it displaced: clicking Icon2 swaps items 0 and 1,
    /// and clicking Icon3 swaps items 0 and 2.
    /// </summary>
    public void OnClick_Box(GameObject obj)
    {
        // The effect child is turned on before the item count check, so it appears even when the
        // function returns early.
        obj.FindChild("shengli_jiesuan").SetActive(true);

        if (itemListObj == null || itemListObj.Length != 3)
        {
            Debug.LogError("物品个数不对！" + itemListObj);
            return;
        }

        currentBoxObj = obj;
        if (view.Icon1_go == currentBoxObj)
        {
            view.Icon1_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang1_ani.Play("open");
            // Copies the id and count into locals before the SetIconType callback, so the callback
            // does not index the array later.
            uint itemId1 = itemListObj[0].itemID;
            uint itemNum1 = itemListObj[0].itemNum;
            view.Icon1.SetIconType(delegate () {
                view.Icon1.GoodsIcon.Initialize(itemId1);
                view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
            });
            uint itemId2 = itemListObj[1].itemID;
            uint itemNum2 = itemListObj[1].itemNum;
            view.Icon2.SetIconType(delegate () {
                view.Icon2.GoodsIcon.Initialize(itemId2);
                view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
            });

            uint itemId3 = itemListObj[2].itemID;
            uint itemNum3 = itemListObj[2].itemNum;
            view.Icon3.SetIconType(delegate () {
                view.Icon3.GoodsIcon.Initialize(itemId3);
                view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
            });
        }
        else if (view.Icon2_go == currentBoxObj)
        {
            view.Icon2_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang2_ani.Play("open");

            uint itemId1 = itemListObj[1].itemID;
            uint itemNum1 = itemListObj[1].itemNum;
            view.Icon1.SetIconType(delegate () {
                view.Icon1.GoodsIcon.Initialize(itemId1);
                view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
            });
            uint itemId2 = itemListObj[0].itemID;
            uint itemNum2 = itemListObj[0].itemNum;
            view.Icon2.SetIconType(delegate () {
                view.Icon2.GoodsIcon.Initialize(itemId2);
                view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
            });

            uint itemId3 = itemListObj[2].itemID;
            uint itemNum3 = itemListObj[2].itemNum;
            view.Icon3.SetIconType(delegate () {
                view.Icon3.GoodsIcon.Initialize(itemId3);
                view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
            });
        }
        else if (view.Icon3_go == currentBoxObj)
        {
            view.Icon3_inicon.GetComponent<TweenScale>().enabled = true;
            view.baoxiang3_ani.Play("open");

            uint itemId1 = itemListObj[2].itemID;
            uint itemNum1 = itemListObj[2].itemNum;
            view.Icon1.SetIconType(delegate () {
                view.Icon1.GoodsIcon.Initialize(itemId1);
                view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
            });
            uint itemId2 = itemListObj[1].itemID;
            uint itemNum2 = itemListObj[1].itemNum;
            view.Icon2.SetIconType(delegate () {
                view.Icon2.GoodsIcon.Initialize(itemId2);
                view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
            });

            uint itemId3 = itemListObj[0].itemID;
            uint itemNum3 = itemListObj[0].itemNum;
            view.Icon3.SetIconType(delegate () {
                view.Icon3.GoodsIcon.Initialize(itemId3);
                view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
            });
        }

        iconTween = currentBoxObj.GetComponent<TweenPosition>();
        // Only y changes, to 380; the tween's own x stays.
        iconTween.to = new Vector3(iconTween.to.x, 380, 0);
        iconTween.enabled = true;
        EventDelegate.Add(iconTween.onFinished, OnFinish);
        // Removes all three click handlers so only one chest can be picked.
        UIEventListener.Get(view.Icon1_go.gameObject).onClick = null;
        UIEventListener.Get(view.Icon2_go.gameObject).onClick = null;
        UIEventListener.Get(view.Icon3_go.gameObject).onClick = null;
    }

    /// <summary>
    /// Argument 0 is the win flag and the optional argument 1 is the check-finish request flag;
    /// both are cast directly, so they must be bool.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length != 0)
        {
            isWin = (bool)datas[0];
            if (datas.Length>1)
            {
                IsReqCheckFinish = (bool)datas[1];
            }
        }
    }

    /// <summary>
    /// Stores the items, exp and coins before the null check, so the chest and count-up data exist
    /// even when the layout is not updated. It then sets the win or loss layout, the fragment
    /// message and the level bar.
    /// </summary>
    private void SetDataView()
    {
        this.itemListObj = datas.itemList;
        this.exp = (int)datas.exp;
        this.coins = (int)datas.copper;
        if (view.win_go == null)
        {
            return;
        }
        if (isWin)
        {
            view.win_go.SetActive(true);
            view.lose_go.SetActive(false);
            // The shared exp panel is moved under whichever layout is shown.
            view.TeamAddEXP_go.transform.parent = view.win_go.transform;
            view.player01_win_txt.text = ALDAREX.GameDataMgr.playerData.Name;
            view.player01_lose_txt.text = string.Empty;

            view.player02_txt.text = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
            view.player02_lose_txt.text = string.Empty;
            float waitTime = float.Parse(JSUtil.FormatUIString(19), System.Globalization.CultureInfo.InvariantCulture);
            view.box_pn.gameObject.SetActive(true);
            view.TeamAddEXP_go.GetComponent<TweenScale>().enabled = true;
            TweenScale ts = view.TeamAddEXP_go.GetComponent<TweenScale>();
            if (ts != null)
            {
                // Removes any scale tween left on these widgets and resets scale to one, so they
                // show at full size right away.
                Object.Destroy(ts);
            }

            view.TeamAddEXP_go.transform.localScale = Vector3.one;

            ts = view.BackBtn_sp.GetComponent<TweenScale>();
            if (ts != null)
            {
                Object.Destroy(ts);
            }
            view.BackBtn_sp.transform.localScale = Vector3.one;

            ts = view.TatisticsBtn_sp.GetComponent<TweenScale>();
            if (ts != null)
            {
                Object.Destroy(ts);
            }
            view.TatisticsBtn_sp.transform.localScale = Vector3.one;

            // Shows the final values at once; while ZUpdate runs on a win, it overwrites them with
            // counting values.
            view.EXPLabel_txt.text = exp.ToString();
            view.CoinsLabel_txt.text = coins.ToString();
        }
        else
        {
            view.win_go.SetActive(false);
            view.lose_go.SetActive(true);
            if (view.TeamAddEXP_go.GetComponent<TweenScale>() != null)
            {
                Object.Destroy(view.TeamAddEXP_go.GetComponent<TweenScale>());
            }
            view.TeamAddEXP_go.transform.localScale = Vector3.one;
            view.TeamAddEXP_go.transform.parent = view.lose_go.transform;

            if (view.BackBtn_sp.GetComponent<TweenScale>() != null)
            {
                Object.Destroy(view.BackBtn_sp.GetComponent<TweenScale>());
            }
            view.BackBtn_sp.transform.localScale = Vector3.one;

            if (view.TatisticsBtn_sp.GetComponent<TweenScale>() != null)
            {
                Object.Destroy(view.TatisticsBtn_sp.GetComponent<TweenScale>());
            }
            view.TatisticsBtn_sp.transform.localScale = Vector3.one;

            view.player01_lose_txt.text = ALDAREX.GameDataMgr.playerData.Name;
            view.player01_win_txt.text = string.Empty;

            view.player02_lose_txt.text = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
            view.player02_txt.text = string.Empty;

            view.EXPLabel_txt.text = exp.ToString();
            view.CoinsLabel_txt.text = coins.ToString();
        }

        // A fragment received in the result uses message 6058 with its name. Otherwise the
        // fragment from robData.CurdebrisId is named with message 6059.
        if (datas.chip != null && datas.chip.itemID != 0)
        {
            PropUnit itemData = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(datas.chip.itemID);
            view.result_txt.text = JSUtil.FormatUIString(6058, itemData.Name);
        }
        else
        {
            JSCItemCfg table = CfgMgr.Instance.GetItemCfg((int)ALDAREX.GameDataMgr.robData.CurdebrisId);
            PropUnit itemData = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)(table.id));
            view.result_txt.text = JSUtil.FormatUIString(6059, itemData.Name);
        }
        view.result_txt.transform.localScale = Vector3.one;

        //玩家等级
        view.LvLabel_txt.text = JSUtil.FormatUIString(8, ALDAREX.GameDataMgr.playerData.Level);
        // Fill is the ratio of current to needed experience: Exp 250 with UpExp 1000 fills 0.25,
        // and the label below rounds it to "25%".
        view.ExpBar_sp.fillAmount = (float)ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp;
        view.Lv_Exp_txt.text = Mathf.RoundToInt(((float)ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp) * 100) + "%";
    }

    private void OnClick_TatisticsBtn(GameObject obj)
    {
        // Stops the exp and coin count-up before the damage statistics panel opens.
        isFirst = false;
        ALDAREX.FaceCenter.OpenHurtInfoFace(isWin);
    }

    private void OnClick_BackBtn(GameObject obj)
    {
        ALDAREX.LevelMgr.ExitCheckPoint(false);
    }
}
