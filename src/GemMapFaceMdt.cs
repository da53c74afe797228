    /*
     * Builds a gem catalogue panel. On init it collects gem ids from the equip-gem config, sorts
     * them, and asynchronously fills one UIGrid per gem kind with ten icons each, highest id
     * first. GemDataDic records a GemstoneUnit for each shown id. The static curSelectGemID holds
     * the selected gem for the detail panel, which reads it on open, and it is reset to 0 on
     * close. Opening and closing both scroll the card panel back to its top.
     */
    using System.Collections.Generic;
    using UnityEngine;
    using UI;
    using Ixlarel.Asset;
    using static Ixlarel.Asset.ABLoadOperation;
   
    public class GemMapFaceMdt : MediatorBase<GemMapFaceView>
    {
        /// <summary>
        /// Together these fix the layout at 4 grids of 10 levels, so GemIdList must hold at least
        /// 40 ids.
        /// </summary>
        static int maxGemLv = 10;//最大宝石等级数量
        static int maxGemKind = 4;//最大宝石种类数量
        public Dictionary<uint, GemstoneUnit> GemDataDic = new Dictionary<uint, GemstoneUnit>();
        public List<UIGrid> gridInfo_All = new List<UIGrid>();
        public static uint curSelectGemID = 0;
        public List<int> GemIdList;

        /// <summary>
        /// 根据配置表，添加宝石id
        /// </summary>
        public void addGemID()
        {
            // The list is rebuilt from scratch on each call. InitGemstoneItem treats each
            // consecutive block of maxGemLv sorted ids as one kind.
            GemIdList = new List<int>();
            foreach (var v in CfgMgr.Instance.GetEquipGemCfgDic())
            {
                //宝石的种类，有多少种宝石
                if (v.Value.type <= maxGemKind)
                {
                    GemIdList.Add(v.Value.id);
                }
            }
            //把所有宝石的id排序，方便获取
            GemIdList.Sort();
        }

        public override PanelVO uiData
        {
            get
            {
                return PanelData.GetPanelVO(PanelID.GemMapFace);
            }
        }

        public override int needPanelNum
        {
            get
            {
                return 2;//所需打开的界面数量
            }
        }


        public override void OnInit()
        {
            addGemID();
            GetGridInfo();
            SetTopTipsName();
            InitGemstoneItem();
        }

        public override void OnOpen()
        {
            view.Panel_Card_pn.transform.localPosition = Vector3.zero;
            view.Panel_Card_pn.clipOffset = Vector2.zero;
            // Placing it one depth above the view makes the scrolling card panel draw over the
            // base panel.
            view.Panel_Card_pn.depth = view.depth + 1;
            for (int i = 0; i < gridInfo_All.Count; i++)
            {
                // Asks each grid to lay out its children again on its next update.
                gridInfo_All[i].repositionNow = true;
            }
        }


        public override void OnClose()
        {
            view.Panel_Card_pn.transform.localPosition = Vector3.zero;  //关闭界面重置时，界面滚动至顶端
            view.Panel_Card_pn.clipOffset = Vector2.zero;               //设置剪裁区域
            SpringPanel springPanel = view.Panel_Card_pn.GetComponent<SpringPanel>();
            if (springPanel != null)
            {
                // Retargeting any SpringPanel to zero keeps a running spring from pulling the
                // panel away from the reset top position.
                springPanel.target = Vector3.zero;
            }
            curSelectGemID = 0;
        }

        public override void OnDestroy()
        {
            gridInfo_All.Clear();
            GemDataDic.Clear();
            GemIdList.Clear();
        }

        public void GetGridInfo()
        {

            // Five grids are listed, but InitGemstoneItem fills only the first maxGemKind of them;
            // all five are still repositioned.
            gridInfo_All = new List<UIGrid>();

            gridInfo_All.Add(view.Level01_grd);
            gridInfo_All.Add(view.Level02_grd);
            gridInfo_All.Add(view.Level03_grd);
            gridInfo_All.Add(view.Level04_grd);
            gridInfo_All.Add(view.Level05_grd);
        }

        #region 顶部Tips
        public void SetTopTipsName()
        {
            view.Level01Tips_txt.text = JSUtil.FormatUIString(60266);
            view.Level02Tips_txt.text = JSUtil.FormatUIString(60267);
            view.Level03Tips_txt.text = JSUtil.FormatUIString(60268);
            view.Level04Tips_txt.text = JSUtil.FormatUIString(60269);
            view.Tips_txt.text = JSUtil.FormatUIString(60270);
        }
        #endregion
        #region 设置宝石icon信息
        private void InitGemstoneItem()
        {
            // Icons are created in the load callback, so the grids stay empty until the prefab
            // asset arrives.
            AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_goods.prefab", (AssetOperation ao) =>
            {
                GameObject iconItem = (GameObject)ao.GetAsset();
                for (int m = 0; m < maxGemKind; m++)
                {
                    for (int n = 0; n < maxGemLv; n++)
                    {
                        GemstoneUnit gemUnit = new GemstoneUnit();
                        // Reverse index within the kind's block: for m = 1, n = 0 picks
                        // GemIdList[19] and n = 9 picks GemIdList[10], so each grid lists its
                        // highest id first.
                        gemUnit.id = (uint)GemIdList[m * maxGemLv + (maxGemLv - 1 - n)];
                        // Dictionary.Add throws if the id is already present, so this fill must
                        // run once per panel lifetime; OnDestroy clears the dictionary.
                        GemDataDic.Add(gemUnit.id, gemUnit);
                        GameObject pthis = NGUITools.AddChild(gridInfo_All[m].gameObject, iconItem);
                        PropUnit pu = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(gemUnit.id, 0);
                        UI_Icon_goods goods = new UI_Icon_goods();
                        // Each icon wrapper is bound to its new child object before it gets the
                        // gem id, gem tips and a coloured name.
                        goods.OnAwake(pthis);
                        goods.Initialize(gemUnit.id);
                        goods.SetGemInfoTips();
                        goods.SetNameAndColor();
                    }
                }
                for (int i = 0; i < gridInfo_All.Count; i++)
                {
                    gridInfo_All[i].repositionNow = true;
                }

            });

        }
        #endregion



    }
