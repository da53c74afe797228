/*
 * Runs a two-tab ranking panel for the cross-server boss, with one tab for players and one for
 * unions. On init it clones five row objects under each list and stores their items in
 * dictionaries keyed by the row GameObject, so the wrap content's onInitializeItem callbacks can
 * find the item behind a recycled row. Opening subscribes to TOP_INFO and TOP_INFO_ERROR and
 * selects the player tab, which sends that tab's request. TOP_INFO then sets the wrap's minIndex
 * to minus the list length, and the row callbacks read topData entries at the absolute real index.
 * SetTile rebuilds the footer showing the player's own rank from topData each time the tab or the
 * data changes.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;


public class CrossBossRankFaceMdt : MediatorBase<CrossBossRankFaceView>
{
    /// <summary>
    /// Label color for the unselected tab; click is the color for the selected one, as applied in
    /// SetView.
    /// </summary>
    Color normal = new Color(104 / 255f, 91 / 255f, 82 / 255f);
    Color click = new Color(252 / 255f, 232 / 255f, 175 / 255f);

    /// <summary>
    /// Keyed by the cloned row GameObject that the wrap content passes back in ResetPersionItem.
    /// </summary>
    Dictionary<GameObject, CrossBossPersionRankItem> persionItemDic = new Dictionary<GameObject, CrossBossPersionRankItem>();
    Dictionary<GameObject, CrossBossUnionRankItem> unionItemDic = new Dictionary<GameObject, CrossBossUnionRankItem>();

    enum Tog
    {
        persion,
        union
    }

    Tog curTog;
    private CrossBossData data;
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossBossRankFace);
        }
    }


    public override void OnInit()
    {
        UIEventListener.Get(view.Close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.personTog_go).onClick = OnClickPersonTogBtn;
        UIEventListener.Get(view.unionTog_go).onClick = OnClickUnionTogBtn;

        // Five rows per list are created and hidden; the wrap content recycles them for however
        // many entries arrive.
        for (int i = 0; i < 5; i++)
        {
            var persionItemGo = NGUITools.AddChild(view.CrossBossPersion_go, view.PersionTopItem_go);
            CrossBossPersionRankItem psri = new CrossBossPersionRankItem();
            psri.OnAwake(persionItemGo);
            psri.mTransform.gameObject.SetActive(false);
            persionItemDic.Add(persionItemGo, psri);

            var unionItemGo = NGUITools.AddChild(view.CrossBossUnion_go, view.UnionTopItem_go);
            CrossBossUnionRankItem ubri = new CrossBossUnionRankItem();
            ubri.OnAwake(unionItemGo);
            ubri.mTransform.gameObject.SetActive(false);
            unionItemDic.Add(unionItemGo, ubri);
        }

        // Only maxIndex 0 is set here. UpdateViewData later sets minIndex to minus the entry
        // count, and ResetPersionItem maps a real index to rankList[|realIndex|].
        view.persionWrap.LieShu = 1;
        view.persionWrap.maxIndex = 0;
        view.persionWrap.cullContent = false;
        view.persionWrap.OnStart();
        view.persionWrap.onInitializeItem = ResetPersionItem;

        view.unionWrap.LieShu = 1;
        view.unionWrap.maxIndex = 0;
        view.unionWrap.cullContent = false;
        view.unionWrap.OnStart();
        view.unionWrap.onInitializeItem = ResetUnionItem;
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("TOP_INFO", UpdateViewData);
        ZEventCenter.AddEventListener("TOP_INFO_ERROR", SetTile);

        data = ALDAREX.GameDataMgr.crossBossData;
        // Both scroll panels sit one depth above the view.
        view.SvCrossBossPersion_pn.depth = view.depth + 1;
        view.SvCrossBossUnion_pn.depth = view.depth + 1;
        // Every open starts on the player tab.
        SetView(Tog.persion);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("TOP_INFO", UpdateViewData);
        ZEventCenter.RemoveEventListener("TOP_INFO_ERROR", SetTile);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(persionItemDic);
        ItemBase.ClearItemBase(unionItemDic);
    }

    // isPersion true：玩家排行　false:公会排行
    void SetView(Tog curTog)
    {
        // Stored before SetTile is called below, because SetTile branches on curTog.
        this.curTog = curTog;
        var isPersion = curTog == Tog.persion;

        view.SvCrossBossPersion_pn.gameObject.SetActive(isPersion);
        view.personTog_go.GetComponent<UISprite>().spriteName = isPersion ? "fxkxz" : "fxkwxz";
        view.personTogDes_txt.color = isPersion ? click : normal;

        view.SvCrossBossUnion_pn.gameObject.SetActive(!isPersion);
        view.unionTog_go.GetComponent<UISprite>().spriteName = !isPersion ? "fxkxz" : "fxkwxz";
        view.unionTogDes_txt.color = !isPersion ? click : normal;

        // Refreshes the footer from whatever topData currently holds, before the new request is
        // answered.
        SetTile(null);

        switch (curTog)
        {
            case Tog.persion:
                MsgTop.Instance.Req10873();
                break;
            case Tog.union:
                MsgTop.Instance.Req10875();
                break;
        }
    }

    public void UpdateViewData(ZEvent data)
    {
        // The event argument names which list arrived; an event without an argument is ignored.
        if (data.arg == null) { return; };

        // Either list updates its own wrap even when the other tab is showing.
        if (data.arg.ToString() == "CrossBossUnionTopItem")
        {
            var isEmptyUnionArr = ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList == null;

            // A null rankList leaves minIndex 0, so entryCount is 0 and every row hides. With 7
            // entries, minIndex becomes -7 and real indexes 0 to -6 are shown.
            view.unionWrap.minIndex = isEmptyUnionArr ? 0 : -ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList.Length;
            view.unionWrap.ResetAllItem(false);
            view.unionScrollView.ResetPosition();
            view.unionWrap.enabled = true;
        }
        else if (data.arg.ToString() == "CrossBossPersionTopItem")
        {
            var isEmptyPersionArr = ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList == null;

            view.persionWrap.minIndex = isEmptyPersionArr ? 0 : -ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList.Length;
            view.persionWrap.ResetAllItem(false);
            view.persionScrollView.ResetPosition();
            view.persionWrap.enabled = true;
        }

        // Data has changed, so the footer is rebuilt.
        SetTile(null);
    }

    void SetTile(ZEvent ev)
    {
        // Player tab: rank and score each show FormatUIString(145) when the data is null or the
        // value is 0 or below. Union tab: the rank row is hidden and the union's rank goes into
        // the score field.
        switch (curTog)
        {
            case Tog.persion:
                view.MyRankNum_txt.gameObject.SetActive(true);
                view.MyRankDes_txt.gameObject.SetActive(true);
                view.MyRankDes_txt.text = JSUtil.FormatUIString(50306);
                view.MySorceDes_txt.text = JSUtil.FormatUIString(200214);

                var pd = ALDAREX.GameDataMgr.topData.crossBossPersionData;
                view.MyRankNum_txt.text = pd == null ? JSUtil.FormatUIString(145) : pd.rank <= 0 ? JSUtil.FormatUIString(145) : pd.rank.ToString();
                view.MySorceNum_txt.text = pd == null ? JSUtil.FormatUIString(145) : pd.star <= 0 ? JSUtil.FormatUIString(145) : pd.star.ToString();

                break;
            case Tog.union:
                var ud = ALDAREX.GameDataMgr.topData.crossBossUnionData;

                view.MyRankNum_txt.gameObject.SetActive(false);
                view.MyRankDes_txt.gameObject.SetActive(false);

                view.MySorceDes_txt.text = JSUtil.FormatUIString(200216);
                view.MySorceNum_txt.text = ud == null ? JSUtil.FormatUIString(145) : ud.rank <= 0 ? JSUtil.FormatUIString(145) : ud.rank.ToString();
                break;
        }
    }

    // 玩家排行整排内
    public void ResetPersionItem(GameObject go, int wrapIndex, int realIndex)
    {
        // minIndex holds minus the entry count, so negating it gives the count back; for example,
        // -5 gives 5.
        var entryCount = -view.persionWrap.minIndex;
        var item = persionItemDic[go];
        var ind = Mathf.Abs(realIndex);
        // With 5 entries, real index -5 gives ind 5, so that row is hidden rather than reading
        // past the end of rankList.
        if (ind >= entryCount)
        {
            go.SetActive(false);
            return;
        };
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.SetData(new object[] { ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[ind] });
    }

    public void ResetUnionItem(GameObject go, int wrapIndex, int realIndex)
    {
        var entryCount = -view.unionWrap.minIndex;
        var item = unionItemDic[go];
        var ind = Mathf.Abs(realIndex);

        if (ind >= entryCount)
        {
            go.SetActive(false);
            return;
        };
        if (!go.activeSelf) go.SetActive(true);
        item.SetData(new object[] { ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[ind] });
    }

    public void OnClickPersonTogBtn(GameObject go)
    {
        // A click on the tab already showing is ignored, so no repeat request is sent.
        if (curTog != Tog.persion)
        {
            SetView(Tog.persion);
        }
    }

    public void OnClickUnionTogBtn(GameObject go)
    {
        if (curTog != Tog.union)
        {
            SetView(Tog.union);
        }
    }

    // 关闭界面 点击关闭按钮
    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossBossRankFace();
    }
}
