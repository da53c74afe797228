/*
 * Sends equipment requests to the server and turns its replies into the shared equipment store.
 * Init binds each numeric message code on JsClient to a Res handler. Each Req method sends a
 * request object under the same code string. When a reply or push arrives, the handler checks the
 * result code or body and copies the equipment fields into ALDAREX.GameDataMgr.equipData through
 * AnalysisEquip. It then dispatches a ZEvent so listeners can refresh, and some handlers also
 * recompute red-dot notifications. Init must have run before replies arrive, because only
 * registered codes reach a handler.
 */
using UnityEngine;
using CEvent;

using System.Collections.Generic;
using System;

public class MsgEquip
{
	//----------------------静态方法------------------------------------
	protected static MsgEquip _instance;
	/// <summary>
	/// The first access creates the instance and stores it in _instance; later accesses return that
	/// same object.
	/// </summary>
	public static MsgEquip Instance
    {
        get 
		{
            if (_instance == null)
            {
                _instance = new MsgEquip();
            }
            return _instance;
        }
	}
	/// <summary>
	/// Each request code is shared by its Req and Res pair, for example "10007" for
	/// ReqEquipStrengthen and ResEquipStrengthen. Codes 10008, 10010 and 10012 have no Req method
	/// in this class and arrive as server pushes.
	/// </summary>
	public void Init()
	{
		JsClient.instance.AddEventListener("10008", ResEquipListPush);
		JsClient.instance.AddEventListener("10010", ResEquipDelete);
		JsClient.instance.AddEventListener("10012", ResEquipUpdate);
		JsClient.instance.AddEventListener("10007", ResEquipStrengthen);
		JsClient.instance.AddEventListener("10009", ResEquipRefine);
		JsClient.instance.AddEventListener("10015", ResEquipPut);
		JsClient.instance.AddEventListener("10017", ResEquipTake);
		JsClient.instance.AddEventListener("10081", ResEquipOneKeyTake);

		JsClient.instance.AddEventListener("10011", ResBaowuStrengthen);
		JsClient.instance.AddEventListener("10013", ResBaowuRefine);

		//装备升星
		JsClient.instance.AddEventListener("14551", ResEquipStarsUp);

		//装备宝石
		JsClient.instance.AddEventListener("14601", ResEquipGemstonePut);
		JsClient.instance.AddEventListener("14603", ResEquipGemstoneTack);
		JsClient.instance.AddEventListener("14605", ResEquipGemstoneOneKeyPut);
		JsClient.instance.AddEventListener("14607", ResEquipGemstoneCompose);

		//特殊装备进阶
		JsClient.instance.AddEventListener("10065", ResEquipUpgrade);

		//卸下全部装备精简版
		JsClient.instance.AddEventListener("14609", ResOneClickUninstall);
	}

	//------------------------------接收数据--------------------------------		
	//接受所有的装备数据
	public void ResEquipListPush(ServerMessage serverMsg)
	{
		// A push without a body is logged and ignored, so the store and UI keep their previous
		// state.
		if (!serverMsg.hasMsgbody)
		{
			EDebug.Log("返回的装备为空");
			return;
		}

		Push10008 push10008 = serverMsg.msgBody as Push10008;

		Push10008.Equip[] equips = push10008.equips;
		
		// A null list returns before PUSH_EQUIP and the red-dot notifications, so listeners are
		// not told about an empty push.
		if(equips == null)
		{
			return;
		}

		string[] equipInfo = new string[equips.Length];
		for (int i = 0;i < equips.Length; i ++)
		{
            // The gem entries are split into two parallel arrays where index n of pos matches
            // index n of gemId. For example, gems {pos 1, id 7} and {pos 3, id 9} become pos [1,3]
            // and gemId [7,9]. The last argument is true in both branches, so a missing gem list
            // still reaches UpdateGemstone as nulls with the flag set.
            if (equips[i].gem != null)
            {
                int[] pos = new int[equips[i].gem.Length];
                int[] gemId = new int[equips[i].gem.Length];
                for (int n= 0;n < equips[i].gem.Length;n ++)
                {
                    pos[n] = (int)equips[i].gem[n].pos;
                    gemId[n] = (int)equips[i].gem[n].gemId;
                }
                AnalysisEquip(equips [i].equipID, equips [i].itemID, equips [i].strengthenLevel,equips [i].refineLevel,equips [i].refineValue, 
                              equips [i].state,equips [i].heroID,equips [i].strengthenValue, equips [i].usedCopper, equips[i].starLevel,pos,gemId,true);
            }
            else
            {
                AnalysisEquip(equips [i].equipID, equips [i].itemID, equips [i].strengthenLevel,equips [i].refineLevel,equips [i].refineValue, 
                              equips [i].state,equips [i].heroID,equips [i].strengthenValue, equips [i].usedCopper, equips[i].starLevel,null,null,true);
            }
			//给已经装备的穿戴装备
			AssinHeroWearEquip(ALDAREX.GameDataMgr.equipData.GetEquipUnit(equips [i].equipID));
		}
            
		
		// The event is dispatched once, after the whole list is applied. The recovery and upgrade
		// red dots are then recomputed against the complete store.
		ZEventCenter.DispatchEvent(new ZEvent("PUSH_EQUIP"));
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Recovery,ALDAREX.GameDataMgr.recoveryData.isRecoveryEquipRedHint(),0);
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Equip_Upgrade,ALDAREX.GameDataMgr.equipUpgradeData.isRedPoint(),0);

	}

	//删除装备
	public void ResEquipDelete(ServerMessage serverMsg)
	{
		// The delete push is gated on the result code rather than on hasMsgbody.
		if (serverMsg.code != (uint)ErrorCode.success)
		{
			EDebug.Log("返回的装备为空");
			return;
		}
		Push10010 push10010 = serverMsg.msgBody as Push10010;
		string id = push10010.equipID;
		// The unit is removed before the notifications run, so the red-dot checks see the list
		// without it.
		ALDAREX.GameDataMgr.equipData.DeleteEquip(id);
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Recovery,ALDAREX.GameDataMgr.recoveryData.isRecoveryEquipRedHint(),0);
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Equip_Upgrade,ALDAREX.GameDataMgr.equipUpgradeData.isRedPoint(),0);
		ZEventCenter.DispatchEvent(new ZEvent("UPDATE_EQUIP"));
	}

	//装备更新(强化、精练、穿戴、卸下)
	public void ResEquipUpdate(ServerMessage serverMsg)
	{
		if (serverMsg.code != (uint)ErrorCode.success)
		{
			EDebug.Log("返回的装备为空");
			return;
		}
		Push10012 push10012 = serverMsg.msgBody as Push10012;

        // The gem handling matches ResEquipListPush, with isHaveGemData true even when the gem
        // list is absent.
        if (push10012.gem != null)
        {
            int[] pos = new int[push10012.gem.Length];
            int[] gemId = new int[push10012.gem.Length];
            for (int i = 0;i < push10012.gem.Length;i ++)
            {
                pos[i] = (int)push10012.gem[i].pos;
                gemId[i] = (int)push10012.gem[i].gemId;
            }
            AnalysisEquip(push10012.equipID, push10012.itemID, push10012.strengthenLevel,push10012.refineLevel,push10012.refineValue, 
                          push10012.state,push10012.heroID,push10012.strengthenValue, push10012.usedCopper, push10012.starLevel,pos,gemId,true);
        }
        else
        {
            AnalysisEquip(push10012.equipID, push10012.itemID, push10012.strengthenLevel,push10012.refineLevel,push10012.refineValue, 
                          push10012.state,push10012.heroID,push10012.strengthenValue, push10012.usedCopper, push10012.starLevel,null,null,true);
        }

		// The equipID travels as the event payload, so a listener can react only to the unit it
		// shows.
		ZEventCenter.DispatchEvent(new ZEvent("UPDATE_EQUIP", push10012.equipID));

		// The notification refresh is handed to a named action timer with a delay argument of 2
		// instead of running inline.
		ALDAREX.JSActionTimerMgr.AddActionTimer("MsgEquip.ResEquipUpdate",UpdateNotify,2f);
	}

	/// <summary>
	/// The hero exchange and strengthen/refine hints are recomputed only while
	/// equipData.isNeedSendEquipInfo is set. The recovery and upgrade hints are recomputed on every
	/// call.
	/// </summary>
	private void UpdateNotify()
	{
		if (ALDAREX.GameDataMgr.equipData.isNeedSendEquipInfo)
		{
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_hero_exchange_equip,ALDAREX.GameDataMgr.heroData.IsHaveExchangeEquipHero(),0);
			ALDAREX.NotifyMgr.Notify(NotifyType.NT_hero_streng_refine_equip,ALDAREX.GameDataMgr.heroData.IsHaveStrengOrRefineEquipHero(),0);
		}
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Recovery,ALDAREX.GameDataMgr.recoveryData.isRecoveryEquipRedHint(),0);
		ALDAREX.NotifyMgr.Notify(NotifyType.NT_Equip_Upgrade,ALDAREX.GameDataMgr.equipUpgradeData.isRedPoint(),0);
	}

	//发送请求装备强化
	public void ReqEquipStrengthen(string id, uint type)
	{
		// The type value is passed to the server unchanged.
		Request10007 request10007 = new Request10007();
		request10007.equipID = id;
		request10007.type = type;
		JsClient.instance.Request("10007", request10007);
	}
	
	//接受请求装备强化
	public void ResEquipStrengthen(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response10007 response10007 = serverMsg.msgBody as Response10007;
            ALDAREX.GameDataMgr.equipData.addstrengthenLv = 0;
            uint curStrengthenLv = response10007.strengthenLevel;
            string id = response10007.equipID;
            // Stores the level gain as the new level minus CurEquipStrengLv; for example, 12 - 9
            // gives 3. The subtraction is done on uint, so if the new level were lower, the cast
            // in an unchecked context would give a negative number (10 - 12 becomes -2).
            // CurEquipStrengLv is not updated here.
            ALDAREX.GameDataMgr.equipData.addstrengthenLv =(int)( curStrengthenLv - ALDAREX.GameDataMgr.equipData.CurEquipStrengLv);
            // The strengthen reply carries no gem list, so null arrays are passed with
            // isHaveGemData false.
            AnalysisEquip(response10007.equipID, response10007.itemID, response10007.strengthenLevel, response10007.refineLevel, response10007.refineValue,
                          response10007.state, response10007.heroID, response10007.strengthenValue, response10007.usedCopper,response10007.starLevel,null,null,false);
            // addCrit is written before EQUIP_STRENGTHEN is dispatched, so listeners can already
            // read it.
            ALDAREX.GameDataMgr.equipData.addCrit = response10007.addCrit;
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_STRENGTHEN"));
             
		}

	}

    //解析装备数据
    public void AnalysisEquip(string equipID,uint itemID,uint strengthenLevel,uint refineLevel,uint refineValue,uint state,uint heroID,
                               uint strengthenValue, uint usedCopper,uint starLv,int[] gemstonePos,int[] gemstoneID, bool isHaveGemData)
    {
        // Inserts or updates by equipID. An existing unit is changed in place, so any reference
        // already held to it sees the new values. A new unit is built, has its gem slots
        // initialised and is then added to the store.
        if (ALDAREX.GameDataMgr.equipData.IsHaveEquip(equipID))//已拥有装备
        {
            EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipID);
            equip.equipId = equipID;
            equip.id = itemID;
            equip.strengthenLv = strengthenLevel;
            equip.refineLv = refineLevel;
            equip.refineCurExp = refineValue;
            equip.state = state;
            equip.heroId = heroID;
            equip.strengthenCurExp = strengthenValue;
            equip.usedCopper = usedCopper;
            equip.starsLv = starLv;
            equip.UpdateGemstone(gemstonePos,gemstoneID,isHaveGemData);
        }
        else//未拥有装备
        {
            EquipUnit equip = new EquipUnit();
            equip.equipId = equipID;
            equip.id = itemID;
            equip.strengthenLv = strengthenLevel;
            equip.refineLv = refineLevel;
            equip.refineCurExp = refineValue;
            equip.state = state;
            equip.heroId = heroID;
            equip.strengthenCurExp = strengthenValue;
            equip.usedCopper = usedCopper;
            equip.starsLv = starLv;
            // Only new units get InitGemstoneData, and it runs before UpdateGemstone; existing
            // units go straight to UpdateGemstone.
            equip.InitGemstoneData();
            equip.UpdateGemstone(gemstonePos,gemstoneID,isHaveGemData);
            ALDAREX.GameDataMgr.equipData.AddEquipUnitOnList(equip);
        }
    }

    //确认精炼
    public void ReqEquipRefine(string id, uint upLevel)
	{
		Request10009 request10009 = new Request10009();
		request10009.equipID = id;
        request10009.upLevel = upLevel;
		JsClient.instance.Request("10009", request10009);
	}

	//接受请求装备精炼
	public void ResEquipRefine(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			Response10009 response10009 = serverMsg.msgBody as Response10009;
            ALDAREX.GameDataMgr.equipData.addstrengthenLv = 0;
            uint curRefineLevel = response10009.refineLevel;
            string id = response10009.equipID;
            // The refine-level gain is stored in the same addstrengthenLv field used for
            // strengthening; for example, refine 5 after 3 gives 2.
            ALDAREX.GameDataMgr.equipData.addstrengthenLv = (int)(curRefineLevel - ALDAREX.GameDataMgr.equipData.CurEquipRefineLv);
            // CurEquipRefineLv is moved to the new level, so the next refine reply is measured
            // from here.
            ALDAREX.GameDataMgr.equipData.CurEquipRefineLv = response10009.refineLevel;
            AnalysisEquip(response10009.equipID, response10009.itemID, response10009.strengthenLevel, response10009.refineLevel, response10009.refineValue,
                          response10009.state, response10009.heroID, response10009.strengthenValue, response10009.usedCopper,response10009.starLevel,null,null,false);
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_REFINE"));
		}
	}
    
    //宝具的强化与精练
    //发送请求宝具强化
    public void ReqBaowuStrengthen(string id,List<string> idList)
    {
        Request10011 request10011 = new Request10011();
        request10011.equipID = id;
        List<Request10011.Item> itemCost = new List<Request10011.Item> ();
        // Entries containing "@" are bag items written as "@itemID|num"; for example, "@1001|3"
        // becomes item 1001 with num 3. These entries are taken out of the caller's list, so only
        // the other ids go into costItemList. The i-- keeps the element that shifts into slot i
        // from being skipped. uint.Parse throws if either part is not a number.
        for (int i = 0; i < idList.Count; i ++)
        {
            if (idList [i].Contains ("@"))
            {
                string[] data = idList [i].Split(new char[]{'|'});
                Request10011.Item item = new Request10011.Item();
                item.itemID = uint.Parse(data[0].Replace("@",""));
                item.num = uint.Parse(data [1]);
                itemCost.Add (item);
                idList.RemoveAt(i);
                i--;
            }
        }
        request10011.costBagItemList = itemCost.ToArray ();
        request10011.costItemList = idList.ToArray();
        JsClient.instance.Request("10011", request10011);
    }
    
    //接受请求宝具强化
    public void ResBaowuStrengthen(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            Response10011 response10011 = serverMsg.msgBody as Response10011;
            ALDAREX.GameDataMgr.equipData.addstrengthenLv = 0;
            uint curStrengthenLv = response10011.strengthenLevel;
            string id = response10011.equipID;
            // Treasure strengthening measures its gain against CurTreasureStrengLv, not the
            // equipment level used by ResEquipStrengthen.
            ALDAREX.GameDataMgr.equipData.addstrengthenLv =(int)( curStrengthenLv - ALDAREX.GameDataMgr.equipData.CurTreasureStrengLv);
            AnalysisEquip(response10011.equipID, response10011.itemID, response10011.strengthenLevel, response10011.refineLevel, response10011.refineValue,
                          response10011.state, response10011.heroID, response10011.strengthenValue, response10011.usedCopper,response10011.starLevel,null,null,false);
            ZEventCenter.DispatchEvent(new ZEvent("BAOWU_STRENGTHEN"));
        }
    }
    
    //发送请求宝具精炼
    public void ReqBaowuRefine(string id,List<string> idList)
    {
        Request10013 request10013 = new Request10013();
        request10013.equipID = id;
        request10013.costItemList = idList.ToArray();
        JsClient.instance.Request("10013", request10013);
    }
    
    //接受请求宝具精炼
    public void ResBaowuRefine(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            Response10013 response10013 = serverMsg.msgBody as Response10013;
            uint curRefineLevel = response10013.refineLevel;
            string id = response10013.equipID;
            // The gain is measured against CurTreasureRefineLv and written into addstrengthenLv.
            // This handler neither resets that field first nor updates CurTreasureRefineLv.
            ALDAREX.GameDataMgr.equipData.addstrengthenLv =(int)( curRefineLevel - ALDAREX.GameDataMgr.equipData.CurTreasureRefineLv);
            AnalysisEquip(response10013.equipID, response10013.itemID, response10013.strengthenLevel, response10013.refineLevel, response10013.refineValue,
                          response10013.state, response10013.heroID, response10013.strengthenValue, response10013.usedCopper,response10013.starLevel,null,null,false);
            ZEventCenter.DispatchEvent(new ZEvent("BAOWU_REFINE"));
        }
    }

	//发送请求装备穿戴
	public void ReqEquipPut(uint HeroID,string[] EquipID)
	{
		Request10015 request10015 = new Request10015();
		request10015.heroID = HeroID;
		request10015.equipIDs = EquipID;
		JsClient.instance.Request("10015", request10015);
	}
	
	//接受请求装备穿戴
	public void ResEquipPut(ServerMessage serverMsg)
	{
        // The equip ids are read back from the original request in serverMsg.self, because the
        // reply body is not used.
        Request10015 request10015 = serverMsg.self as Request10015;
        // On failure, PlayAddAttribute is unsubscribed before the loop. The EQUIP_PUT events below
        // are still dispatched, but that handler no longer receives them.
        if (serverMsg.code != (uint)ErrorCode.success)
        {
            ZEventCenter.RemoveEventListener("EQUIP_PUT",ALDAREX.GameDataMgr.equipData.PlayAddAttribute);
        }
        // One EQUIP_PUT event is sent per equipped id, with that id as the payload.
        for (int i = 0; i < request10015.equipIDs.Length; ++ i)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_PUT", request10015.equipIDs[i]));
        }
	}

	//发送请求装备卸下
	public void ReqEquipTake(uint HeroID,string EquipID)
	{
		Request10017 request10017 = new Request10017();
		request10017.heroID = HeroID;
		request10017.equipID = EquipID;
        JsClient.instance.Request("10017", request10017);
	}
	
	//接受请求装备卸下
	public void ResEquipTake(ServerMessage serverMsg)
	{
        Request10017 request10017 = serverMsg.self as Request10017;
        // A failed take-off removes the same EQUIP_PUT listener as a failed put; a success does
        // nothing here.
        if (serverMsg.code != (uint)ErrorCode.success)
        {
            ZEventCenter.RemoveEventListener("EQUIP_PUT",ALDAREX.GameDataMgr.equipData.PlayAddAttribute);
        }
	}

    public void ReqEquipOneKeyTake(uint heroID, string[] equipList)
    {
        Request10081 request = new Request10081();
        request.heroID = heroID;
        request.equipIDArr = equipList;
        JsClient.instance.Request("10081", request);

    }

    public void ResEquipOneKeyTake(ServerMessage serverMsg)
    {
        // Failure handling is the same as ResEquipTake; nothing else is done on success.
        if (serverMsg.code != (uint)ErrorCode.success)
        {
            ZEventCenter.RemoveEventListener("EQUIP_PUT", ALDAREX.GameDataMgr.equipData.PlayAddAttribute);
        }

    }
	
	//在已经得到的装备数据中给对应的英雄穿上装备
	public void AssinHeroWearEquip(EquipUnit equip)
	{
		// A heroId of 0 means the unit is not worn, so there is no hero to attach it to.
		if (equip.heroId == 0)
		{
			return;
		}
		HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(equip.heroId);
		// The hero records the equipment under its EquipType slot.
		heroUnit.AssinEquipData(equip.equipId,equip.EquipType);
    }

    //发送请求升星
    public void ReqEquipStarsUp(string id, string[] equipList)
    {
        Request14551 request14551 = new Request14551();
        request14551.equipID = id;
        // The ids of the equipment consumed by the star-up are sent as costEquipIDList.
        request14551.costEquipIDList = equipList;
        JsClient.instance.Request("14551", request14551);
    }
    
    //接受请求升星
    public void ResEquipStarsUp(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            Response14551 response14551 = serverMsg.msgBody as Response14551;
            // The star-up reply carries no gem list, so gem data is passed as null with the flag
            // false.
            AnalysisEquip(response14551.equipID, response14551.itemID, response14551.strengthenLevel, response14551.refineLevel, response14551.refineValue,
                           response14551.state, response14551.heroID, response14551.strengthenValue, response14551.usedCopper,response14551.starLevel,null,null,false);
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_UPSTARS"));
        }
    }
    
    //发送请求宝石镶嵌
    public void ReqEquipGemstonePut(string equipID,uint itemID, uint equipGemPos)
    {
        Request14601 request14601 = new Request14601();
        request14601.equipID = equipID;
        request14601.itemID = itemID;
        request14601.equipGemPos = equipGemPos;
        JsClient.instance.Request("14601", request14601);
    }
    
    //服务器返回宝石镶嵌
    public void ResEquipGemstonePut(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            Response14601 response14601 = serverMsg.msgBody as Response14601;
            //新增宝石数据
            if (response14601.gem != null)
            {
                int[] pos = new int[response14601.gem.Length];
                int[] gemId = new int[response14601.gem.Length];
                for (int i = 0;i < response14601.gem.Length;i ++)
                {
                    pos[i] = (int)response14601.gem[i].pos;
                    gemId[i] = (int)response14601.gem[i].gemId;
                }
                AnalysisEquip(response14601.equipID, response14601.itemID, response14601.strengthenLevel, response14601.refineLevel, response14601.refineValue,
                              response14601.state, response14601.heroID, response14601.strengthenValue, response14601.usedCopper, response14601.starLevel,pos,gemId,true);
            }
            else
            {
                AnalysisEquip(response14601.equipID, response14601.itemID, response14601.strengthenLevel, response14601.refineLevel, response14601.refineValue,
                              response14601.state, response14601.heroID, response14601.strengthenValue, response14601.usedCopper, response14601.starLevel,null,null,true);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_PUT"));
        }
    }
    
    //发送请求宝石取下
    public void ReqEquipGemstoneTack(string equipID, uint equipGemPos)
    {
        Request14603 request14603 = new Request14603();
        request14603.equipID = equipID;
        request14603.equipGemPos = equipGemPos;
        JsClient.instance.Request("14603", request14603);
    }
    
    //服务器返回宝石取下
    public void ResEquipGemstoneTack(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            // Taking a gem off only dispatches an event; the typed reply is not read and the store
            // is not changed here.
            Response14603 response14603 = serverMsg.msgBody as Response14603;
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_TACK"));
        }
    }

    //发送请求一键镶嵌
    public void ReqEquipGemstoneOneKeyPut(string equipID)
    {
        Request14605 request14605 = new Request14605();
        request14605.equipID = equipID;
        JsClient.instance.Request("14605", request14605);
    }
    
    //服务器返回一键镶嵌
    public void ResEquipGemstoneOneKeyPut(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            // One-key inlay likewise only dispatches its event, without touching the store.
            Response14605 response14605 = serverMsg.msgBody as Response14605;
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_ONEKEY_PUT"));
        }
    }

    //发送请求宝石合成
    public void ReqEquipGemstoneCompose(uint itemID, uint num)
    {
        Request14607 request14607 = new Request14607();
        request14607.itemID = itemID;
        request14607.num = num;
        JsClient.instance.Request("14607", request14607);
    }
    
    //服务器返回宝石合成
    public void ResEquipGemstoneCompose(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            Response14607 response14607 = serverMsg.msgBody as Response14607;
            // Composition raises two events, so both the equipment gem UI and the listeners of
            // GOD_GEMS_COMPOSE hear about it.
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_COMPOSE"));
            ZEventCenter.DispatchEvent(new ZEvent("GOD_GEMS_COMPOSE"));
        }
    }
    
    //发送请求特殊装备进阶
    public void ReqEquipUpgrade(int exchangeID, string equipID)
    {
        Request10065 request10065 = new Request10065();
        // The exchange id is cast to uint for sending. ResEquipUpgrade reads it back from the
        // request and casts it to int, so listeners get the value that was sent.
        request10065.ExchageID = (uint)exchangeID;
        request10065.EquipId = equipID;
        JsClient.instance.Request("10065", request10065);
    }
    
    //接受请求特殊装备进阶
    public void ResEquipUpgrade(ServerMessage serverMsg)
    {
        if (serverMsg.code == (uint)ErrorCode.success)
        {
            // The upgrade reply body is not used; the payload comes from the stored request.
            Request10065 request10065 = serverMsg.self as Request10065;
            ZEventCenter.DispatchEvent(new ZEvent("EQUIP_UPGRADE", (int)request10065.ExchageID));

        }
    }

	//一键卸下
	public void ReqOneClickUninstall(string equipID)
	{
		Request14609 request14609 = new Request14609();
		request14609.equipID = equipID;
		JsClient.instance.Request("14609", request14609);
	}
	//一键卸下
	public void ResOneClickUninstall(ServerMessage serverMsg)
	{
		if (serverMsg.code == (uint)ErrorCode.success)
		{
			// The typed reply is not read; a success only dispatches EQUIP_UNINSTALL_ONECLICK_PUT.
			Response14609 response14609 = serverMsg.msgBody as Response14609;
			
			ZEventCenter.DispatchEvent(new ZEvent("EQUIP_UNINSTALL_ONECLICK_PUT"));
		}
	}
}
