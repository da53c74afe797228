/*
 * Client side of the arms book protocol, codes 17071 to 17085: it registers one listener per
 * response code, sends the matching requests, and applies successful answers to the shared
 * ArmsCourtData and to heroes' armsBookList slots. Each Req method sends without waiting; the
 * matching Res handler later checks the result code, reads the response body or serMessage.self
 * (the request being answered), updates the local units, and then dispatches ZEvent names so the
 * UI refreshes. Init must run before any response arrives, because every handler reads the data
 * field it sets. Slot positions from the server are 1-based, and the code turns them into array
 * indexes by subtracting 1.
 */
using System.Collections.Generic;
using CEvent;

public class MsgArmsCourt
{
    /// <summary>
    /// Reference to the shared arms court store from GameDataMgr; it stays null until Init assigns
    /// it.
    /// </summary>
    private ArmsCourtData data;

    #region 单例模式
    /// <summary>
    /// Backing field for Instance; it is created the first time Instance is read, and later reads
    /// return the same object.
    /// </summary>
    protected static MsgArmsCourt _instance;
    /// <summary>
    /// 单例模式
    /// </summary>
    public static MsgArmsCourt Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgArmsCourt();
            }
            return _instance;
        }
    }
    #endregion

    //初始化 服务器消息监听
    public void Init()
    {
        // Assigned before any listener is added, so no handler can run while data is still null.
        data = ALDAREX.GameDataMgr.armsCourtData;

        // Each listener code matches the Req method that sends the same code; a reply is routed by
        // code to its handler below.
        JsClient.instance.AddEventListener("17071", ResArmsBookInfo);//【17071】 服务器秘籍列表信息
        JsClient.instance.AddEventListener("17072", PushAemsBookInfo);//【17072】 服务器推送秘籍信息
        JsClient.instance.AddEventListener("17073", ResArmsBookUpgrade);//【17073】 响应服务器秘籍升级
        JsClient.instance.AddEventListener("17075", ResArmsBookAdvance);//【17075】 响应服务器秘籍进阶
        JsClient.instance.AddEventListener("17077", ResArmsBookEquip);//【17077】 响应服务器秘籍装备
        JsClient.instance.AddEventListener("17079", ResArmsBookUninstall);//【17079】 响应服务器卸下武功
        JsClient.instance.AddEventListener("17081", ResRebirthArmsBook);//【17081】 响应重置武功
        JsClient.instance.AddEventListener("17083", ResBreakDownAremsBook);//【17083】 响应分解武功
        JsClient.instance.AddEventListener("17085", ResReplaceArmsBook);//【17085】 响应替换武功
    }


    /// <summary>
    /// 发送服务器武学列表信息
    /// </summary>
    public void ReqArmsBookInfo()
    {
        // The request has no fields; the server answers on 17071, which Init routes to
        // ResArmsBookInfo.
        Request17071 requestMsg = new Request17071();
        JsClient.instance.Request("17071", requestMsg);

    }

    /// <summary>
    ///  响应服务器武学列表信息
    /// </summary>
    /// <param name="serMessage"></param>
    public void ResArmsBookInfo(ServerMessage serMessage)
    {
        // A failed code or a missing body leaves all local state unchanged.
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response17071 res = (Response17071)serMessage.msgBody;
            ArmsBookUnit armsBookUnit = null;

            if (res.secretBookList != null)
            {
                for (int i = 0; i < res.secretBookList.Length; i++)
                {
                    // Merge by id: a book already held is updated in place, and an unknown id is
                    // built from its excelID, filled and then added, so the same id is never added
                    // twice.
                    if (data.IsHaveArmsBook(res.secretBookList[i].id))
                    {
                        //更新秘籍
                        armsBookUnit = data.ReturnArmsBookUnit(res.secretBookList[i].id);
                        armsBookUnit.Assin(res.secretBookList[i].id, res.secretBookList[i].heroID, res.secretBookList[i].lv,
                            res.secretBookList[i].starLv, res.secretBookList[i].position);
                    }
                    else
                    {
                        //创建秘籍
                        armsBookUnit = new ArmsBookUnit(res.secretBookList[i].excelID);
                        armsBookUnit.Assin(res.secretBookList[i].id, res.secretBookList[i].heroID, res.secretBookList[i].lv,
                            res.secretBookList[i].starLv, res.secretBookList[i].position);

                        //将新建的秘籍添加到列表
                        data.AddArmsBook(armsBookUnit);
                    }

                    // A heroID of 0 means the book is not equipped. Otherwise it goes into the
                    // hero's slot at position - 1, so position 1 fills index 0 and position 3
                    // fills index 2.
                    if(res.secretBookList[i].heroID > 0)
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(res.secretBookList[i].heroID);
                        heroUnit.armsBookList[res.secretBookList[i].position - 1] = armsBookUnit;
                    }
                }
                // The red point is recomputed once, after the whole list has been applied.
                data.ArmsBookMainRedPoint();
            }
        }
    }

    //【17072】 服务器推送秘籍信息 
    public void PushAemsBookInfo(ServerMessage serMessage)
    {
        // Same merge and slot binding as ResArmsBookInfo. The difference is that
        // ARMSCOURT_REDPOINT is dispatched on every successful push that has a body, even when
        // secretBookList is null.
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Push17072 res = (Push17072)serMessage.msgBody;
            ArmsBookUnit armsBookUnit = null;

            if (res.secretBookList != null)
            {
                for (int i = 0; i < res.secretBookList.Length; i++)
                {
                    if (data.IsHaveArmsBook(res.secretBookList[i].id))
                    {
                        //更新秘籍
                        armsBookUnit = data.ReturnArmsBookUnit(res.secretBookList[i].id);
                        armsBookUnit.Assin(res.secretBookList[i].id, res.secretBookList[i].heroID, res.secretBookList[i].lv,
                            res.secretBookList[i].starLv, res.secretBookList[i].position);
                    }
                    else
                    {
                        //创建秘籍
                        armsBookUnit = new ArmsBookUnit(res.secretBookList[i].excelID);
                        armsBookUnit.Assin(res.secretBookList[i].id, res.secretBookList[i].heroID, res.secretBookList[i].lv,
                            res.secretBookList[i].starLv, res.secretBookList[i].position);

                        //将新建的秘籍添加到列表
                        data.AddArmsBook(armsBookUnit);
                    }
                    if (res.secretBookList[i].heroID > 0)
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(res.secretBookList[i].heroID);
                        heroUnit.armsBookList[res.secretBookList[i].position - 1] = armsBookUnit;
                    }
                }
                data.ArmsBookMainRedPoint();
            }
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_REDPOINT"));

        }
    }

    //【17073】req 请求服务器秘籍升级
    /// <summary>
    /// 请求武学升级
    /// </summary>
    /// <param name="id"></param>
    /// <param name="goToLv"></param>
    public void ReqArmsBookUpgrade(string id, uint goToLv)
    {
        // goToLv is the target level the book should reach, and it is sent as lv.
        Request17073 req = new Request17073();
        req.id    = id;
        req.lv = goToLv;
        JsClient.instance.Request("17073", req);

    }

    //【17073】res 响应服务器秘籍升级
    public void ResArmsBookUpgrade(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response17073 responseMsg = (Response17073)serMessage.msgBody;

            // The book must already be held locally, and it takes its new values from the response
            // through the Response17073 overload of Assin.
            ArmsBookUnit armsBookUnit = data.ReturnArmsBookUnit(responseMsg.id);
            armsBookUnit.Assin(responseMsg);
            ZEventCenter.DispatchEvent(new ZEvent("AMRSCOURT_UPDATATARIN"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_UPDATAMAIN"));
        }
    }



    //【17075】req 请求服务器秘籍进阶
    public void ReqArmsBookAdvance(string id, List<string> idList)
    {
        Request17075 req = new Request17075();
        req.id = id;
        // The list is copied into an array of the ids of the books to be consumed by the advance.
        req.coseID = idList.ToArray();
        JsClient.instance.Request("17075", req);

    }

    //【17075】res 响应服务器秘籍进阶
    public void ResArmsBookAdvance(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            // serMessage.self is the Request17075 this reply answers, and it supplies the ids of
            // the consumed books.
            Request17075 requestMsg = (Request17075)serMessage.self;
            Response17075 responseMsg = (Response17075)serMessage.msgBody;

            // The consumed books are removed first; then the advanced book is updated from the
            // response.
            for (int i = 0; i < requestMsg.coseID.Length; i++)
            {
                data.RemoveArmsBook(requestMsg.coseID[i]);
            }

            ArmsBookUnit armsBookUnit = data.ReturnArmsBookUnit(responseMsg.id);
            armsBookUnit.Assin(responseMsg);
            ZEventCenter.DispatchEvent(new ZEvent("AMRSCOURT_UPDATATARIN"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_UPDATAMAIN"));
        }
    }

    //【17077】req 请求服务器秘籍装备
    public void ReqArmsBookEquip(string id, uint heroId, uint positionId)
    {
        Request17077 req = new Request17077();
        req.id = id;
        req.heroID = heroId;
        req.position = positionId;
        JsClient.instance.Request("17077", req);

    }
    //【17077】res 响应服务器秘籍装备
    public void ResArmsBookEquip(ServerMessage serMessage)
    {
        // Only the result code is checked. The book id, hero and slot all come from the echoed
        // request, not from the response body.
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            Request17077 requestMsg = (Request17077)serMessage.self;
            Response17077 responseMsg = (Response17077)serMessage.msgBody;
            ArmsBookUnit armsBookUnit = data.ReturnArmsBookUnit(requestMsg.id);
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(requestMsg.heroID);
            armsBookUnit.Assin(requestMsg);
            // The book overwrites whatever was in slot position - 1 of that hero.
            heroUnit.armsBookList[requestMsg.position - 1] = armsBookUnit;
            data.ArmsBookMainRedPoint();
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_CLOSEEVERONE_TOWLV"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_UPDATAMAIN"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_REDPOINT"));

        }
    }



    //【17079】req 请求服务器秘籍卸下武功 
    public void ReqArmsBookUninstall(string id, uint heroId, uint isAll)
    {
        Request17079 req = new Request17079();

        // With isAll equal to 0, a single book is named by id. With any other value, id is left
        // unset and only the hero and the flag are sent.
        if(isAll == 0)
        {
            req.id = id;
        }

        req.heroID = heroId;
        req.isAll = isAll;
        JsClient.instance.Request("17079", req);

    }
    //【17079】res 响应服务器秘籍卸下武功
    public void ResArmsBookUninstall(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Request17079 requestMsg = (Request17079)serMessage.self;
            Response17079 responseMsg = (Response17079)serMessage.msgBody;

            // The removed ids come from the response, so the same loop handles both a single
            // unequip and an unequip-all.
            for (int i = 0; i < responseMsg.ids.Length; i++)
            {
                ArmsBookUnit armsBookUnit = data.ReturnArmsBookUnit(responseMsg.ids[i]);
                HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(requestMsg.heroID);

                // Assin with no arguments is the same call ResReplaceArmsBook makes on a book
                // leaving a slot.
                armsBookUnit.Assin();
                // The response gives ids, not positions, so every slot of the hero is scanned and
                // each slot holding a matching ID is cleared.
                for(int j = 0; j < heroUnit.armsBookList.Length; j++)
                {
                    if(heroUnit.armsBookList[j] != null && responseMsg.ids[i] == heroUnit.armsBookList[j].ID)
                    {
                        heroUnit.armsBookList[j] = null;
                    }
                }
            }
            data.ArmsBookMainRedPoint();
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_CLOSEEVERONE_TOWLV"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_UPDATAMAIN"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_REDPOINT"));
        }
    }


    //【17081】req 请求服务器秘籍重置
    public void ReqRebirthArmsBook(string id)
    {
        Request17081 req = new Request17081();
        req.id = id;
        JsClient.instance.Request("17081", req);

    }
    //【17081】res 响应服务器秘籍重置
    public void ResRebirthArmsBook(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response17081 res = (Response17081)serMessage.msgBody;
            ArmsBookUnit armsBookUnit = data.ReturnArmsBookUnit(res.id);
            armsBookUnit.Assin(res);
            // RewardList is shared with the breakdown handler, so it is cleared first and then
            // holds only this reset's returned items.
            ALDAREX.GameDataMgr.recoveryData.RewardList.Clear();

            for (int i = 0; i < res.itemList.Length; i++)
            {
                PropUnit prop = new PropUnit();
                prop.id = res.itemList[i].itemID;
                prop.num = res.itemList[i].itemNum;
                ALDAREX.GameDataMgr.recoveryData.RewardList.Add(prop);
            }

            // The reset result is announced as AMRSCOURT_RECOVERYRE, and the breakdown result uses
            // AMRSCOURT_RECOVERYDE.
            ZEventCenter.DispatchEvent(new ZEvent("AMRSCOURT_RECOVERYRE"));
        }
    }


    //【17083】req 请求服务器秘籍分解
    public void ReqBreakDowmArmsBook(List<string> idList)
    {
        // Every id in the list is sent in one request for breakdown.
        Request17083 req = new Request17083();
        req.id = idList.ToArray();

        JsClient.instance.Request("17083", req);

    }
    //【17083】res 响应服务器秘籍分解
    public void ResBreakDownAremsBook(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Request17083 req = (Request17083)serMessage.self;
            Response17083 res = (Response17083)serMessage.msgBody;

            for (int i = 0; i < res.id.Length; i++)
            {
                data.RemoveArmsBook(req.id[i]);
            }

            // The reward list is cleared and then refilled from the items in this response.
            ALDAREX.GameDataMgr.recoveryData.RewardList.Clear();

            //添加获得物
            for (int i = 0; i < res.itemList.Length; i++)
            {
                PropUnit prop = new PropUnit();
                prop.id = res.itemList[i].itemID;
                prop.num = res.itemList[i].itemNum;
                ALDAREX.GameDataMgr.recoveryData.RewardList.Add(prop);
            }

            ZEventCenter.DispatchEvent(new ZEvent("AMRSCOURT_RECOVERYDE"));

        }
    }

    //【17085】req 请求替换武功
    public void ReqReplaceArmsBook(string oldID, string curID)
    {
        Request17085 req = new Request17085();

        // oldID names the equipped book, and curID names the book that takes its slot.
        req.curID = curID;
        req.oldID = oldID;
        JsClient.instance.Request("17085", req);

    }

    //【17085】res 响应替换武功
    public void ResReplaceArmsBook(ServerMessage serMessage)
    {
        // Only the result code is checked; the swap is driven entirely by the two ids in the
        // echoed request.
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            Request17085 req = (Request17085)serMessage.self;
            Response17085 res = (Response17085)serMessage.msgBody;
            ArmsBookUnit oldBook = data.ReturnArmsBookUnit(req.oldID);
            ArmsBookUnit curBook = data.ReturnArmsBookUnit(req.curID);

            // Order matters here. curBook copies from oldBook, and the hero and slot index are
            // read from oldBook's EquipHeroId and PositionId. All of this happens before
            // oldBook.Assin() runs at the end.
            curBook.Assin(oldBook);
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(oldBook.EquipHeroId);

            heroUnit.armsBookList[oldBook.PositionId - 1] = curBook;
            oldBook.Assin();
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_CLOSEEVERONE_TOWLV"));
            ZEventCenter.DispatchEvent(new ZEvent("ARMSCOURT_UPDATAMAIN"));
        }
    }

}
