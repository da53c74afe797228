/*
 * Runs the rune shop panel, which offers single and ten-fold draws paid with a configured prop, a
 * free single draw, three preview icons of the pool and a 3D model that animates on each draw.
 * OnInit builds the icons from a config string and wires the buttons. OnOpen binds the model,
 * requests shop info and registers listeners: UpdateShow refreshes counts, labels and red dots,
 * and UpdateTurn handles draw results. A draw click sends the request, plays the model animation
 * and disables both draw buttons until UpdateTurn re-enables them, either at once on "ERROR" or
 * after 1.2 s. Each delayed call overwrites delayID, and OnClose stops the latest one.
 */
using CEvent;

public class RuneShopFaceMdt : UI.MediatorBase<RuneShopFaceView>
{
    /// <summary>
    /// Three icons, matching the three ids expected in the config string read in OnInit.
    /// </summary>
    private InstanceIconItem[] itemList;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RuneShopFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    /// <summary>
    /// The prop both draws cost, read from config 1192; its count drives the labels, the click
    /// checks and the red dots.
    /// </summary>
    private uint costPropId;
    private uint delayID = 0;

    public override void OnDestroy()
    {
        itemList = null;
    }

    /// <summary>
    /// Removes every listener that OnOpen adds and hides the draw effect, so a reopened panel does
    /// not start with it showing.
    /// </summary>
    public override void OnClose()
    {
        view.Box3D_fbx.UnBind();
        view.effect_turn_go.SetActive(false);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_RUNESHOPINFO, UpdateShow);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_RUNESHOPTURNONE, UpdateTurn);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_RUNESHOPTURNTEN, UpdateTurn);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_SHOP_BUYED_ITEMS, UpdateShow);
        ZEventCenter.RemoveEventListener(PanelEventID.USING_PROP, UpdateShow);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PLAYER_INFO, UpdateShow);
        BehaviourUtil.StopCoroutine(delayID);
    }

    public override void OnInit()
    {
        // The size 3 fixes how many probably_grd children are used, so the grid needs at least
        // three of them.
        itemList = new InstanceIconItem[3];

        UIEventListener.Get(view.rune_go).onClick = GotoRuneResolve;
        UIEventListener.Get(view.chip_go).onClick = GotoChipClick;
        UIEventListener.Get(view.addBtn_go).onClick = GotoShopClick;
        UIEventListener.Get(view.turn1_go).onClick = ClickTurnOne;
        UIEventListener.Get(view.turn2_go).onClick = ClickTurnTen;

        costPropId = (uint)CfgMgr.Instance.GetAllConfigCfg(1192).int_value;

        //抽取奖池的道具显示id配置 格式： 1202,1203,1204
        string prposeStr = CfgMgr.Instance.GetAllConfigCfg(1204).string_value;
        // The string must hold at least three comma-separated numbers; uint.Parse throws on a
        // non-numeric entry and a short array throws on indexing.
        string[] info = prposeStr.Split(',');
        for (int i = 0; i < itemList.Length; ++i)
        {
            itemList[i] = new InstanceIconItem(view.probably_grd.transform.GetChild(i), IconType.Icon_goods);
            // The callback uses the index it receives rather than i, because every closure in this
            // for loop shares one i, which is 3 once the loop ends.
            itemList[i].SetIconType(i, (ii) =>
            {
                itemList[ii].GoodsIcon.Initialize(uint.Parse(info[ii]));
                itemList[ii].mTransform.name = ii.ToString();
                itemList[ii].GoodsIcon.SetTipsFace(true);
            });
        }
    }

    public override void OnOpen()
    {
        view.Box3D_fbx.depth = view.depth + 1;
        view.Box3D_fbx.Bind();
        // LoadModelFinish runs as the attach callback; the same id is looked up in the monsters
        // config there and in LoadModelBegin.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Type_Common, 31415929
            , LoadModelFinish);

        MsgTotem.Instance.ReqRuneShopInfo();
        // Red dots are set from data already held; the listeners registered below refresh the
        // panel when later events arrive.
        NotifyTurnBtn();

        ZEventCenter.AddEventListener(PanelEventID.EV_RUNESHOPINFO, UpdateShow);
        ZEventCenter.AddEventListener(PanelEventID.EV_RUNESHOPTURNONE, UpdateTurn);
        ZEventCenter.AddEventListener(PanelEventID.EV_RUNESHOPTURNTEN, UpdateTurn);
        ZEventCenter.AddEventListener(PanelEventID.EV_SHOP_BUYED_ITEMS, UpdateShow);
        ZEventCenter.AddEventListener(PanelEventID.USING_PROP, UpdateShow);
        ZEventCenter.AddEventListener(PanelEventID.EV_PLAYER_INFO, UpdateShow);

        // The buttons are enabled on every open, since OnClose may have stopped the delayed call
        // that would have re-enabled them.
        SetTurnBtnState(true);
    }
    /// <summary>
    /// The draw labels compare against fixed counts of 1 and 10, while the click checks and red
    /// dots use the amounts in configs 1193 and 1194.
    /// </summary>
    private void UpdateShow(ZEvent ev)
    {
        NotifyTurnBtn();
        uint propNum = ALDAREX.GameDataMgr.propData.GetPropUnitCount(costPropId);
        JSCAllConfigCfg turnOne = CfgMgr.Instance.GetAllConfigCfg(1193);
        JSCAllConfigCfg turnTwo = CfgMgr.Instance.GetAllConfigCfg(1194);
        view.turn_txt.text = propNum.ToString();

        //单抽
        if (ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime == 1)
        {
            view.turn1_txt.gameObject.SetActive(false);
            view.turn1Free_txt.gameObject.SetActive(true);
        }
        else
        {
            if (propNum >= 1)
                view.turn1_txt.text = "1";
            else
                view.turn1_txt.text = JSUtil.GetRedTxt("1");
            view.turn1_txt.gameObject.SetActive(true);
            view.turn1Free_txt.gameObject.SetActive(false);
        }

        //十连抽
        if (propNum >= 10)
            view.turn2_txt.text = "10";
        else
            view.turn2_txt.text = JSUtil.GetRedTxt("10");

        // Fills string 300061 with MustGetTime and the quality name, both coloured by
        // MustGetColorType.
        view.probably_txt.text = JSUtil.FormatUIString(300061, 
            GetQualityColor(ALDAREX.GameDataMgr.runeShopData.MustGetColorType, 
                             ALDAREX.GameDataMgr.runeShopData.MustGetTime.ToString()),
                             GetQualityColor(ALDAREX.GameDataMgr.runeShopData.MustGetColorType));

        view.chipNum_txt.text = ALDAREX.GameDataMgr.playerData.TotemEssence.ToString();
    }

    /// <summary>
    /// 抽奖一次
    /// </summary>
    /// <param name="go"></param>
    private void ClickTurnOne(UnityEngine.GameObject go)
    {
        JSCAllConfigCfg turnOne = CfgMgr.Instance.GetAllConfigCfg(1193);
        // A single draw goes ahead when the player has enough props or a free draw is available;
        // otherwise the shop opens to buy more.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum(costPropId, turnOne.int_value) || ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime == 1)
        {
            MsgTotem.Instance.ReqRuneShopTurnOne();
            LoadModelBegin();
            SetTurnBtnState(false);
        }
        else
        {
            ALDAREX.FaceCenter.OpenShopFace(1);
        }
    }
    /// <summary>
    /// 抽奖10次
    /// </summary>
    /// <param name="go"></param>
    private void ClickTurnTen(UnityEngine.GameObject go)
    {
        JSCAllConfigCfg turnTwo = CfgMgr.Instance.GetAllConfigCfg(1194);
        // The ten-fold draw has no free path and needs the full prop cost from config 1194.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum(costPropId, turnTwo.int_value))
        {
            MsgTotem.Instance.ReqRuneShopTurnTen();
            LoadModelBegin();
            SetTurnBtnState(false);
        }
        else
        {
            ALDAREX.FaceCenter.OpenShopFace(1);
        }
    }

    //跳转到碎片商店
    private void GotoChipClick(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(13);
    }

    //跳转到符文神殿商店
    private void GotoShopClick(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(1);
    }

    private void GotoRuneResolve(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenRuneResolveFace();
    }

    /// <summary>
    /// 根据品质配置重新封装颜色字符串
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private string GetQualityColor(int value)
    {
        // 1 gives purple text 300062 and 2 gives yellow text 300063; any other value falls back to
        // the same output as 1.
        switch (value)
        {
            case 1:
                return JSUtil.GetPurpleTxt(JSUtil.FormatUIString(300062));
            case 2:
                return JSUtil.GetYellowTxt(JSUtil.FormatUIString(300063));
            default:
                return JSUtil.GetPurpleTxt(JSUtil.FormatUIString(300062));
        }
    }
    private string GetQualityColor(int value,string str)
    {
        switch (value)
        {
            case 1:
                return JSUtil.GetPurpleTxt(str);
            case 2:
                return JSUtil.GetYellowTxt(str);
            default:
                return JSUtil.GetPurpleTxt(str);
        }
    }
    private void UpdateTurn(ZEvent ev)
    {
        // A failed draw only re-enables the buttons, leaving the reward list and shop info alone.
        if(ev.arg != null && (ev.arg as string) == "ERROR")
        {
            SetTurnBtnState(true);
            return;      
        }
        // Shop info is requested again so the free count and prop totals refresh after the draw.
        MsgTotem.Instance.ReqRuneShopInfo();
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.runeShopData.propHaveList);
        // One reward opens the single reward face and ten open the draw face; other counts open
        // neither, though the buttons still re-enable.
        if(ALDAREX.GameDataMgr.runeShopData.propHaveList.Count == 1)
        {
            delayID = BehaviourUtil.DelayCall(0.1f,
                () => ALDAREX.FaceCenter.OpenRewardsFace());
        }
        else if (ALDAREX.GameDataMgr.runeShopData.propHaveList.Count == 10)
        {
            delayID = BehaviourUtil.DelayCall(0.1f,
                () => ALDAREX.FaceCenter.OpenRewardsDrawFace());
        }

        //1.2秒后重置按钮功能
        delayID = BehaviourUtil.DelayCall(1.2f,
            () => SetTurnBtnState(true));
    }

    /// <summary>
    /// While disabled, the buttons and their sprites are tinted Color(0,1,1) and their colliders
    /// are switched off so no click reaches ClickTurnOne or ClickTurnTen; enabling restores white.
    /// </summary>
    private void SetTurnBtnState(bool isState)
    {
        SetButtonState(view.turn1_go, isState);
        view.turn1_sp.GetComponent<UISprite>().color = new UnityEngine.Color(isState ? 1 : 0 ,1,1);
        SetButtonState(view.turn2_go, isState);
        view.turn2_sp.GetComponent<UISprite>().color = new UnityEngine.Color(isState ? 1 : 0, 1, 1);
    }

    /// <summary>
    /// The GameObject must carry both a UISprite and a BoxCollider.
    /// </summary>
    private void SetButtonState(UnityEngine.GameObject go,bool isState)
    {
        go.GetComponent<UISprite>().color = new UnityEngine.Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<UnityEngine.BoxCollider>().enabled = isState;
    }

    /// <summary>
    /// 插上怪物
    /// </summary>
    private void LoadModelFinish()
    {
        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(31415929);
        //将默认动作替换为胜利动作
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Type_Common,monsterCfg.id);
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos), JSUtil.GetVector3(monsterCfg.offsetRob),
                         UIModelDisplayType.Type_Common, monsterCfg.id, 1f);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Type_Common, monsterCfg.id, AnimationRunner.AniType.Victory);
    }

    /// <summary>
    /// 打开抽取框 动作
    /// </summary>
    private void LoadModelBegin()
    {
        // Skill_Common1 is played right after Victory, the draw effect shows for 1 s, and Victory
        // plays again after 2 s; that last call's handle is the one left in delayID.
        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(31415929);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Type_Common, monsterCfg.id);
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos), JSUtil.GetVector3(monsterCfg.offsetRob),
                         UIModelDisplayType.Type_Common, monsterCfg.id, 1f);

        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Type_Common, monsterCfg.id, AnimationRunner.AniType.Victory);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Type_Common, monsterCfg.id, AnimationRunner.AniType.Skill_Common1);
        view.effect_turn_go.SetActive(true);
        delayID = BehaviourUtil.DelayCall(1.0f,() =>
        {
            view.effect_turn_go.SetActive(false);
        });

        delayID = BehaviourUtil.DelayCall(2.0f,
            () => UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Type_Common, monsterCfg.id, AnimationRunner.AniType.Victory));
    }

    /// <summary>
    /// 红点标记
    /// </summary>
    private void NotifyTurnBtn()
    {
        // The single-draw dot shows when any free draw remains or the props cover config 1193; the
        // ten-draw dot needs the props to cover config 1194.
        JSCAllConfigCfg turnOne = CfgMgr.Instance.GetAllConfigCfg(1193);
        //单抽按钮红点标记
        if (ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime > 0)    //免费
            view.turn1_Notify_go.SetActive(true);                //拥有后，免费红点标记
        else if(ALDAREX.GameDataMgr.propData.GetPropUnitCount(costPropId) >= turnOne.int_value)
            view.turn1_Notify_go.SetActive(true);                //拥有后，钻石红点标记
        else
            view.turn1_Notify_go.SetActive(false);               //拥有后，钻石，无免费都不需要红点标记

        //十连抽按钮是否需要红点标记
        JSCAllConfigCfg turnTwo = CfgMgr.Instance.GetAllConfigCfg(1194);        
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount(costPropId) >= turnTwo.int_value)
            view.turn2_Notify_go.SetActive(true);
        else
            view.turn2_Notify_go.SetActive(false);
    }
}
