/*
 * Mediator for a panel where the player picks one of three chapter tiers. OnInit anchors the
 * background, fills each tier's open-level label from its chapter config and wires the buttons.
 * OnOpen replays the buttons' rotation tweens and unlocks or locks each button by comparing the
 * player's level with the chapter's openLevel. It also subscribes to the enter-count event and
 * requests the count, and OnClose unsubscribes. A tier click is refused with a warning when no
 * entries remain; otherwise it stores the chapter id in levelData.curChapterId and opens the info
 * panel.
 */
using UnityEngine;
using ZMG;

public class TaixuFaceMdt : UI.MediatorBase<TaixuhuanjingUIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TaxuhanjingFace);
        }
    }
    
    /// <summary>
    /// Indexes 0, 1 and 2 belong to the chuji, zhongji and gaoji buttons respectively. Reordering
    /// the array changes which chapter each button opens.
    /// </summary>
    public int[] CHAPTER_ID_ARR = new int[]{20001,20002,20003};//从0到2 初级 中级 高级
    
    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }
    
    /// <summary>
    /// 第一次初始化界面
    /// </summary>
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("TextureBJ").GetComponent<UIWidget>(), 0, 0, -2, 2, go, 1);
        // Each label uses UI string 417 with the chapter's openLevel inserted, and is written only
        // once, at init.
        view.Label_chuji_openLv_txt.text = JSUtil.FormatUIString(417, new object[] { CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[0]).openLevel });
        view.Label_zhongji_openLv_txt.text = JSUtil.FormatUIString(417, new object[] { CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[1]).openLevel });
        view.Label_gaoji_openLv_txt.text = JSUtil.FormatUIString(417, new object[] { CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[2]).openLevel });
        
        UIEventListener.Get(view.Button_chuji_go).onClick = OnClickChujiBtn;
        UIEventListener.Get(view.Button_zhongji_go).onClick = OnClickZhongjiBtn;
        UIEventListener.Get(view.Button_gaoji_go).onClick = OnClickGaojiBtn;
        
        UIEventListener.Get(view.Button_rule_go).onClick = OnClickHelpBtn;
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    
    /// <summary>
    /// 每次打开界面
    /// </summary>
    public override void OnOpen()
    {
        UIDongHua();
        
        JSCChapterCfg cfg1 = CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[0]);
        // A tier is unlocked when the level is at least openLevel; with openLevel 30, a level-30
        // player is unlocked. Unlocked buttons get a gradient label, a white sprite and an enabled
        // collider. Locked buttons lose the gradient, are tinted (0,1,1), and have their collider
        // disabled, so their click handler cannot fire.
        if (ALDAREX.GameDataMgr.playerData.Level >= cfg1.openLevel)
        {
            view.Label_chuji_openLv_txt.applyGradient = true;
            view.Button_chuji_go.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
            view.Button_chuji_go.GetComponent<BoxCollider>().enabled = true;
            
        }
        else
        {
            view.Label_chuji_openLv_txt.applyGradient = false;
            view.Button_chuji_go.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
            view.Button_chuji_go.GetComponent<BoxCollider>().enabled = false;
        }

        JSCChapterCfg cfg2 = CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[1]);
        if (ALDAREX.GameDataMgr.playerData.Level >= cfg2.openLevel)
        {
            view.Label_zhongji_openLv_txt.applyGradient = true;
            view.Button_zhongji_go.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
            view.Button_zhongji_go.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            view.Label_zhongji_openLv_txt.applyGradient = false;
            view.Button_zhongji_go.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
            view.Button_zhongji_go.GetComponent<BoxCollider>().enabled = false;
        }

        JSCChapterCfg cfg3 = CfgMgr.Instance.GetChapterCfg(this.CHAPTER_ID_ARR[2]);
        if (ALDAREX.GameDataMgr.playerData.Level >= cfg3.openLevel)
        {
            view.Label_gaoji_openLv_txt.applyGradient = true;
            view.Button_gaoji_go.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
            view.Button_gaoji_go.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            view.Label_gaoji_openLv_txt.applyGradient = false;
            view.Button_gaoji_go.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
            view.Button_gaoji_go.GetComponent<BoxCollider>().enabled = false;
        }
        // Subscribes before sending the request so the response handler is registered when the
        // count arrives.
        CEvent.ZEventCenter.AddEventListener("EV_TAIXU_ENTER_COUNT", this.ResEnterCount);
        MsgLevel.Instance.ReqTaixuEnterCount();//这个请求不是放在面板初始化的地方
    }
    
    /// <summary>
    /// For each button, sets the rotation to the tween's start value, rewinds the tween and enables
    /// it, so the animation replays from the beginning on every open.
    /// </summary>
    private void UIDongHua()
    {
        TweenRotation tweenComp = view.Button_chuji_go.GetComponent<TweenRotation>();
        view.Button_chuji_go.transform.localRotation = Quaternion.Euler(tweenComp.from);
        tweenComp.ResetToBeginning();
        tweenComp.enabled = true;

        tweenComp = view.Button_zhongji_go.GetComponent<TweenRotation>();
        view.Button_zhongji_go.transform.localRotation = Quaternion.Euler(tweenComp.from);
        tweenComp.ResetToBeginning();
        tweenComp.enabled = true;

        tweenComp = view.Button_gaoji_go.GetComponent<TweenRotation>();
        view.Button_gaoji_go.transform.localRotation = Quaternion.Euler(tweenComp.from);
        tweenComp.ResetToBeginning();
        tweenComp.enabled = true;
    }
    
    /// <summary>
    /// 每次关闭界面
    /// </summary>
    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", this.ResEnterCount);
    }
    
    private void ResEnterCount(CEvent.ZEvent ev)
    {
        // Shows the remaining entry count that levelData holds when the event arrives.
        view.Label_surpCount_txt.text = ALDAREX.GameDataMgr.levelData.enter_surp_cound.ToString();
    }
    
    
    private void OnClickChujiBtn(GameObject go)
    {
        // Checks the cached remaining count. At 0 or below it shows a centered warning and returns
        // without changing curChapterId.
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING_CENTER, 0, new object[] { JSUtil.FormatUIString(20002) });
            return;
        }
        // The chapter id is stored before the info panel opens.
        ALDAREX.GameDataMgr.levelData.curChapterId = this.CHAPTER_ID_ARR[0];
        ALDAREX.FaceCenter.OpenTaixuInfoFace();
    }
    
    private void OnClickZhongjiBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING_CENTER, 0, new object[] { JSUtil.FormatUIString(20002) });
            return;
        }
        ALDAREX.GameDataMgr.levelData.curChapterId = this.CHAPTER_ID_ARR[1];
        ALDAREX.FaceCenter.OpenTaixuInfoFace();
    }
    
    private void OnClickGaojiBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING_CENTER, 0, new object[] { JSUtil.FormatUIString(20002) });
            return;
        }
        ALDAREX.GameDataMgr.levelData.curChapterId = this.CHAPTER_ID_ARR[2];
        ALDAREX.FaceCenter.OpenTaixuInfoFace();
    }
    
    /// <summary>
    /// 玩法帮助按钮
    /// </summary>
    /// <param name="go"></param>
    void OnClickHelpBtn(GameObject go)
    {
        // Opens the help panel with two UI strings, ids 60124 and 406.
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124), JSUtil.FormatUIString(406));
    }
}
