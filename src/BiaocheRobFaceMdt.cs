/*
 * Shows another player's cart and starts a rob attempt on it. SetData must run before OnOpen,
 * because UpdatePanel and every button handler read the unit it looks up. UpdatePanel builds one
 * BCgoodsItem row per carried good, paired with its profit entry, and one BCpropItem per robbed
 * good, including robbed arms books. The rob and look buttons request the owner's player data and
 * wait for GET_OTHEE_PLAYER_DATA. The rob path then enters a checkpoint and waits for
 * EV_CHAPTER_ENTER to report errors.
 */
using System;
using UI;
using CEvent;
using ZMG;
using Ixlarel.Asset;
using System.Collections.Generic;

public class BiaocheRobFaceMdt : MediatorBase<BiaocheRobFaceView>, IZUpdate
{
    private List<BCgoodsItem> itemList = new List<BCgoodsItem>();
    private List<BCpropItem> itemRobList = new List<BCpropItem>();
    /// <summary>
    /// The cart being shown, set by SetData; it is dereferenced without a null check.
    /// </summary>
    private BiaocheUnit data;
    /// <summary>
    /// Server time up to which the countdown has been applied, moved forward in whole seconds.
    /// </summary>
    private double curTime = 0d;
    private int surplusTime = 0;
    private UnityEngine.GameObject effect;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.BiaocheRobFace);
        }
    }

    public void SetData(string cartId)
    {
        data = ALDAREX.GameDataMgr.biaocheData.GetBiaocheUnit(cartId, false);
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_buzhen_go).onClick = OnClickTeamBtn;
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_look_go).onClick = OnClickLookBtn;
        UIEventListener.Get(view.Button_rob_go).onClick = OnClickRobBtn;
    }

    public override void OnOpen()
    {
        // Keeps the props panel one depth above the main panel so it draws on top.
        view.Panel_props_pn.depth = view.panel.depth + 1;
        AllUpdate.AddUpdate(this);
        UpdatePanel();
    }

    public void ZUpdate()
    {
        if (surplusTime > 0)
        {
            // Example: curTime 50.0 and serverTime 53.4 give passed 3, so curTime becomes 53.0 and
            // the remaining 0.4 carries over to the next tick.
            if (TimeMgr.serverTime - curTime >= 1d)
            {
                int passed = (int)(TimeMgr.serverTime - curTime);
                curTime += passed;
                surplusTime = UnityEngine.Mathf.Max(0, surplusTime - passed);
                view.Label_time_txt.text = JSUtil.GetTime02(surplusTime);
            }
        }
        else
        {
            view.Label_time_txt.text = "00:00";
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Removing all three handlers here stops a late player-data or chapter response from
        // acting on a closed panel.
        ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfo);
        ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfoEnterCheck);
        ZEventCenter.RemoveEventListener("EV_CHAPTER_ENTER", ResEnterChapter);
        ItemBase.ClearItemBase(itemList);
        ItemBase.ClearItemBase(itemRobList);
        if (null != effect)
        {
            UnityEngine.Object.Destroy(effect);
            effect = null;
        }
    }

    /// <summary>
    /// Unlike OnClose, this calls each row's OnDestroy, which destroys the row's GameObject.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        effect = null;
        if (itemRobList != null)
        {
            for (int i = 0; i < itemRobList.Count; i++)
            {
                itemRobList[i].OnDestroy();
            }
            itemRobList.Clear();
        }
        if (itemList != null)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].OnDestroy();
            }
            itemList.Clear();
        }
    }

    private void UpdatePanel()
    {
        curTime = TimeMgr.serverTime;
        // In the callback, any effect from an earlier load is destroyed before the new one is
        // attached under the cart sprite at the config offset.
        AssetMgr.LoadAssetAsync("Effect/biaoche/" + EString.EFormat("{0}.prefab", data.cfg.quality_effect), (ao) =>
        {
            if (null != effect)
            {
                UnityEngine.Object.Destroy(effect);
            }
            effect = GameObject_Instantiate.Instantiate(ao.GetAsset() as UnityEngine.GameObject);
            effect.ChangeParent(view.Sprite_cart_sp.gameObject, true);
            effect.transform.localPosition = new UnityEngine.Vector3(data.cfg.x_dim, data.cfg.y_dim, 0);
        });
        view.Sprite_biaoche_sp.spriteName = data.cfg.horse_quatily;
        view.Sprite_cart_sp.transform.GetComponent<UISpriteAnimation>().namePrefix = data.cfg.spriteNamePrefix;
        view.Sprite_state_sp.gameObject.SetActive(data.isFighting);
        view.Label_player_txt.text = data.playerName;
        view.Label_quatily_txt.text = data.cfg.horse_name;
        view.Label_jiebiao_txt.text = JSUtil.FormatUIString(4920, data.robbedTimes, ALDAREX.GameDataMgr.biaocheData.MAX_ROBED_TIMES);
        surplusTime = (int)data.timing;
        view.Label_time_txt.text = JSUtil.GetTime02(surplusTime);
        // Existing rows are cleared first so a refresh does not stack new rows on old ones.
        ItemBase.ClearItemBase(itemList);
        ItemBase.ClearItemBase(itemRobList);
        List<Items> goodsList = data.GetGoodList();
        List<Items> profitList = data.GetProfitGoodList();
        List<Items> robbedList = data.GetRobbedGoodList();
        // Robbed arms books are appended to the robbed goods, so both appear in the lost-items
        // grid.
        robbedList.AddRange(data.GetArmsBookRobbedList());
        // profitList is read at the same index as goodsList, so it must have at least as many
        // entries. The separator is hidden on the last row only.
        for (int i = 0; i < goodsList.Count; i++)
        {
            UnityEngine.GameObject item = NGUITools.AddChild(view.Grid_props_grd.gameObject, view.Obj_propItem_go);
            BCgoodsItem temp = new BCgoodsItem();
            temp.OnAwake(item);
            temp.UpdateItem(goodsList[i], profitList[i], (i != goodsList.Count - 1));
            itemList.Add(temp);
        }
        view.Grid_props_grd.repositionNow = true;
        // Places the lower tile below the goods rows, 100 units per row starting from 40. With 3
        // rows it goes to -260 for level 5 cross-server carts and -160 otherwise. ArmsBooksProp,
        // called below, sets this position again in both of its branches.
        view.Sprite_tile_down_go.transform
            .localPosition = data.level == 5 && data.crossServer == 1 ? new UnityEngine.Vector3(0, 40 - 100 * goodsList.Count, 0) : new UnityEngine.Vector3(0, 40 - 100 * (goodsList.Count - 1), 0);
        for (int i = 0; i < robbedList.Count; i++)
        {
            UnityEngine.GameObject item = NGUITools.AddChild(view.Grid_LoseProps_grd.gameObject, view.Obj_robedPropItem_go);
            // Copies the template's scale onto the new child.
            item.transform.localScale = view.Obj_robedPropItem_go.transform.localScale;
            BCpropItem temp = new BCpropItem();
            temp.OnAwake(item);
            temp.UpdateItem(robbedList[i]);
            itemRobList.Add(temp);
        }
        ArmsBooksProp(data, goodsList.Count);
        view.Grid_LoseProps_grd.repositionNow = true;
    }

    private void ArmsBooksProp(BiaocheUnit data, int goodsCount)
    {
        List<Items> basicList = data.GetArmsBookBaseList();
        // The block needs level 5, crossServer 1 and at least one base entry; otherwise it is
        // hidden.
        if (data.level == 5 && data.crossServer == 1 && basicList.Count > 0)
        {
            // Example with 2 goods: 40 - 200 + 1 gives -159, while the else branch gives 40 - 100
            // = -60.
            view.Sprite_tile_down_go.transform.localPosition = new UnityEngine.Vector3(0, 40 - 100 * goodsCount + 1, 0);
            view.Obj_armsBooksProp_go.SetActive(true);
            view.Obj_LeftProp1_go.SetActive(basicList.Count > 0);
            view.Obj_LeftProp2_go.SetActive(basicList.Count > 1);
            view.Obj_LeftProp3_go.SetActive(basicList.Count > 2);
            for (int i = 0; i < basicList.Count; i++)
            {
                UpdateArmsBookProp(view.armsBooksLeftIcon[i], basicList[i], view.leftPropNum[i]);
            }
            view.Grid_LeftProp_grd.Reposition();
            view.Grid_LeftProp_grd.repositionNow = true;
            // The right side shows a single fixed goods id with the label x1. Its first slot is
            // shown here because basicList is non-empty in this branch.
            view.armsBooksRightIcon.SetIconType(() =>
            {
                view.armsBooksRightIcon.GoodsIcon.Initialize(8000004);
                view.armsBooksRightIcon.GoodsIcon.SetTipsFace(true);
            });
            view.Label_RightNum01_txt.text = "x1";
            view.Obj_RightProp1_go.SetActive(basicList.Count > 0);
        }
        else
        {
            view.Obj_armsBooksProp_go.SetActive(false);
            view.Sprite_tile_down_go.transform.localPosition = new UnityEngine.Vector3(0, 40 - 100 * (goodsCount - 1), 0);
        }
    }
    public void UpdateArmsBookProp(InstanceIconItem iconItem, Items good1, UILabel text)
    {
        // An entry with id 0 or below leaves the slot as it was.
        if (good1.id <= 0)
        {
            return;
        }
        iconItem.SetIconType(() =>
        {
            iconItem.GoodsIcon.Initialize(good1.id);
            iconItem.GoodsIcon.SetTipsFace(true);
        });
        text.text = EString.EFormat("x{0}", good1.num);
    }

    private void ResOtherPlayerInfo(ZEvent ev)
    {
        // One-shot: the handler removes itself before opening the owner's team view.
        ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfo);
        ALDAREX.FaceCenter.OpenTeamFace(data.playerID, false);
    }

    private void ResOtherPlayerInfoEnterCheck(ZEvent ev)
    {
        // While a level is loading, the handler returns and stays registered, so a later
        // GET_OTHEE_PLAYER_DATA event can retry.
        if (ALDAREX.LevelMgr.IsLoading)
        {
            return;
        }
        ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfoEnterCheck);
        // The chapter-enter listener is registered before EnterCheckPoint so its result is caught.
        // The map id comes from the cart data's CheckId, and recording starts before entering.
        ZEventCenter.AddEventListener("EV_CHAPTER_ENTER", ResEnterChapter);
        ALDAREX.GameDataMgr.levelData.curMapID = ALDAREX.GameDataMgr.biaocheData.CheckId;
        ReplayMgr.Instance.StartRecording();
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, data.cartID);
    }

    private void ResEnterChapter(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_CHAPTER_ENTER", ResEnterChapter);
        //错误提示
        string str = "";
        // ev.arg is read as an error code. Three codes map to UI strings, and any other code
        // leaves str empty, so no dialog opens.
        uint errCode = (uint)ev.arg;
        if (errCode == 4759)
        {
            str = JSUtil.FormatUIString(4953);
        }
        else if (errCode == 4760)
        {
            str = JSUtil.FormatUIString(4952);
        }
        else if (errCode == 4761)
        {
            str = JSUtil.FormatUIString(4954);
        }
        if (!string.IsNullOrEmpty(str))
        {
            // The dialog's single button closes the rob panel.
            ALDAREX.FaceCenter.OpenDialogFace(str, DialogType.Middle_Close, new System.Action[] { ALDAREX.FaceCenter.CloseBiaocheRobFace }, new string[] { JSUtil.FormatUIString(23) });
        }
    }

    private void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseBiaocheRobFace();
    }

    private void OnClickTeamBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamFace();
    }

    private void OnClickRobBtn(UnityEngine.GameObject go)
    {
        if (ALDAREX.GameDataMgr.biaocheData.MAX_ROBED_TIMES - data.robbedTimes <= 0)
        {
            // This warns and stops; the later checks do not run.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(4946));
            return;
        }
        // When IsFullRobTimes returns false, the click stops here without a message.
        if (!ALDAREX.GameDataMgr.biaocheData.IsFullRobTimes())
        {
            return;
        }
        // Robbing a cross-server cart needs the player's own cart to exist, be cross-server too
        // and have time remaining; otherwise a dialog is shown.
        if (data.crossServer == 1)
        {
            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit == null || ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.crossServer != 1 || ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing <= 0)
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400053), DialogType.Middle_Sure, null, new string[] { JSUtil.FormatUIString(23) });
                return;
            }
        }
        // If the owner's data is already current, the request is still sent, but the entry check
        // runs at once with a null event instead of waiting for the response.
        if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null && ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId == data.playerID)
        {
            MsgHero.Instance.ReqCheckPlayerInfo(data.playerID);
            ResOtherPlayerInfoEnterCheck(null);
        }
        else
        {
            // Otherwise the entry check waits for GET_OTHEE_PLAYER_DATA, and cross-server carts
            // use the cross-server request.
            ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfoEnterCheck);
            if (data.crossServer == 1)
            {
                MsgHero.Instance.ReqOtherPlayerInfoCrossServer(data.playerID);
            }
            else
            {
                MsgHero.Instance.ReqCheckPlayerInfo(data.playerID);
            }
        }
    }

    private void OnClickLookBtn(UnityEngine.GameObject go)
    {
        // The listener is added before the request is sent, so the response opens the owner's team
        // view.
        ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", ResOtherPlayerInfo);
        if (data.crossServer == 1)
        {
            MsgHero.Instance.ReqOtherPlayerInfoCrossServer(data.playerID);
        }
        else
        {
            MsgHero.Instance.ReqCheckPlayerInfo(data.playerID);
        }
    }

    /// <summary>
    /// One lost-item cell: a goods icon on the cell's own transform plus an x count label.
    /// </summary>
    private class BCpropItem : ItemBase
    {
        private InstanceIconItem iconItem;
        private UILabel labelNum;

        public override void OnAwake(UnityEngine.GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            iconItem = new InstanceIconItem(mTransform, IconType.Icon_goods);
            labelNum = mTransform.Find("Label_num").GetComponent<UILabel>();
        }
        public void UpdateItem(Items goods)
        {
            iconItem.SetIconType(goods.id, (UI_Icon icon) =>
            {
                (icon as UI_Icon_goods).SetTipsFace(true);
            });
            labelNum.text = EString.EFormat("x{0}", goods.num);
        }
        public override void OnDestroy()
        {
            // Destroys the cell's GameObject first, then clears the icon and drops the references.
            UnityEngine.Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
            iconItem.Clear();
            iconItem = null;
            labelNum = null;
        }

    }
}
