/*
 * Runs a quantity picker for exchanging integral points for an item. SetData resolves the exchange
 * and item configs, OnInit wires the buttons, and OnOpen resets the count to 1 and registers for
 * per-frame updates. Every change to willbuyNum goes through SetView, which recomputes maxNum from
 * the player's points and the exchange limit, refreshes the labels and enables or disables the buy
 * button. The ±1 buttons act on click, while the ±10 and ±100 buttons act once on press and then
 * repeat from ZUpdate while held.
 */
using ZMG;
using UnityEngine;

public class ExchangeBuyFaceMdt : UI.MediatorBase<ExchangeBuyFaceView>, IZUpdate
{
    /// <summary>
    /// Set only by SetData. SetData must be called with non-null data before OnInit and OnOpen,
    /// because InitExchangePanel and SetView dereference info, exchangeCfg and itemCfg.
    /// </summary>
    IntegralExchangeItem info;
    /// <summary>
    /// The quantity being bought; it is reset to 1 on every open and kept at or above minNum by the
    /// cut methods.
    /// </summary>
    int willbuyNum = 1;
    /// <summary>
    /// Recomputed in SetView as the number of exchanges the player can afford, capped by
    /// exchangeNum when that is not negative.
    /// </summary>
    int maxNum = 1;
    int minNum = 1;
    JSCItemCfg itemCfg;
    JSCIntegralTreasureExchangeCfg exchangeCfg;

    bool isAddTenPress = false;
    bool isAddHundredPress = false;

    bool isCutTenPress = false;
    bool isCutHundredPress = false;

    /// <summary>
    /// Shared repeat timer for both ±10 buttons. Because it starts at -0.2 and fires at 0.1, the
    /// first repeat comes 0.3 s after the press and later ones about every 0.1 s.
    /// </summary>
    float tenPress = 0f;

    float hundredPress = 0f;

    UIButton Button_Buy;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ExchangeBuyFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    public void SetData(IntegralExchangeItem data)
    {
        // Null data is ignored, which keeps the previous item and configs.
        if (data != null)
        {
            info = data;
            exchangeCfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)info.id);
            itemCfg = CfgMgr.Instance.GetItemCfg(exchangeCfg.needItemID);
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = go =>
        {
            ALDAREX.FaceCenter.CloseExchangeBuyFace();
        };

        UIEventListener.Get(view.Button_Addone_go).onClick = AddOne;
        UIEventListener.Get(view.Button_Addten_go).onPress = AddTenPress;
        UIEventListener.Get(view.Button_AddHundred_go).onPress = AddHundredPress;
        UIEventListener.Get(view.Button_Cutone_go).onClick = CutOne;
        UIEventListener.Get(view.Button_Cutten_go).onPress = CutTenPress;
        UIEventListener.Get(view.Button_CutHundred_go).onPress = CutHundredPress;
        UIEventListener.Get(view.Button_Buy_go).onClick = OnBuyBtn;
        UIEventListener.Get(view.Button_Cancel_go).onClick = go =>
        {
            ALDAREX.FaceCenter.CloseExchangeBuyFace();
        };

        Button_Buy = view.Button_Buy_go.GetComponent<UIButton>();

        InitExchangePanel();
    }

    public override void OnOpen()
    {
        isAddTenPress = false;
        isCutTenPress = false;
        tenPress = 0f;
        // Registers for ZUpdate so that held buttons repeat; OnClose removes the registration.
        AllUpdate.AddUpdate(this);
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        willbuyNum = 1;
        InitExchangePanel();
        SetView();
    }

    void InitExchangePanel()
    {
        view.Title_txt.text = JSUtil.FormatUIString(40850);
        view.rightBtn_txt.text = JSUtil.FormatUIString(40850);
        view.moneyType1_sp.spriteName = itemCfg.largeIcon;
        view.moneyType2_sp.gameObject.SetActive(false);
        view.Type2_txt.gameObject.SetActive(false);
    }

    void SetView()
    {
        //最大兑换次数，小于0为无限制
        if (info.exchangeNum < 0)           
        {
            //最大购买数量根据玩家积分显示
            maxNum = (int)Mathf.Floor(ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue / exchangeCfg.needItemNum);
        }
        else
        {
            // With 250 points, needItemNum 30 and exchangeNum 5, the affordable count is 8 and
            // maxNum becomes 5. With exchangeNum -1, the cap is skipped and maxNum is 8.
            maxNum = (int)Mathf.Min(info.exchangeNum, Mathf.Floor(ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue / exchangeCfg.needItemNum));
        }


        view.Icon.SetIconType((uint)exchangeCfg.itemID, icon =>
        {
            view.Icon.GoodsIcon.SetGoodNum((uint)exchangeCfg.itemNum);
            view.Icon.GoodsIcon.SetTipsFace(true);
        });

        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg(exchangeCfg.itemID);
        view.name_txt.text = cfg.name;
        PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)exchangeCfg.itemID);
        view.had_txt.text = unit != null ? unit.num.ToString() : "0";

        if (info.exchangeNum >= 0)
        {
            view.tips_txt.text = JSUtil.FormatUIString(60278, info.exchangeNum);
        }
        else
        {
            view.tips_txt.text = JSUtil.FormatUIString(40864);
        }

        // When nothing can be bought, the button is disabled and the cost appears in NGUI red
        // colour markup.
        if (maxNum == 0 || info.exchangeNum == 0)
        {
            Button_Buy.state = UIButtonColor.State.Disabled;
            Button_Buy.isEnabled = false;
            view.Type1_txt.text = EString.EFormat("[ff0000]{0}[-]", (exchangeCfg.needItemNum * willbuyNum).ToString());
        }
        else
        {
            Button_Buy.state = UIButtonColor.State.Normal;
            Button_Buy.isEnabled = true;
            view.Type1_txt.text = (exchangeCfg.needItemNum * willbuyNum).ToString();
        }

        // Assignment replaces the handler rather than adding one, so refreshing does not stack
        // clicks.
        UIEventListener.Get(view.Button_Buy_go).onClick = OnBuyBtn;
        view.most_go.SetActive(true);
        view.one_go.SetActive(false);

        view.Label_center_txt.text = willbuyNum.ToString();
        view.moneyType1_sp.spriteName = itemCfg.largeIcon;
    }

    void AddOneOrTenOrHundred(int num)
    {
        if (info.exchangeNum < 0)//如果数量为-1，则为无限量购买
        {
            // The comparison is strict, so an exact match falls to the else branch, which sets
            // maxNum. With 300 points, cost 30, willbuyNum 9 and +1, the test 300 > 300 fails and
            // willbuyNum becomes maxNum, which is 10.
            if (ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue > exchangeCfg.needItemNum * (willbuyNum + num))
            {
                willbuyNum += num;
            }
            else
            {
                // With nothing affordable the count stays at 1 rather than 0; SetView has already
                // disabled buying.
                if (maxNum == 0)
                    willbuyNum = 1;
                else
                    willbuyNum = maxNum;
            }
        }
        else if (info.exchangeNum == 0) 
        {
            willbuyNum = 0;
        }
        else
        {
            if (ALDAREX.GameDataMgr.integralCircleDrawData.curIntegralValue > exchangeCfg.needItemNum * (willbuyNum + num))
            {
                // Capping at maxNum keeps the exchange limit even when points allow more; with
                // maxNum 5, willbuyNum 3 and +10, the result is 5.
                if (willbuyNum + num >= maxNum)
                {
                    willbuyNum = maxNum;
                }
                else
                {
                    willbuyNum += num;
                }
            }
            else
            {
                if (maxNum == 0)
                    willbuyNum = 1;
                else
                    willbuyNum = maxNum;
            }
        }

        SetView();
    }

    void AddOne(GameObject go)
    {
        AddOneOrTenOrHundred(1);
    }

    void AddTen(GameObject go)
    {
        AddOneOrTenOrHundred(10);
    }

    void AddHundred(GameObject go)
    {
        AddOneOrTenOrHundred(100);
    }

    void CutOne(GameObject go)
    {
        // Never drops below minNum: from 7 it goes to 6, and from 2 or less it lands on 1.
        willbuyNum = (willbuyNum - 1 > 1) ? willbuyNum - 1 : minNum;
        SetView();
    }

    void CutTen(GameObject go)
    {
        // From 15 the count goes to 5; from 8 it goes to minNum, 1.
        willbuyNum = ((willbuyNum - 10) >= 1) ? willbuyNum - 10 : minNum;
        SetView();
    }

    void CutTenPress(GameObject go, bool ispress)
    {
        isCutTenPress = ispress;
        // A press steps once immediately and arms the timer at -0.2. A release clears the flag,
        // which stops ZUpdate from repeating.
        tenPress = isCutTenPress ? (-0.2f) : 0f;
        if (isCutTenPress)
        {
            CutTen(view.Button_Cutten_go);
        }
    }

    void AddTenPress(GameObject go, bool ispress)
    {
        isAddTenPress = ispress;
        tenPress = isAddTenPress ? (-0.2f) : 0f;
        if (isAddTenPress)
        {
            AddTen(view.Button_Addten_go);
        }
    }

    void CutHundred(GameObject go)
    {
        willbuyNum = ((willbuyNum - 100) >= 1) ? willbuyNum - 100 : minNum;
        SetView();
    }

    void CutHundredPress(GameObject go, bool ispress)
    {
        isCutHundredPress = ispress;
        hundredPress = isCutHundredPress ? (-0.2f) : 0f;
        if (isCutHundredPress)
        {
            CutHundred(view.Button_CutHundred_go);
        }
    }

    void AddHundredPress(GameObject go, bool ispress)
    {
        isAddHundredPress = ispress;
        hundredPress = isAddHundredPress ? (-0.2f) : 0f;
        if (isAddHundredPress)
        {
            AddHundred(view.Button_AddHundred_go);
        }
    }

    void OnBuyBtn(GameObject go)
    {
        // A maxNum of 0 means nothing is affordable, so the panel reports this and closes without
        // sending a request.
        if (maxNum == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID, 0, JSUtil.FormatUIString(40865));
            ALDAREX.FaceCenter.CloseExchangeBuyFace();
            return;
        }

        // The integral draw activity must be running; otherwise the player is told and the panel
        // closes.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.IntegralCircleDraw))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID, 0, JSUtil.FormatUIString(50324));
            ALDAREX.FaceCenter.CloseExchangeBuyFace();
            return;
        }

        ZMG.SoundMgr.PlaySound(240);
        // Sends the config id and the quantity; the panel stays open after the request.
        MsgIntegralCircleDraw.Instance.ReqIntegralDrawExchange(exchangeCfg.id, willbuyNum);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_Buy = null;
    }

    public void ZUpdate()
    {
        // Only one held button acts per frame, checked in the order +10, -10, +100, -100. Each
        // step resets its timer to 0, so any time a long frame carries past 0.1 is dropped.
        if (isAddTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                AddTen(view.Button_Addten_go);
                tenPress = 0f;
            }
        }
        else if (isCutTenPress)
        {
            tenPress += Time.deltaTime;
            if (tenPress >= 0.1f)
            {
                CutTen(view.Button_Addten_go);
                tenPress = 0f;
            }
        }
        else if (isAddHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                AddHundred(view.Button_AddHundred_go);
                hundredPress = 0f;
            }
        }
        else if (isCutHundredPress)
        {
            hundredPress += Time.deltaTime;
            if (hundredPress >= 0.1f)
            {
                CutHundred(view.Button_CutHundred_go);
                hundredPress = 0f;
            }
        }
    }
}
