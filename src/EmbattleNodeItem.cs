/*
 * Draws one node of a formation tree and drives its preview level-up. SetData resolves the node's
 * stored state and config by id and decides from its prerequisites whether it is locked. It then
 * sets the sprites, the "level/cap" label, the position, an optional connecting line, the cap glow
 * and the particle flag. A click on an unlocked node below its cap raises a preview level, held in
 * preloadingLevelUpNum and mirrored into embattleData's preview list, then redraws the whole view.
 * Pressing opens or updates the attribute tip panel beside the node, and every node shows or hides
 * its particles on one shared event.
 */
using UI;
using Ixlarel.Asset;
using UnityEngine;
using ZMG;

public class EmbattleNodeItem : ItemBase
{
    [SerializeField] private UISprite m_icon;
    [SerializeField] private UISprite m_bgIcon;
    [SerializeField] private UISprite m_NodeName_SP;
    [SerializeField] private UILabel m_level;
    [SerializeField] private GameObject m_effectObj;

    GameObject lineObj;
    GameObject TipsJudge_go;//pos脚本后台判断所用go

    GameObject lizi_go;
    
    EmbattleNode embattleNode;
    JSCEmbattleNodeCfg embattleNodeCfg;
    int embattleID;
    int embattleNodeCfgId;
    int preloadingLevelUpNum;//预升的等级,最小值为当前节点等级值
    /// <summary>
    /// True means locked; the field holds the result of IsUnLock, which returns true for a locked
    /// node.
    /// </summary>
    bool isLock = true;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        m_icon = mTransform.Find("Icon/Icon_bg/Icon_sp").GetComponent<UISprite>();
        m_bgIcon = mTransform.Find("Icon/Icon_bg").GetComponent<UISprite>();
        m_NodeName_SP = mTransform.Find("Icon/Icon_bg/BG/NodeName_SP").GetComponent<UISprite>();
        m_level = mTransform.Find("Icon/NodeLevel_txt").GetComponent<UILabel>();

        m_effectObj = mTransform.Find("Effect").GetComponent<Transform>().gameObject;//光效
        TipsJudge_go = mTransform.Find("TipsJudge_go").gameObject;
        lizi_go = mTransform.Find("UIEffect/UI_quanti_shuxingzengjia_biankuang_go").gameObject;
        //特效  
        m_effectObj.SetActive(false);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClick_OpenNode;
        UIEventListener.Get(mTransform.gameObject).onPress = OnClick_OpenNodeTip;
        
        CEvent.ZEventCenter.AddEventListener("Embattle_SetNodeLiZi", SetNodeLiZi);

        //粒子
        lizi_go.SetActive(false);
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        m_icon = null;
        m_bgIcon = null;
        m_NodeName_SP = null;
        m_level = null;
        m_effectObj = null;
        lineObj = null;
        TipsJudge_go = null;
        lizi_go = null;
        CEvent.ZEventCenter.RemoveEventListener("Embattle_SetNodeLiZi", SetNodeLiZi);
    }


    /// <summary>
    /// Returns true when the node is locked. frontzf lists comma-separated "nodeId_level"
    /// prerequisites. An empty list, or a first entry with id 0, means the node is open. Each other
    /// non-zero entry needs that node to exist in the formation at least at the given level: with
    /// "3_2,5_1" the node stays locked until node 3 reaches level 2 and node 5 reaches level 1.
    /// Zero ids after the first entry are skipped.
    /// </summary>
    bool IsUnLock()
    {
        if (string.IsNullOrEmpty(embattleNodeCfg.frontzf) == false)
        {
            string[] b = embattleNodeCfg.frontzf.Split(',');
            
            for (int i = 0; i < b.Length; i++)
            {
                string[] c = b[i].Split('_');
                int a = int.Parse(c[0]);
                if (a == 0 && i == 0)//第一位为0，则开启
                {
                    return false;
                }
                if (a != 0)
                {
                    EmbattleNode parentNode = ALDAREX.FaceCenter.embattleFaceMdt.GetEmbattleNodeItemById(a);
                    JSCEmbattleNodeCfg parentNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg(a);
                    // The required level is parsed only when the parent node exists, because the
                    // null check short-circuits.
                    if (parentNode == null || parentNode.nodeLevel < int.Parse(c[1]))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void SetData(int embattleNodeCfgId, int eId)
    {

        // embattleNode is null when the formation holds no state for this id. The click handler
        // then does nothing, and the tip takes the same branch as for a node at its cap.
        embattleNode = ALDAREX.FaceCenter.embattleFaceMdt.GetEmbattleNodeItemById(embattleNodeCfgId);
        embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg(embattleNodeCfgId);

        embattleID = eId;
        this.embattleNodeCfgId = embattleNodeCfgId;

        // Registers this id in the particle list; the flag for the same id is read back at the end
        // of this method.
        ALDAREX.GameDataMgr.embattleData.AddNodeLiZiActiveList(embattleNodeCfgId);

        mTransform.name = "embattle"+ embattleNodeCfgId;

        isLock = IsUnLock();
        
        // A missing node counts as level 0, for the "level/max" label and for preloadingLevelUpNum
        // below.
        int currLevel = embattleNode == null ? 0 : embattleNode.nodeLevel;
        // Locked nodes use the config icon name with "01" appended and a separate background
        // sprite.
        if (isLock)
        {
            m_bgIcon.spriteName = "weikaifangjineng";
            m_icon.spriteName = embattleNodeCfg.icon + "01";
        }
        else
        {
            m_icon.spriteName = embattleNodeCfg.icon;
            m_bgIcon.spriteName = "jineng01";
        }
        m_NodeName_SP.spriteName = embattleNodeCfg.attr_name;
        // For example, level 2 with a cap of 5 shows "2/5".
        m_level.text = currLevel + "/" + embattleNodeCfg.addtimes;

        // An empty iconpos places the node at its parent's origin; any other value is parsed by
        // FormatVector3ByStr.
        if( embattleNodeCfg.iconpos == null|| embattleNodeCfg.iconpos == "")
        {          
            mTransform.localPosition = new Vector3(0, 0, 0);
         }else
        {                
            mTransform.localPosition = FormatVector3ByStr(embattleNodeCfg.iconpos, ',');
        }

        bool haveLine = embattleNodeCfg.line > 0;      
        if (haveLine)
        {            
            // The line prefab is taken from already loaded assets by linetype. Its sprite gets
            // linelenth as width and linewidth as height, and it is turned about z by lineangle.
            lineObj = AssetMgr.GetLoadedAsset<GameObject>("UI/EmbattleUI/" + embattleNodeCfg.linetype + ".prefab");
          
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, embattleNodeCfg.lineangle));
            GameObject lineGo = UnityEngine.Object.Instantiate(lineObj);
            lineGo.GetComponentInChildren<UISprite>().width = (int)embattleNodeCfg.linelenth;
            lineGo.GetComponentInChildren<UISprite>().height = (int)embattleNodeCfg.linewidth;
            // Local scale is reset after parenting, so the line takes the node's scale instead of
            // keeping its earlier world scale.
            lineGo.transform.parent = mTransform;

            lineGo.transform.localScale = Vector3.one;
            lineGo.transform.localPosition = FormatVector3ByStr(embattleNodeCfg.linepos, ',');
            lineGo.transform.localRotation = rotation;
        }

        m_effectObj.SetActive(currLevel >= embattleNodeCfg.addtimes ? true : false);//到达上限时有光效
        // The preview starts from the stored level, so each SetData call drops any preview count
        // this item held.
        preloadingLevelUpNum = currLevel;

        TipPosJudge();

        m_NodeName_SP.MakePixelPerfect();

        //粒子
        lizi_go.SetActive(ALDAREX.GameDataMgr.embattleData.nodeLiZiActiveList[embattleNodeCfgId]);
    }

    /// <summary>
	/// 格式化vector3数据
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public Vector3 FormatVector3ByStr(string str, char c = ',')
    {
        Vector3 v3;
        v3 = new Vector3();

        // Parses with the invariant culture, so a dot is the decimal separator in any locale.
        // Three parts give x, y, z. Two parts give x and z with y = 0, so "120,-40" becomes (120,
        // 0, -40). One part gives x only, and any other count returns the zero vector.
        string[] arrVector = str.Split(c);
        if (arrVector != null && arrVector.Length == 3)
        {
            v3 = new Vector3(float.Parse(arrVector[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrVector[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrVector[2], System.Globalization.CultureInfo.InvariantCulture));
        }
        else if (arrVector != null && arrVector.Length == 2)
        {
            v3 = new Vector3(float.Parse(arrVector[0], System.Globalization.CultureInfo.InvariantCulture), 0, float.Parse(arrVector[1], System.Globalization.CultureInfo.InvariantCulture));
        }else if(arrVector != null && arrVector.Length == 1)
        {
            v3 = new Vector3(float.Parse(arrVector[0], System.Globalization.CultureInfo.InvariantCulture), 0, 0);
        }
        return v3;
    }


    /// <summary>
    /// Each qualifying click raises the preview level by one. With stored level 2 and a cap of 5,
    /// three clicks preview levels 3, 4 and 5, and further clicks are ignored.
    /// </summary>
    void OnClick_OpenNode(GameObject obj)
    {
        string countryTypeStr = embattleNodeCfg.countrytype == 0 ? string.Empty : JSUtil.FormatUIString(710 + embattleNodeCfg.countrytype);//国家类型
        string itemNameStr = CfgMgr.Instance.GetItemCfg(embattleNodeCfg.itemid_1).name + embattleNodeCfg.costid_1;//消耗符印
        string attriStr = JSUtil.GetAttributeName(embattleNodeCfg.addtype); //增加什么  
        string descriptionStr = JSUtil.FormatUIString(505,
                                                            countryTypeStr,//国家类型
                                                            attriStr,//增加什么                                                                                                                 
                                                            embattleNodeCfg.addacount, // 增加多少
                                                            itemNameStr);//消耗符印
         
        // Only unlocked nodes that the formation holds, below the cap, take a preview level. Clicks
        // on locked, missing or maxed nodes do nothing.
        if (!isLock && embattleNode != null && preloadingLevelUpNum < embattleNodeCfg.addtimes)
        {
            // Particles are switched on for all nodes, and this node's flag is stored, before the
            // cost is checked.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_SetLiZi", true));
            ALDAREX.GameDataMgr.embattleData.nodeLiZiActiveList[embattleNodeCfgId] = true;
            // When the notes fall short, the get-way panel for the note item opens with a floating
            // error and no preview is added.
            if (IsTrigramNoteEnough() == false)
            {
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.TRIGTAMNOTE, 0u);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(400064));//当前符咒不足, 
                return;
            }
            // Only the first preview click while the flag is set snapshots the old data. Flipping
            // the flag to false keeps later clicks from overwriting that snapshot.
            if (ALDAREX.GameDataMgr.embattleData.IsAllowCollectData)
            {
                ALDAREX.GameDataMgr.embattleData.IsAllowCollectData = !ALDAREX.GameDataMgr.embattleData.IsAllowCollectData;
                ALDAREX.GameDataMgr.embattleData.CollectOldData();//收集旧数据
            }
            ALDAREX.GameDataMgr.embattleData.CurrentNodeState = EmbattleData.UpdateNodeState.PREUPDATE;//预升
            ++preloadingLevelUpNum;
            // Both the position's node level and the preview list receive the new level. An
            // existing entry for this node is updated in place, so this click adds no second entry
            // for it.
            EmbattlePosition embattlePosition = ALDAREX.GameDataMgr.embattleData.GetEmbattlePosition(embattleID);
            embattlePosition.AddNodeLevel((int)embattleNode.embattleNodeID);
            EmbattleNode eNode = ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList.Find(value => value.embattleNodeID == embattleNode.embattleNodeID);
            if (eNode != null)
            {
                eNode.nodeLevel = preloadingLevelUpNum;
            }
            else
            {
                ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList.Add(new EmbattleNode() { embattleNodeID = embattleNode.embattleNodeID, nodeLevel = preloadingLevelUpNum });
            }
            // Recomputes the preview note total, which the next IsTrigramNoteEnough call compares
            // against, then redraws the formation.
            ALDAREX.GameDataMgr.embattleData.CalTrigramNotePreChange();
            ALDAREX.FaceCenter.embattleFaceMdt.RefreshShow(embattleID);
        }

    }
    /// <summary>
    /// The next level costs costbase plus the stored node level times costid_1: with costbase 10,
    /// costid_1 5 and level 2 it needs 20 notes from TrigramNotePreTotal. The stored level is used,
    /// not the preview count, and embattleNode must be non-null, which the click handler checks
    /// first.
    /// </summary>
    private bool IsTrigramNoteEnough()
    {
        return ALDAREX.GameDataMgr.embattleData.TrigramNotePreTotal >= embattleNodeCfg.costbase + embattleNode.nodeLevel * embattleNodeCfg.costid_1;
    }
    //长按打开法阵节点属性信息界面
    void OnClick_OpenNodeTip(GameObject go, bool state)
    {
        // Acts on press-down only; release does nothing. The tip anchor's world position is stored
        // for the panel before it opens.
        if (state)
        {
            ALDAREX.GameDataMgr.embattleData.curtipsPos = TipsJudge_go.transform.position;
            // Absent nodes and nodes at their cap pass two true flags; other nodes pass their lock
            // state. If the panel is already open or opening, it is updated by event instead of
            // being opened again.
            if (embattleNode == null||embattleNodeCfg.addtimes <= embattleNode.nodeLevel)
            {
                int level = 1;
                if (embattleNode != null)
                {
                    level = embattleNode.nodeLevel;
                }
                if (ALDAREX.FaceCenter.embattleAttrInfoMdt != null)
                {
                    if (ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpen || ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpening)
                    {
                        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_UpDataAttitudeInfoPanel", new object[] { embattleID, embattleNode, embattleNodeCfg, true, true }));
                        return;
                    }
                }
                ALDAREX.FaceCenter.OpenEmbattleAttrInfoFace(embattleID, embattleNode, embattleNodeCfg, true, true);
            }
            else 
            {
                if (ALDAREX.FaceCenter.embattleAttrInfoMdt != null)
                {
                    if (ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpen|| ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpening)
                    {
                        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_UpDataAttitudeInfoPanel", new object[] { embattleID, embattleNode, embattleNodeCfg, isLock }));
                        return;
                    }
                }
               ALDAREX.FaceCenter.OpenEmbattleAttrInfoFace(embattleID, embattleNode, embattleNodeCfg, isLock);              
            }                     
        }
    }

    /// <summary>
    /// Uses the same branching as the press handler, without the press-state check.
    /// </summary>
    void OpenNodeTip()
    {
        ALDAREX.GameDataMgr.embattleData.curtipsPos = TipsJudge_go.transform.position;
        if (embattleNode == null||embattleNodeCfg.addtimes <= embattleNode.nodeLevel)
        {
            int level = 1;
            if (embattleNode != null)
            {
                level = embattleNode.nodeLevel;
            }
            if (ALDAREX.FaceCenter.embattleAttrInfoMdt != null)
            {
                if (ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpen || ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpening)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_UpDataAttitudeInfoPanel", new object[] { embattleID, embattleNode, embattleNodeCfg, true, true }));
                    return;
                }
            }
            ALDAREX.FaceCenter.OpenEmbattleAttrInfoFace(embattleID, embattleNode, embattleNodeCfg, true, true);
        }
        else
        {
            if (ALDAREX.FaceCenter.embattleAttrInfoMdt != null)
            {
                if (ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpen || ALDAREX.FaceCenter.embattleAttrInfoMdt.isOpening)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_UpDataAttitudeInfoPanel", new object[] { embattleID, embattleNode, embattleNodeCfg, isLock }));
                    return;
                }
            }
            ALDAREX.FaceCenter.OpenEmbattleAttrInfoFace(embattleID, embattleNode, embattleNodeCfg, isLock);
        }        
    }

    /// <summary>
    /// Puts the tip anchor on the other side of the node: a node at x 60 or less gets the anchor at
    /// (580, 85), and a node at x 200 gets it at (-440, 85).
    /// </summary>
    void TipPosJudge()
    {
        if (mTransform.localPosition.x <= 60)
        {
            TipsJudge_go.transform.localPosition = new Vector3(580, 85, 0f);
        }
        else
        {
            TipsJudge_go.transform.localPosition = new Vector3(-250-190, 85, 0f);
        }
    }
    //将数据传递到Ui分层处理
    void SetNodeLiZi(CEvent.ZEvent ev)
    {
        // Every node listens to this event, so one dispatch with a bool arg shows or hides the
        // particles of all nodes; the arg must be a bool.
        lizi_go.SetActive((bool)ev.arg);
    }
}
