/*
 * Sends requests to break down or reset several kinds of owned objects, and turns each successful
 * reply into entries in recoveryData.RewardList. Every reply handler follows one pattern. When the
 * code is 0 and a body is present, it adds copper through AnalysisGold, adds each item through
 * AnalysisItem, then dispatches its own panel event. Otherwise it dispatches RECOVERY_WAIT with
 * true. The hallows, loyalty-soul and hero handlers also change local data before reading the
 * reward items.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;
public class MsgRecovery
{
    protected static MsgRecovery _instance;

    public static MsgRecovery Instance
    {
        get
        {
            // The instance is created lazily on first access and shared afterwards.
            if (_instance == null)
            {
                _instance = new MsgRecovery();
            }
            return _instance;
        }
    }

    #region 网络数据

    /// <summary>初始化所有监听</summary>
    public void Init()
    {
        // Call this once before any Req method, so that each reply code reaches its handler.
        JsClient.instance.AddEventListener("10039", ResEquipRecovery);//装备
        JsClient.instance.AddEventListener("10041", ResTreasureRecovery);//宝物
        JsClient.instance.AddEventListener("10043", ResHeroRecovery);//英雄
        JsClient.instance.AddEventListener("10411", ResGodEquipRecovery);
        JsClient.instance.AddEventListener("10063", ResEquipRebornRecovery);//初橙炼化
        JsClient.instance.AddEventListener("16393", ResRecoveryHallows);//宝器分解
        JsClient.instance.AddEventListener("16913", ResRecoveryLoyaltySoul);//忠魂分解
        JsClient.instance.AddEventListener("16915",ResReBornLoyaltySoul);//忠魂转生
    }

    /// <summary>装备分解请求</summary>
    public void ReqEquipRecovery(List<string> idlist)
    {
        Request10039 sendData = new Request10039();
        // idlist must not be null, because ToArray is called on it.
        sendData.equipList = idlist.ToArray();
        JsClient.instance.Request("10039", sendData);
    }
    /// <summary>宝物分解请求</summary>
    public void ReqTreasureRecovery(string equipid)
    {
        Request10041 sendData = new Request10041();
        sendData.equipID = equipid;
        JsClient.instance.Request("10041", sendData);
    }
    //初橙炼化
    public void ReqEquipRebornRecovery(string equipid)
    {
        Request10063 sendData = new Request10063();
        sendData.equipID = equipid;
        JsClient.instance.Request("10063", sendData);
    }

    /// <summary>初橙炼化响应</summary>
    public void ResEquipRebornRecovery(ServerMessage serverMsg)
    {
        // The else branch covers both a non-zero code and a code of 0 that arrives without a body.
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10063 _retsult = (Response10063)serverMsg.msgBody;
            //铜币
            if (_retsult.addCopper != 0)
            {
                AnalysisGold(_retsult.addCopper);
            }
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response10063.Item itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_EQUIP_EQUIP));
        }
        else
        {
            // The failure path in every handler of this class dispatches RECOVERY_WAIT with true.
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }

    /// <summary>英雄分解请求</summary>
    public void ReqHeroRecovery(uint heroID)
    {
        Request10043 sendData = new Request10043();
        sendData.heroID = heroID;
        JsClient.instance.Request("10043", sendData);
    }
    /// <summary>装备分解响应</summary>
    public void ResEquipRecovery(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10039 _retsult = (Response10039)serverMsg.msgBody;
            //铜币
            if (_retsult.addCopper != 0)
            {
                AnalysisGold(_retsult.addCopper);
            }
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response10039.Item itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_EQUIP));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>宝物分解响应</summary>
    public void ResTreasureRecovery(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10041 _retsult = (Response10041)serverMsg.msgBody;

            //铜币
            if (_retsult.addCopper != 0)
            {
                AnalysisGold(_retsult.addCopper);
            }
            //道具
            if (_retsult.itemList != null)
            {
                foreach (Response10041.Item itemunit in _retsult.itemList)
                {
                    AnalysisItem(itemunit.itemID, itemunit.itemNum);
                }
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_TREASURE));
        }
        else
        {
            
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>分解宝器请求</summary>
    public void ResRecoveryHallows(string[] HallowsID)
    {
        Request16393 sendData = new Request16393();
        sendData.hallowsIDs = HallowsID;
        JsClient.instance.Request("16393", sendData);
    }
    /// <summary>分解宝器响应</summary>
    public void ResRecoveryHallows(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            // The IDs are read back from the original request in serverMsg.self. They are removed
            // before itemList is checked, so the hallows leave the local list even when no items
            // come back.
            for (int i = 0; i < ((Request16393)serverMsg.self).hallowsIDs.Length;i++ )
            {
                ALDAREX.GameDataMgr.hallowsData.RemoveHallowsUnitInList(((Request16393)serverMsg.self).hallowsIDs[i]);
            }
            Response16393 _retsult = (Response16393)serverMsg.msgBody;
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response16393.ItemList itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            // REWARDS_PROP is dispatched first, then the hallows-specific event.
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.REWARDS_PROP));
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_RECOVERY_HALLOWS_BACK));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>忠魂分解请求</summary>
    public void ReqRecoveryLoyaltySoul(string[] LoyaltySoulID)
    {
        Request16913 sendData = new Request16913();
        sendData.loyaltySoulID = LoyaltySoulID;
        JsClient.instance.Request("16913", sendData);
    }
    /// <summary>忠魂分解响应</summary>
    public void ResRecoveryLoyaltySoul(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            // This follows the hallows handler: the request's soul IDs are removed locally before
            // the item check.
            for (int i = 0; i < ((Request16913)serverMsg.self).loyaltySoulID.Length; i++)
            {
                ALDAREX.GameDataMgr.loyaltySoulData.RemoveLoyaltySoulInList(((Request16913)serverMsg.self).loyaltySoulID[i]);
            }
            Response16913 _retsult = (Response16913)serverMsg.msgBody;
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response16913.ItemList itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.REWARDS_PROP));
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_LOYALTYSOUL_RECOVERY));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>忠魂转生</summary>
    public void ReqReBornLoyaltySoul(string loyaltySoulID)
    {
        Request16915 sendData = new Request16915();
        sendData.loyaltySoulID = loyaltySoulID;
        JsClient.instance.Request("16915", sendData);
    }
    /// <summary>忠魂转生响应</summary>
    public void ResReBornLoyaltySoul(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16915 _retsult = (Response16915)serverMsg.msgBody;
            // The unit is looked up by the request's ID and reset before itemList is checked, so
            // GetLoyaltySoulUnit must find that ID.
            ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(((Request16915)serverMsg.self).loyaltySoulID).Reset();
            
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response16915.Item itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_LOYALTYSOUL_REBRON));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>英雄分解响应</summary>
    public void ResHeroRecovery(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10043 _retsult = (Response10043)serverMsg.msgBody;
            
            // This uses recoveryData.CurSeleteHeroID rather than the heroID sent in the request,
            // so that selection must stay unchanged until this reply arrives. The hero unit is
            // cleared locally and its info is requested again.
            ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID).Clear();
            MsgHero.Instance.ReqHeroInfo(ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID);
            //铜币
            if (_retsult.addCopper != 0)
            {
                AnalysisGold(_retsult.addCopper);
            }
            //道具
            if (_retsult.itemList == null)
            {
                EDebug.Log("装备分解返回的道具为空");
                return;
            }
            foreach (Response10043.Item itemunit in _retsult.itemList)
            {
                AnalysisItem(itemunit.itemID, itemunit.itemNum);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_HERO));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }
    /// <summary>神装分解请求</summary>
    public void ReqGodEquipRecovery(object[] idlist)
    {
        Request10411 sendData = new Request10411();
        // The ID array is passed to the request as given.
        sendData.heavenIDs = idlist;
        JsClient.instance.Request("10411", sendData);
    }
    /// <summary>神装分解响应</summary>
    public void ResGodEquipRecovery(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response10411 _retsult = (Response10411)serverMsg.msgBody;
            // This reply carries no item list. heavenElites is a single count that becomes one
            // reward entry with the id ItemData.GODEQUIPBEST.
            AnalysisGodEquip(_retsult.heavenElites);
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_GOD_EQUIP));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.RECOVERY_WAIT, true));
        }
    }

    #endregion

    /// <summary>
    /// Each Analysis method appends one PropUnit to RewardList, and this class never clears that
    /// list. For example, a reply with addCopper 500 and two items adds three entries, copper
    /// first.
    /// </summary>
    public void AnalysisGold(uint num)
    {
        PropUnit punit = new PropUnit();
        punit.id = ItemData.COPPERID;
        punit.num = num;
        ALDAREX.GameDataMgr.recoveryData.RewardList.Add(punit);
    }
    public void AnalysisGodEquip(uint num)
    {
        PropUnit punit = new PropUnit();
        punit.id = ItemData.GODEQUIPBEST;
        punit.num = num;
        ALDAREX.GameDataMgr.recoveryData.RewardList.Add(punit);
    }
    public void AnalysisItem(uint id, uint num)
    {
        PropUnit punit = new PropUnit();
        punit.id = id;
        punit.num = num;
        ALDAREX.GameDataMgr.recoveryData.RewardList.Add(punit);
    }
}
