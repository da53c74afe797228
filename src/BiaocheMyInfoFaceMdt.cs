/*
 * Shows the player's own cart. It reads the own unit from the game data and fills sprites and
 * labels from its config. It also loads a quality effect prefab under the cart sprite and builds
 * one BCgoodsItem row per carried good, paired with the amount robbed from it. OnOpen registers
 * the mediator for per-frame ZUpdate calls, which count the remaining time down by whole server
 * seconds, and OnClose unregisters it, clears the rows and destroys the effect. Level 5
 * cross-server carts also get a block with up to three base and three robbed entries.
 */
using System;
using UI;
using ZMG;
using Ixlarel.Asset;
using System.Collections.Generic;

public class BiaocheMyInfoFaceMdt : MediatorBase<BiaocheMyInfoFaceView>, IZUpdate
{
    /// <summary>
    /// Rows built by UpdatePanel. OnClose hands them to ItemBase.ClearItemBase, and OnDestroy calls
    /// each row's OnDestroy, which destroys its GameObject.
    /// </summary>
    private List<BCgoodsItem> itemList = new List<BCgoodsItem>();
    /// <summary>
    /// Server time up to which the countdown has been applied. It only advances in whole seconds,
    /// so a fractional remainder carries over to the next tick.
    /// </summary>
    private double curTime = 0d;
    /// <summary>
    /// Remaining seconds shown in Label_time_txt; at 0 or below, ZUpdate shows 00:00.
    /// </summary>
    private int surplusTime = 0;
    private UnityEngine.GameObject effect;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.BiaocheMyinfoFace);
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        // Keeps the scrolling props panel one depth above the main panel so it draws on top.
        view.Panel_props_pn.depth = view.panel.depth + 1;
        AllUpdate.AddUpdate(this);
        UpdatePanel();
    }

    public void ZUpdate()
    {
        if (surplusTime > 0)
        {
            // Example: curTime 100.0 and serverTime 102.7 give passed 2, so curTime becomes 102.0
            // and surplusTime drops by 2. The 0.7 left over counts toward the next tick, and
            // Mathf.Max keeps the value from going below 0.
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
        ItemBase.ClearItemBase(itemList);
        if (null != effect)
        {
            UnityEngine.Object.Destroy(effect);
            effect = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (itemList != null)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].OnDestroy();
            }
            itemList.Clear();
        }
        effect = null;
    }

    private void UpdatePanel(CEvent.ZEvent ev = null)
    {
        // Sets the countdown reference to the moment the data is read, so ZUpdate measures elapsed
        // time from here.
        curTime = TimeMgr.serverTime;
        BiaocheUnit data = ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit;
        // The prefab loads asynchronously. The callback destroys any effect already attached
        // before instantiating the new one, then parents it under the cart sprite at the config's
        // x_dim and y_dim offset.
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
        // timing is truncated to whole seconds for the countdown.
        surplusTime = (int)data.timing;
        view.Label_time_txt.text = JSUtil.GetTime02(surplusTime);
        List<Items> goodsList = data.GetGoodList();
        List<Items> robbedList = data.GetRobbedGoodList();
        // Goods and robbed entries are paired by index. Where the robbed list is shorter, a
        // placeholder with the same id and count 0 is shown instead. The last argument hides the
        // separator on the final row only; with 3 goods, rows 0 and 1 show it.
        for (int i = 0; i < goodsList.Count; i++)
        {
            UnityEngine.GameObject item = NGUITools.AddChild(view.Grid_props_grd.gameObject, view.Obj_propItem_go);
            BCgoodsItem temp = new BCgoodsItem();
            temp.OnAwake(item);
            if (i < robbedList.Count)
            {
                temp.UpdateItem(goodsList[i], robbedList[i], (i != goodsList.Count - 1));
            }
            else
            {
                temp.UpdateItem(goodsList[i], new Items(goodsList[i].id, 0), (i != goodsList.Count - 1));
            }
            itemList.Add(temp);
        }
        ArmsBooksProp(data);
        // After the rows are added, the grid is asked to reposition and the scroll view is reset
        // to its start.
        view.Grid_props_grd.repositionNow = true;
        view.Panel_props_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    private void ArmsBooksProp(BiaocheUnit data)
    {
        // The arms book block is only shown for level 5 carts with crossServer 1, and is hidden
        // otherwise.
        if (data.level == 5 && data.crossServer == 1)
        {
            List<Items> basicList = data.GetArmsBookBaseList();
            List<Items> robbedList = data.GetArmsBookRobbedList();
            view.Obj_armsBooksProp_go.SetActive(basicList.Count > 0 || robbedList.Count > 0);
            // Each side has three fixed slots, and slot n is shown when the list has at least n
            // entries; 2 entries show slots 1 and 2. The loop fills armsBooksLeftIcon and
            // leftPropNum at the same index.
            view.Obj_LeftProp1_go.SetActive(basicList.Count > 0);
            view.Obj_LeftProp2_go.SetActive(basicList.Count > 1);
            view.Obj_LeftProp3_go.SetActive(basicList.Count > 2);
            for (int i = 0; i < basicList.Count; i++)
            {
                UpdateArmsBookProp(view.armsBooksLeftIcon[i], basicList[i], view.leftPropNum[i]);
            }
            view.Grid_LeftProp_grd.Reposition();
            view.Grid_LeftProp_grd.repositionNow = true;
            view.Obj_RightProp1_go.SetActive(robbedList.Count > 0);
            view.Obj_RightProp2_go.SetActive(robbedList.Count > 1);
            view.Obj_RightProp3_go.SetActive(robbedList.Count > 2);
            for (int i = 0; i < robbedList.Count; i++)
            {
                UpdateArmsBookProp(view.armsBooksRightIcon[i], robbedList[i], view.rightPropNum[i]);
            }
            view.Grid_RightProp_grd.Reposition();
            view.Grid_RightProp_grd.repositionNow = true;
        }
        else
        {
            view.Obj_armsBooksProp_go.SetActive(false);
        }
    }
    /// <summary>
    /// An entry with id 0 or below leaves the slot's icon and label as they were.
    /// </summary>
    public void UpdateArmsBookProp(InstanceIconItem iconItem, Items good1, UILabel text)
    {
        if (good1.id <= 0)
        {
            return;
        }
        iconItem.SetIconType(good1.id, (UI_Icon icon) =>
        {
            (icon as UI_Icon_goods).SetTipsFace(true);
        });
        text.text = EString.EFormat("x{0}", good1.num);
    }

    private void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseBiaocheMyInfoFace();
    }
}

/// <summary>
/// One goods row: the left icon and count show good1, the right ones show good2, and a separator
/// line sits below.
/// </summary>
public class BCgoodsItem : ItemBase
{
    private InstanceIconItem goodIcon1;
    private InstanceIconItem goodIcon2;
    private UILabel labelNum1;
    private UILabel labelNum2;
    private UISprite spriteLine;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        mTransform.gameObject.SetActive(true);
        // Child objects are looked up by fixed path names under the row's transform.
        goodIcon1 = new InstanceIconItem(mTransform.Find("Obj_prop1"), IconType.Icon_goods);
        goodIcon2 = new InstanceIconItem(mTransform.Find("Obj_prop2"), IconType.Icon_goods);
        labelNum1 = mTransform.Find("Obj_prop1/Label_num").GetComponent<UILabel>();
        labelNum2 = mTransform.Find("Obj_prop2/Label_num").GetComponent<UILabel>();
        spriteLine = mTransform.Find("Sprite_line").GetComponent<UISprite>();
    }

    public void UpdateItem(Items good1, Items good2, bool isShowLine)
    {
        goodIcon1.SetIconType(good1.id, (UI_Icon icon) =>
        {
            (icon as UI_Icon_goods).SetTipsFace(true);
        });
        goodIcon2.SetIconType(good2.id, (UI_Icon icon) =>
        {
            (icon as UI_Icon_goods).SetTipsFace(true);
        });
        labelNum1.text = EString.EFormat("x{0}", good1.num);
        labelNum2.text = EString.EFormat("x{0}", good2.num);
        spriteLine.gameObject.SetActive(isShowLine);
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject first, then clears both icons and drops the references.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        goodIcon1.Clear();
        goodIcon1 = null;
        goodIcon2.Clear();
        goodIcon2 = null;
        labelNum1 = null;
        labelNum2 = null;
        spriteLine = null;
    }
}
