/*
 * Handles formations and their nodes over messages 10701, 10705 and 10707, keeping embattleData
 * and the embattle panel in step. ReqEmbattleInfo rebuilds the whole formation list from the
 * server. ReqEmbattleReset and ReqEmbattleExpend store the formation ID, and for an upgrade the
 * node list, in fields before sending, because their responses read those fields back. The
 * response handlers therefore act on the values from the most recent request of either kind. A
 * successful upgrade recomputes each sent node's attribute text, raises Embattle_UpLevel for each
 * node and then one EmbattleFloatTextShow to display the collected texts.
 */
using ZMG;
using CEvent;

public class MsgEmbattle
{
    /// <summary>
    /// Formation ID from the latest reset or upgrade request; both responses use it to pick the
    /// formation and panel to refresh.
    /// </summary>
    private uint embattleId;
    /// <summary>
    /// Node list from the latest upgrade request; ResEmbattleExpend walks it to know which nodes
    /// changed.
    /// </summary>
    private Request10707.EmbattleNodeIDList[] embattleNodeIDList;
    protected static MsgEmbattle _instance = null;
    public static MsgEmbattle Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = new MsgEmbattle();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("10701", ResEmbattleInfo);
        JsClient.instance.AddEventListener("10707", ResEmbattleExpend);
        JsClient.instance.AddEventListener("10705", ResEmbattleReset);
        JsClient.instance.AddEventListener("10702", Push10702);
    }

    /// <summary>
    /// The 10702 push is registered, but this handler changes nothing.
    /// </summary>
    public void Push10702(ServerMessage serverMsg)
    {
    }

    public void ReqEmbattleReset(uint embattleID)
    {

        Request10705 mssage = new Request10705();

        mssage.embattleID = embattleID;
        this.embattleId = embattleID;
        JsClient.instance.Request("10705", mssage);
    }

    public void ResEmbattleReset(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tips, 0,new object[] { JSUtil.FormatUIString(214) });
            // The formation is looked up by the stored request ID, since this response's body is
            // not read.
            ALDAREX.GameDataMgr.embattleData.GetEmbattlePosition((int)embattleId).ReSetData();
            ALDAREX.FaceCenter.embattleFaceMdt.RefreshShow((int)embattleId);

        }
    }
    public void ReqEmbattleExpend(Request10707.EmbattleNodeIDList[] embattleNodeIDList, uint embattleID)
    {
        Request10707 mssage = new Request10707();
        mssage.embattleID = embattleID;
        mssage.embattleNodeIDList = embattleNodeIDList;
        this.embattleNodeIDList = embattleNodeIDList;
        this.embattleId = embattleID;
        JsClient.instance.Request("10707", mssage);
    }
    public void ResEmbattleExpend(ServerMessage serverMsg)
    {

        if (serverMsg.code == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tips, 0, new object[] { JSUtil.FormatUIString(211) });
            Response10707 _msgBody = (Response10707)serverMsg.msgBody;
            uint embattleID = _msgBody.embattleID;
            uint isActivated = _msgBody.isActivated;
            // Here the response's own embattleID chooses the formation whose lock flag is set;
            // isActivated 1 sets IsLock true, any other value false.
            EmbattlePosition embattlePosition = ALDAREX.GameDataMgr.embattleData.GetEmbattlePosition((int)embattleID);
            embattlePosition.IsLock = (isActivated == 1);


            uint embattleNodeID = 0;
            // Float texts from any earlier upgrade are dropped so only this upgrade's lines are
            // shown.
            ALDAREX.GameDataMgr.embattleData.floatStringList.Clear();
            for (int i = 0; i < embattleNodeIDList.Length; i++)
            {

                embattleNodeID = embattleNodeIDList[i].embattleNodeID;
                JSCEmbattleNodeCfg jSCEmbattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleNodeID);
                EmbattleNode embattleNode = null;
                // Linear search for the node with the sent ID; if none matches, embattleNode stays
                // null.
                for (int j = 0; j < embattlePosition.embattleNodeList.Count; j++)
                {
                    if (embattlePosition.embattleNodeList[j].embattleNodeID == embattleNodeID)
                    {
                        embattleNode = embattlePosition.embattleNodeList[j];
                        break;
                    }
                }

                string attributeAdd = string.Empty;
                if(jSCEmbattleNodeCfg.function_type == -1)
                {
                    attributeAdd =  ALDAREX.GameDataMgr.embattleData.CalAttributeAdd(embattleNode, jSCEmbattleNodeCfg.function_type);
                }
                else
                {
                    attributeAdd =  ALDAREX.GameDataMgr.embattleData.CalAttributeAdd(embattleNode, jSCEmbattleNodeCfg.function_type);
                }
                ALDAREX.GameDataMgr.embattleData.floatStringList.Add(attributeAdd); 

                // The event carries the stored formation ID, the node, its config and, twice,
                // whether the node level has reached the config's addtimes.
                object[] param =  new object[]{  (int)embattleId, embattleNode, jSCEmbattleNodeCfg, embattleNode.nodeLevel >= jSCEmbattleNodeCfg.addtimes, embattleNode.nodeLevel >= jSCEmbattleNodeCfg.addtimes};
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("Embattle_UpLevel", param));
            }
            // Reset and refresh run once after all node events, then EmbattleFloatTextShow shows
            // the texts gathered in floatStringList.
            ALDAREX.GameDataMgr.embattleData.Reset();
            ALDAREX.FaceCenter.embattleFaceMdt.RefreshShow((int)embattleId);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EmbattleFloatTextShow"));
        }

    }

    public bool ReqEmbattleInfo(uint embattleID)
    {
        
        Request10701 mssage = new Request10701();

        mssage.embattleID = embattleID;
        JsClient.instance.Request("10701", mssage);
        // Returns true once the request is handed to JsClient; the result does not reflect the
        // server reply.
        return true;
    }
    public void ResEmbattleInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10701 _msgBody = (Response10701)serverMsg.msgBody;
			ALDAREX.GameDataMgr.embattleData.curEmbattleIndex = _msgBody.curEmbattleIndex;
            // Both fields take curEmbattleIndex, so the current ID and the index hold the same
            // value.
            ALDAREX.GameDataMgr.embattleData.currentEmbattleID = _msgBody.curEmbattleIndex;
            Response10701.EmbattlePosition[] embattleList = _msgBody.embattleList;
            // The list is cleared and rebuilt in server order, so formations missing from the
            // reply are removed.
            ALDAREX.GameDataMgr.embattleData.ClearEmbattleList();
            for (int i = 0; i < embattleList.Length; i++)
            {
                EmbattlePosition embattlePosition = new EmbattlePosition();
                embattlePosition.embattleID = embattleList[i].embattleID;
                // As in the upgrade reply, isActivated 1 sets IsLock true and any other value
                // false.
                embattlePosition.IsLock = embattleList[i].isActivated == 1;

                Response10701.EmbattlePosition.EmbattleNode[] embattleNodeList = embattleList[i].embattleNodeList;
                for (int j = 0; j < embattleNodeList.Length; j++)
                {
                    EmbattleNode embattleNode = new EmbattleNode();
                    embattleNode.embattleNodeID = embattleNodeList[j].embattleNodeID;
                    embattleNode.nodeLevel = embattleNodeList[j].nodeLevel;
                    embattlePosition.embattleNodeList.Add(embattleNode);
                }
                ALDAREX.GameDataMgr.embattleData.AddEmbattleList(embattlePosition);
            }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EmbattleInfo"));
        }
    }
}
