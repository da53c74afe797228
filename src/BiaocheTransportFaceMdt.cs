/*
 * Drives a panel where the player picks an escort cart quality and how many of each escort prop to
 * send, then asks the server to start the escort. The mediator creates one toggle per income
 * config and one prop row per reward config. Picking a toggle sets curSeleteId and resets every
 * row, then UpdatePanel reloads the cart effect and labels and hands the level and cart id to each
 * row. Rows share the static PropTypeNum counter and redraw together through the UPDATE_PANEL
 * event, while held add and less buttons repeat through ZUpdate. Two view classes at the end put
 * their icon slots and count labels into arrays.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using System;
using UI;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;

public class BiaocheTransportFaceMdt : MediatorBase<BiaocheTransportUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.BiaocheTransportFace); } }

    /// <summary>
    /// Maps each spawned toggle object to its wrapper, so the one shared click handler can find the
    /// cart id of the object that was clicked.
    /// </summary>
    private Dictionary<GameObject, BCtogItem> togItemDic = new Dictionary<GameObject, BCtogItem>();
    /// <summary>
    /// Rows kept in ascending sequence order; OnSureEscort walks them in this order to build the
    /// request list.
    /// </summary>
    private List<BCseletePropItem> propItemList = new List<BCseletePropItem>();
    /// <summary>
    /// Id of the selected income config. It is also passed to every prop row as cartId, where the
    /// values 1 to 5 pick a profit field.
    /// </summary>
    private int curSeleteId;
    /// <summary>
    /// Config of the selected cart, set by UpdatePanel. OnClickStartBtn reads gold_need from it, so
    /// the start button relies on OnOpen having run UpdatePanel first.
    /// </summary>
    private JSCEscortIncomeCfg data;
    /// <summary>
    /// Effect instance parented under the cart sprite; each finished load replaces it, and OnClose
    /// destroys it.
    /// </summary>
    private GameObject effect;

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_start_go).onClick = OnClickStartBtn;
        UIEventListener.Get(view.Sprite_armsBook_sp.gameObject).onClick = OnClickArmsBook;

        // Copies the dictionary values and sorts them by id, so the toggle order does not depend
        // on dictionary enumeration order.
        List<JSCEscortIncomeCfg> list = new List<JSCEscortIncomeCfg>();
        foreach (var item in CfgMgr.Instance.GetEscortIncomeCfgDic())
        {
            list.Add(item.Value);
        }
        list.Sort((a, b) => { return JSUtil.CompareTo(a.id, b.id); });
        // Walks the sorted list backwards, so toggles are added to the grid from the highest id
        // down; ids 1 to 5 become children in the order 5, 4, 3, 2, 1.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            GameObject itemGO = NGUITools.AddChild(view.Grid_biaocheQuatily_grd.gameObject, view.Obj_quatilyItem_go);
            UIEventListener.Get(itemGO).onClick = OnClickTogBtn;
            BCtogItem toggleItem = new BCtogItem();
            toggleItem.OnAwake(itemGO);
            toggleItem.Init(list[i]);
            togItemDic.Add(itemGO, toggleItem);
        }
        // Flags the grid to lay out the newly added children.
        view.Grid_biaocheQuatily_grd.repositionNow = true;

        List<JSCEscortRewardsCfg> aList = new List<JSCEscortRewardsCfg>();
        foreach (var item in CfgMgr.Instance.GetEscortRewardsCfgDic())
        {
            aList.Add(item.Value);
        }
        // Prop rows are created in ascending sequence order, which is also the order of
        // propItemList.
        aList.Sort((a, b) => { return JSUtil.CompareTo(a.sequence, b.sequence); });
        for (int i = 0; i < aList.Count; i++)
        {  
            GameObject item = NGUITools.AddChild(view.Grid_props_grd.gameObject, view.Obj_propItem_go);
            BCseletePropItem seletePropItem = new BCseletePropItem();
            seletePropItem.OnAwake(item);
            seletePropItem.Init(aList[i]);
            propItemList.Add(seletePropItem);
        }
        view.Grid_props_grd.repositionNow = true;
    }

    public override void OnOpen()
    {
        // Draws the prop scroll panel one depth step above this panel.
        view.Panel_props_pn.depth = view.panel.depth + 1;
        // Each open starts on id 5. UpdateTogBtnState runs before UpdatePanel because it zeroes
        // every row and PropTypeNum; the auto-added amounts from UpdatePanel must come after that
        // reset, or the reset would wipe them.
        curSeleteId = 5;
        UpdateTogBtnState();
        UpdatePanel();
    }

    public override void OnClose()
    {
        if (null != effect)
        {
            GameObject.Destroy(effect);
            effect = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(togItemDic);
        ItemBase.ClearItemBase(propItemList);
        effect = null;
    }

    private void UpdatePanel()
    {
        data = CfgMgr.Instance.GetEscortIncomeCfg(curSeleteId);
        // Loads the effect prefab named by quality_effect asynchronously. The callback destroys
        // any existing effect before it instantiates a new one. It reads the field data when the
        // load finishes, so the position comes from whatever cart is selected at that moment.
        AssetMgr.LoadAssetAsync(EString.EFormat("Effect/biaoche/{0}.prefab", data.quality_effect), (ao) => 
        {
            if (null != effect)
            {
                GameObject.Destroy(effect);
            }
            effect = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
            effect.ChangeParent(view.Sprite_cart_sp.gameObject, true);
            effect.transform.localPosition = new Vector3(data.x_dim, data.y_dim, 0);
        });
        view.Sprite_biaoche_sp.spriteName = data.horse_quatily;
        view.Sprite_cart_sp.transform.GetComponent<UISpriteAnimation>().namePrefix = data.spriteNamePrefix;
        view.Sprite_state_sp.gameObject.SetActive(false);
        view.Label_player_txt.text = ALDAREX.GameDataMgr.playerData.Name;
        view.Label_quatily_txt.text = data.horse_name;
        // Fills the format with 0 and MAX_ROBED_TIMES.
        view.Label_jiebiao_txt.text = JSUtil.FormatUIString(4920, 0, ALDAREX.GameDataMgr.biaocheData.MAX_ROBED_TIMES);
        // Config time is multiplied by 60. When IsOpenCrossServer is true and IsCrossServer equals
        // 1, time_add is added first: time 30 and time_add 10 give 2400, otherwise 1800.
        view.Label_time_txt.text = JSUtil.GetTime02((ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer && ALDAREX.GameDataMgr.biaocheData.IsCrossServer == 1) ? (data.time + data.time_add) * 60 : data.time * 60);
        view.Label_cost_txt.text = EString.EFormat("{0}", data.gold_need);
        // The cost and free labels are mutually exclusive; gold_need 0 or less shows only the free
        // label.
        view.Label_costTile_txt.gameObject.SetActive(data.gold_need > 0);
        view.Label_freeTile_txt.gameObject.SetActive(data.gold_need <= 0);
        // The arms book button shows only for cart id 5 with IsCrossServer equal to 1.
        view.Sprite_armsBook_sp.gameObject.SetActive(curSeleteId == 5 && ALDAREX.GameDataMgr.biaocheData.IsCrossServer == 1);
        // Each row recomputes its caps and profit for the new level and cart. A row may auto-add
        // its minimum here and increment PropTypeNum.
        for (int i = 0; i < propItemList.Count; i++)
        {
            propItemList[i].UpdateItem((int)ALDAREX.GameDataMgr.playerData.Level, curSeleteId);
        }
        view.Sprite_double_sp.gameObject.SetActive(ALDAREX.GameDataMgr.biaocheData.IsDouble());
    }

    private void UpdateTogBtnState()
    {
        // Only the toggle whose id matches curSeleteId shows its selection sprite.
        foreach (var item in togItemDic)
        {
            item.Value.UpdateItem(item.Value.id == curSeleteId);
        }
        // Clears every row's count and the shared PropTypeNum, so UpdatePanel can apply the
        // auto-added amounts from zero.
        for (int i = 0; i < propItemList.Count; i++)
        {
            propItemList[i].Reste();
        }
        view.Grid_props_grd.repositionNow = true;
        // Scrolls the prop list back to its starting position after the reset.
        view.Panel_props_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    #region UI事件
    /// <summary>
    /// 切换镖车品质
    /// </summary>
    /// <param name="go"></param>
    private void OnClickTogBtn(GameObject go)
    {
        // Clicking the toggle that is already selected is ignored, so the current prop choices
        // survive; switching to another cart clears them.
        if (curSeleteId == togItemDic[go].id)
        {
            return;
        }
        curSeleteId = togItemDic[go].id;
        UpdateTogBtnState();
        UpdatePanel();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseBiaocheTransportFace();
    }

    /// <summary>
    /// 开始护送
    /// </summary>
    /// <param name="go"></param>
    private void OnClickStartBtn(GameObject go)
    {
        // Refuses to start when no prop type is counted in PropTypeNum.
        if (BCseletePropItem.PropTypeNum <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] {JSUtil.FormatUIString(4951) } );
            return;
        }

        // Total gold starts at the cart cost and adds the quantity of any row whose item id is
        // ItemData.GOLD, so one balance check covers both. For example, gold_need 100 and a gold
        // row at 500 check for 600.
        int totalGold = data.gold_need;
        for (int i = 0; i < propItemList.Count; i++)
        {
            // Stops at the first row whose count is above zero but below its minNum and shows that
            // row's message; rows at zero pass.
            if (!propItemList[i].IsfullMinEscortNum(true))
            {
                return;
            }
            if (propItemList[i].cfg.id == ItemData.GOLD)
            {
                totalGold += propItemList[i].seleteNum;
            }
        }

        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)totalGold))
        {
            return;
        }

        // With fewer prop types than the allowed maximum, a dialog opens with OnSureEscort as its
        // only action; at the maximum, the request goes out at once.
        if (BCseletePropItem.PropTypeNum < ALDAREX.GameDataMgr.biaocheData.MAX_PROP_TYPE_NUM)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4943,ALDAREX.GameDataMgr.biaocheData.MAX_PROP_TYPE_NUM , BCseletePropItem.PropTypeNum), DialogType.None, new Action[] { OnSureEscort }, new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
            return;
        }

        OnSureEscort();
    }

    /// <summary>
    /// 兵法书
    /// </summary>
    /// <param name="go"></param>
    private void OnClickArmsBook(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBiaocheArmsBookFace();
    }

    private void OnSureEscort()
    {
        // Sends only rows with a positive count, as (item id, count) pairs, together with the cart
        // id and the IsCrossServer value, then closes the panel.
        List<Items> list = new List<Items>();
        for (int i = 0; i < propItemList.Count; i++)
        {
            if (propItemList[i].seleteNum > 0)
            {
                list.Add(new Items((uint)propItemList[i].cfg.id, (uint)propItemList[i].seleteNum));
            }
        }
        MsgBiaoche.Instance.ReqStartEscort((uint)curSeleteId, list, ALDAREX.GameDataMgr.biaocheData.IsCrossServer);
        ALDAREX.FaceCenter.CloseBiaocheTransportFace();
    }
    #endregion

    /// <summary>
    /// Wrapper for one quality toggle: it holds the cart id and shows the cart name and a selection
    /// sprite.
    /// </summary>
    private class BCtogItem : ItemBase
    {
        UISprite spriteNormal;
        UISprite spriteSelete;
        UILabel labelName;

        public int id;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            // Activates the clone whatever the active state of the template it was copied from.
            mTransform.gameObject.SetActive(true);
            spriteNormal = mTransform.GetComponent<UISprite>();
            // Expects children named Sprite_selete and Label; if either is missing, GetComponent
            // on a null Find result throws.
            spriteSelete = mTransform.Find("Sprite_selete").GetComponent<UISprite>();
            labelName = mTransform.Find("Label").GetComponent<UILabel>();
        }

        public void Init(JSCEscortIncomeCfg bcCfg)
        {
            id = bcCfg.id;
            labelName.text = bcCfg.horse_name;
        }

        public void UpdateItem(bool isSelete)
        {
            spriteSelete.gameObject.SetActive(isSelete);
        }

        public override void OnDestroy()
        {
            // Destroys its own GameObject before the base teardown and before clearing the cached
            // references.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            spriteNormal = null;
            spriteSelete = null;
            labelName = null;
        }
    }

    /// <summary>
    /// One prop row. It keeps the selected quantity within limits set by player level, cart profit,
    /// stock and the shared type count, and it repeats steps while its add or less button is held.
    /// </summary>
    private class BCseletePropItem : ItemBase,IZUpdate
    {
        private const string UPDATE_PANEL = "UPDATE_PANEL";

        /// <summary>
        /// Shared by every row. It goes up when a row moves from zero to a positive count,
        /// including auto-add, and down when a row drops back to zero. Reste on any row sets it to
        /// zero.
        /// </summary>
        public static int PropTypeNum;

        /// <summary>
        /// Quantity currently chosen in this row; OnClickStartBtn and OnSureEscort read it
        /// directly.
        /// </summary>
        public int seleteNum;
        public JSCEscortRewardsCfg cfg;

        private int playerLv;
        private int cartId;
        /// <summary>
        /// openLvArr holds level thresholds with the same indices as the cap arrays. propNumArr
        /// points at either the normal or the cross-server cap array, chosen in UpdateItem.
        /// </summary>
        private int[] openLvArr;
        private int[] propNumArr;
        private int[] propNumArrNomalServer;
        private int[] propNumArrCrossServer;
        /// <summary>
        /// True while the matching button is held. curTime is the server time of the last repeated
        /// step.
        /// </summary>
        private bool isAdd;
        private bool isLess;
        private double curTime;

        InstanceIconItem icon1;
        InstanceIconItem icon2;
        GameObject objLessBtn;
        GameObject objAddBtn;
        GameObject objMaxBtn;
        UILabel labelNum;
        UILabel labelProfit;
        UILabel labelExpectProfit;
        GameObject objGreenUp;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            icon1 = new InstanceIconItem(mTransform.Find("Obj_prop1"), IconType.Icon_goods);
            icon2 = new InstanceIconItem(mTransform.Find("Obj_prop2"), IconType.Icon_goods);
            objLessBtn = mTransform.Find("Button_less").gameObject;
            objAddBtn = mTransform.Find("Button_add").gameObject;
            objMaxBtn = mTransform.Find("Button_Max").gameObject;
            labelNum = mTransform.Find("Label_num").GetComponent<UILabel>();
            labelProfit = mTransform.Find("Label_yield").GetComponent<UILabel>();
            labelExpectProfit = mTransform.Find("Label_yield_num").GetComponent<UILabel>();
            objGreenUp = mTransform.Find("Effect_up").gameObject;

            UIEventListener.Get(objLessBtn).onPress = OnPressLessBtn;
            UIEventListener.Get(objAddBtn).onPress = OnPressAddBtn;
            UIEventListener.Get(objMaxBtn).onClick = onClickMaxBtn;
            // Every row listens to the same event name, so a change in one row redraws all of
            // them.
            ZEventCenter.AddEventListener(UPDATE_PANEL, UpdateSeletePropNum);
            // Registers the row for ZUpdate calls until OnDestroy removes it.
            AllUpdate.AddUpdate(this);
        }

        public void Init(JSCEscortRewardsCfg rewardCfg)
        {
            cfg = rewardCfg;
            openLvArr = JSUtil.GetArticle_Int(cfg.openLvArr);
            propNumArrNomalServer = JSUtil.GetArticle_Int(cfg.maxNumArr);
            propNumArrCrossServer = new int[propNumArrNomalServer.Length];
            int[] plusArr = JSUtil.GetArticle_Int(cfg.maxNumArr_kuafu_add);
            // Cross-server caps add a per-tier bonus: caps 10,20 with bonuses 5,5 give 15,25. The
            // bonus array must be at least as long as the cap array.
            for (int i = 0; i < propNumArrNomalServer.Length; i++)
            {
                propNumArrCrossServer[i] = propNumArrNomalServer[i] + plusArr[i];
            }
            // Both icon slots show the same item, with its tips face enabled.
            icon1.SetIconType((uint)cfg.id, (icon) => { (icon as UI_Icon_goods).SetTipsFace(true); });
            icon2.SetIconType((uint)cfg.id, (icon) => { (icon as UI_Icon_goods).SetTipsFace(true); });
            isAdd = false;
            isLess = false;
        }

        /// <summary>
        /// Besides the row's own state, this zeroes the static PropTypeNum shared by all rows.
        /// </summary>
        public void Reste()
        {
            isAdd = false;
            isLess = false;
            seleteNum = 0;
            PropTypeNum = 0;
        }

        #region 实现IZUpdate接口
        /// <summary>
        /// Fires one step when at least 1/add_speed of server time has passed since the last one;
        /// add_speed 4 gives an interval of 0.25. Add and Less share curTime.
        /// </summary>
        public void ZUpdate()
        {
            if (isAdd && TimeMgr.serverTime - curTime >= 1f / cfg.add_speed)
            {
                curTime = TimeMgr.serverTime;
                Add();
            }
            if (isLess && TimeMgr.serverTime - curTime >= 1f / cfg.add_speed)
            {
                curTime = TimeMgr.serverTime;
                Less();
            }
        }
        #endregion

        /// <summary>
        /// Must run before the limit checks, because they read playerLv, cartId and propNumArr. If
        /// the config sets if_auto_add, the level reaches the first threshold and stock covers
        /// minNum, the count is set to minNum and takes a type slot.
        /// </summary>
        public void UpdateItem(int playerLv, int cartId)
        {
            this.playerLv = playerLv;
            this.cartId = cartId;
            if (ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer && ALDAREX.GameDataMgr.biaocheData.IsCrossServer == 1)
            {
                propNumArr = propNumArrCrossServer;
            }
            else
            {
                propNumArr = propNumArrNomalServer;
            }
            if (cfg.if_auto_add == 1 && playerLv >= openLvArr[0] && IsfullAutoNum(false))
            {
                seleteNum = cfg.minNum;
                PropTypeNum += 1;
            }
            UpdateSeletePropNum(null);
        }

        public void UpdateSeletePropNum(ZEvent ev)
        {
            labelNum.text = EString.EFormat("{0}", seleteNum);
            // A row whose cart tier or profit is not available tints its buttons with red set to
            // 0; otherwise the tint is white.
            bool isCanEscort = IsfullCartQuatity(false) && IsfullProfit(false);
            objLessBtn.GetComponent<UISprite>().color = new Color(isCanEscort ? 1 : 0, 1, 1);
            objAddBtn.GetComponent<UISprite>().color = new Color(isCanEscort ? 1 : 0, 1, 1);
            objMaxBtn.GetComponent<UISprite>().color = new Color(isCanEscort ? 1 : 0, 1, 1);
            // Profit and expected return show only once the count reaches minNum.
            if (seleteNum >= cfg.minNum)
            {
                int profit = GetPropProfit();
                labelProfit.text = EString.EFormat("[00FF00]{0}%[-]", JSUtil.GetPercentValue(profit, 100, 2));
                int doubleValue = ALDAREX.GameDataMgr.biaocheData.IsDouble() ? 2 : 1;
                // Expected return is count times profit divided by 10000, doubled when IsDouble is
                // true. A count of 200 with profit 1500 gives 30, or 60 when doubled.
                labelExpectProfit.text = EString.EFormat("{0}", Mathf.RoundToInt(seleteNum * 0.0001f * profit * doubleValue));
                objGreenUp.SetActive(true);
            }
            else
            {
                labelProfit.text = JSUtil.GetRedTxt(JSUtil.FormatUIString(4955));
                labelExpectProfit.text = JSUtil.GetRedTxt(JSUtil.FormatUIString(4956));
                objGreenUp.SetActive(false);
            }
        }

        /// <summary>
        /// Runs the five checks in order and stops at the first failure, so at most one message
        /// appears.
        /// </summary>
        public bool CanEscort(bool isFloat)
        {
            if (!IsfullCartQuatity(isFloat))
            {
                return false;
            }
            if (!IsfullProfit(isFloat))
            {
                return false;
            }
            if (!IsfullPropNum(isFloat))
            {
                return false;
            }
            if (!IsfullMaxEscortNum(isFloat))
            {
                return false;
            }
            if (!IsfullMaxTypeNum(isFloat))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断镖车品质是否开启
        /// </summary>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool IsfullCartQuatity(bool isFloat)
        {
            // GetMaxEscortNum gives 0 when the level is below every threshold.
            int maxEscortNum = GetMaxEscortNum();
            //成功开启最小护送数量，才能增加数量
            if (maxEscortNum <= 0)
            {
                if (isFloat)
                {
                    // Searches for the tier whose cap equals the failing value to report its
                    // level. If no cap matches, index stays 0 and the first threshold is shown.
                    int index = 0;
                    for (int i = 0; i < propNumArr.Length; i++)
                    {
                        if (propNumArr[i] == maxEscortNum)
                        {
                            index = i;
                            break;
                        }
                    }
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4941, openLvArr[index]) });
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断该道具是否已经成功开启利润加成自动增加护送道具的功能
        /// </summary>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool IsfullProfit(bool isFloat)
        {
            int objProfit = GetPropProfit();
            //该品质是否能成功开启该道具
            if (objProfit <= 0)
            {
                if (isFloat)
                {
                    // Reports the lowest cart number with a positive profit, or 0 when none has
                    // one.
                    int index = 0;
                    if (cfg.profit1 > 0)
                    {
                        index = 1;
                    }
                    else if (cfg.profit2 > 0)
                    {
                        index = 2;
                    }
                    else if (cfg.profit3 > 0)
                    {
                        index = 3;  
                    }
                    else if (cfg.profit4 > 0)
                    {
                        index = 4;
                    }
                    else if (cfg.profit5 > 0)
                    {
                        index = 5;
                    }
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4940, index)});
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 1.龙币 2.兵法书 判断道具库存是否足够
        /// </summary>
        /// <returns></returns>
        public bool IsfullPropNum(bool isFloat)
        {
            // Type 1 reads the player's item count and type 2 reads prop data; any other type
            // leaves stock at 0.
            uint selfProp = 0;
            if (cfg.type == 1)
            {
                selfProp = ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)cfg.id);
            }
            else if (cfg.type == 2)
            {
                selfProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.id, 0).num;
            }
            // uint minus int is evaluated as long, so a count above stock gives a negative
            // remainder rather than wrapping. The check passes only when another full addUnitNum
            // step fits: stock 50, selected 45, unit 10 fails.
            if (selfProp - seleteNum < cfg.addUnitNum)
            {
                if (isFloat)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4945, selfProp, cfg.name) });
                }
                return false;
            }
            return true;
        }

        public bool IsfullAutoNum(bool isFloat)
        {
            uint selfProp = 0;
            if (cfg.type == 1)
            {
                selfProp = ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)cfg.id);
            }
            else if (cfg.type == 2)
            {
                selfProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.id, 0).num;
            }
            // Auto-add needs at least minNum in stock, regardless of how much is already selected.
            if (selfProp < cfg.minNum)
            {
                return false;
            }
            return true;
        }

        private int GetMaxNum() 
        {
            uint selfProp = 0;
            if (cfg.type == 1)
            {
                selfProp = ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)cfg.id);
            }
            else if (cfg.type == 2)
            {
                selfProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.id, 0).num;
            }
            int maxEscortNum = GetMaxEscortNum();
            // Returns the smaller of stock and the level cap: stock 30 with cap 50 gives 30, stock
            // 80 gives 50.
            if (selfProp >= maxEscortNum)
            {
                return maxEscortNum;
            }
            else
            {
                return (int)selfProp;
            }
        }

        /// <summary>
        /// 判断护送道具种类是否达到上限
        /// </summary>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool IsfullMaxTypeNum(bool isFloat)
        {
            // Fails once the shared count reaches MAX_PROP_TYPE_NUM, whichever row is asking.
            if (PropTypeNum >= ALDAREX.GameDataMgr.biaocheData.MAX_PROP_TYPE_NUM)
            {
                if (isFloat)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4942,ALDAREX.GameDataMgr.biaocheData.MAX_PROP_TYPE_NUM) });
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断护送道具是否达到上限
        /// </summary>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool IsfullMaxEscortNum(bool isFloat)
        {
            int maxEscortNum = GetMaxEscortNum();
            // Fails when the count already equals or exceeds the cap, which stops Add at the cap.
            if (seleteNum >= maxEscortNum)
            {
                if (isFloat)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4944, maxEscortNum) });
                }
                return false;
            }
            return true;
        }

        public bool IsfullMinEscortNum(bool isFloat)
        {
            // A count of zero passes; only partial counts between zero and minNum fail.
            if (seleteNum > 0 && seleteNum < cfg.minNum)
            {
                if (isFloat)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_INFO, 0, new object[] { JSUtil.FormatUIString(4907, cfg.name, cfg.minNum) });
                }
                return false;
            }
            return true;
        }

        public int GetMaxEscortNum()
        {
            // Scans from the last tier down and returns the cap of the highest index whose
            // threshold the level reaches. With thresholds 10,30,50 and caps 5,10,20, level 35
            // gives 10 and level 5 gives 0.
            for (int i = openLvArr.Length - 1; i >= 0; i--)
            {
                if (playerLv >= openLvArr[i])
                {
                    return propNumArr[i];
                }
            }
            return 0;
        }

        public int GetPropProfit()
        {
            // Cart ids 1 to 5 map to profit1 to profit5; any other id gives 0, which makes
            // IsfullProfit fail.
            switch (cartId)
            {
                case 1:
                    return cfg.profit1;
                case 2:
                    return cfg.profit2;
                case 3:
                    return cfg.profit3;
                case 4:
                    return cfg.profit4;
                case 5:
                    return cfg.profit5;
                default:
                    return 0;
            }
        }

        #region UI事件
        private void OnPressLessBtn(GameObject go, bool isPress)
        {
            // Moves curTime back one interval, so the first ZUpdate after a press steps at once;
            // releasing sets the flag false and stops the repeats.
            curTime = TimeMgr.serverTime - 1f / cfg.add_speed;
            isLess = isPress;
        }

        private void OnPressAddBtn(GameObject go, bool isPress)
        {
            curTime = TimeMgr.serverTime - 1f / cfg.add_speed;
            isAdd = isPress;
        }

        /// <summary>
        /// 一键增加到最大数量
        /// </summary>
        /// <param name="go"></param>
        private void onClickMaxBtn(GameObject go)
        {
            // Applies the same gates as Add, each showing its message when it fails.
            if (!IsfullCartQuatity(true) || !IsfullProfit(true) || !IsfullPropNum(true) || !IsfullMaxEscortNum(true))
            {
                return;
            }
            //这一句意思是：没有达到种类上限应飘框时，该种类还没选时，因为当前种类数量为0，如果要达到种类上限，当前道具必须执行一次种类加1操作
            if (!IsfullMaxTypeNum(seleteNum <= 0) && seleteNum <= 0)
            {
                return;
            }
            // A row already in use can always be raised; a row at zero needs a free type slot,
            // checked above, and takes it here.
            if (seleteNum <= 0)
            {
                PropTypeNum += 1;
            }
            // Jumps to the smaller of stock and cap, not rounded to addUnitNum steps: stock 37
            // with cap 50 gives 37.
            seleteNum = GetMaxNum();
            ZEventCenter.DispatchEvent(new ZEvent(UPDATE_PANEL));
        }

        /// <summary>
        /// 点击或者长按操作道具减少，间隔由add_speed决定
        /// </summary>
        private void Less()
        {
            //如果数量为0时，长按减事件停掉
            if (seleteNum <= 0)
            {
                // Reaching zero also ends a held press.
                isLess = false;
                return;
            }
            // Count 15 with unit 10 becomes 5; the next step gives -5, which is clamped to 0 and
            // frees a type slot.
            seleteNum -= cfg.addUnitNum;
            if (seleteNum <= 0)
            {
                seleteNum = 0;
                PropTypeNum -= 1;
            }
            ZEventCenter.DispatchEvent(new ZEvent(UPDATE_PANEL));
        }

        /// <summary>
        /// 点击或者长按操作道具增加，间隔由add_speed决定
        /// </summary>
        private void Add()
        {
            // Any failed gate also clears isAdd, so a held button stops repeating after its
            // message.
            if (!IsfullCartQuatity(true) || !IsfullProfit(true) || !IsfullPropNum(true) || !IsfullMaxEscortNum(true))
            {
                isAdd = false;
                return;
            }
            //没有达到种类上限应飘框时，该种类还没选时，因为当前种类数量为0，如果要达到种类上限，当前道具必须执行一次种类加1操作
            if (!IsfullMaxTypeNum(seleteNum <= 0) && seleteNum <= 0)
            {
                isAdd = false;
                return;
            }
            if (seleteNum <= 0)
            {
                PropTypeNum += 1;
            }
            // Clamps to the cap: cap 25, count 20, unit 10 gives 30, clamped to 25.
            seleteNum += cfg.addUnitNum;
            if (seleteNum >= GetMaxEscortNum())
            {
                seleteNum = GetMaxEscortNum();
            }
            ZEventCenter.DispatchEvent(new ZEvent(UPDATE_PANEL));
        }
        #endregion

        public override void OnDestroy()
        {
            // Unregisters the update and the listener before the references are cleared, so no
            // later callback reaches cleared fields.
            AllUpdate.RemoveUpdate(this);
            ZEventCenter.RemoveEventListener(UPDATE_PANEL, this.UpdateSeletePropNum);
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            icon1.Clear();
            icon1 = null;
            icon2.Clear();
            icon2 = null;
            objLessBtn = null;
            objAddBtn = null;
            objMaxBtn = null;
            labelNum = null;
            labelProfit = null;
            labelExpectProfit = null;
            objGreenUp = null;
        }
    }
}

/// <summary>
/// Adds arrays over the panel's three left and three right icon slots and count labels, indexed 0
/// to 2, so callers can fill them in loops.
/// </summary>
public class BiaocheMyInfoFaceView : BiaocheMyInfoUIPanel
{
    public InstanceIconItem[] armsBooksLeftIcon;
    public InstanceIconItem[] armsBooksRightIcon;
    public UILabel[] leftPropNum;
    public UILabel[] rightPropNum;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        armsBooksLeftIcon = new InstanceIconItem[3];
        armsBooksLeftIcon[0] = new InstanceIconItem(Obj_LeftProp1_go, IconType.Icon_goods);
        armsBooksLeftIcon[1] = new InstanceIconItem(Obj_LeftProp2_go, IconType.Icon_goods);
        armsBooksLeftIcon[2] = new InstanceIconItem(Obj_LeftProp3_go, IconType.Icon_goods);
        armsBooksRightIcon = new InstanceIconItem[3];
        armsBooksRightIcon[0] = new InstanceIconItem(Obj_RightProp1_go, IconType.Icon_goods);
        armsBooksRightIcon[1] = new InstanceIconItem(Obj_RightProp2_go, IconType.Icon_goods);
        armsBooksRightIcon[2] = new InstanceIconItem(Obj_RightProp3_go, IconType.Icon_goods);

        leftPropNum = new UILabel[3];
        leftPropNum[0] = Label_LeftNum01_txt;
        leftPropNum[1] = Label_LeftNum02_txt;
        leftPropNum[2] = Label_LeftNum03_txt;
        rightPropNum = new UILabel[3];
        rightPropNum[0] = Label_RightNum01_txt;
        rightPropNum[1] = Label_RightNum02_txt;
        rightPropNum[2] = Label_RightNum03_txt;
    }
    /// <summary>
    /// Clears every icon after the base teardown; the label arrays are only dropped, because the
    /// labels belong to the panel.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < armsBooksLeftIcon.Length; i++)
        {
            armsBooksLeftIcon[i].Clear();
        }
        armsBooksLeftIcon = null;
        for (int i = 0; i < armsBooksRightIcon.Length; i++)
        {
            armsBooksRightIcon[i].Clear();
        }
        armsBooksRightIcon = null;
        leftPropNum = null;
        rightPropNum = null;
    }
}

/// <summary>
/// Rob view with three left icon slots and count labels in arrays, plus one right icon slot.
/// </summary>
public class BiaocheRobFaceView : BiaocheRobUIPanel
{
    public InstanceIconItem[] armsBooksLeftIcon;
    public InstanceIconItem armsBooksRightIcon;
    public UILabel[] leftPropNum;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        armsBooksLeftIcon = new InstanceIconItem[3];
        armsBooksLeftIcon[0] = new InstanceIconItem(Obj_LeftProp1_go, IconType.Icon_goods);
        armsBooksLeftIcon[1] = new InstanceIconItem(Obj_LeftProp2_go, IconType.Icon_goods);
        armsBooksLeftIcon[2] = new InstanceIconItem(Obj_LeftProp3_go, IconType.Icon_goods);
        armsBooksRightIcon = new InstanceIconItem(Obj_RightProp1_go, IconType.Icon_goods);
        leftPropNum = new UILabel[3];
        leftPropNum[0] = Label_LeftNum01_txt;
        leftPropNum[1] = Label_LeftNum02_txt;
        leftPropNum[2] = Label_LeftNum03_txt;
    }
    /// <summary>
    /// Clears each left icon and the single right icon, then drops the arrays.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < armsBooksLeftIcon.Length; i++)
        {
            armsBooksLeftIcon[i].Clear();
        }
        armsBooksLeftIcon = null;
        armsBooksRightIcon.Clear();
        armsBooksRightIcon = null;
        leftPropNum = null;
    }
}
