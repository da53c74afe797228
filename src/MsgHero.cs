/*
 * Keeps the client's hero data in step with the game server. Each public Req method fills a
 * numbered request object and sends it through JsClient, and Init registers a Res or Push handler
 * for each message code so replies have somewhere to go. Handlers cast the message body, and for
 * many replies the echoed request in serverMsg.self, to its typed class. They write the values
 * into HeroUnit objects from GameDataMgr.heroData or into a fresh OtherPlayer, then dispatch a
 * named ZEvent so views can refresh. A family of private Analysis overloads, one per response
 * shape, does the field-by-field copying. Init must run before any request is sent, and
 * isLoginOnline and curReqCityTime are the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using ZMG;

/// <summary>
/// Holds no hero data of its own: its fields are the singleton slot, the login flag and the
/// skill-learning throttle time. Everything it parses is written into ALDAREX.GameDataMgr stores,
/// and callers hear about changes only through CEvent.ZEventCenter events.
/// </summary>
public class MsgHero
{
    //----------------------------------单例----------------------------------//
    protected static MsgHero _instance;

    /// <summary>
    /// Creates the single MsgHero on first read and returns that same object on every later read.
    /// The class declares no constructor, so creating it registers nothing; Init must still be
    /// called once before replies can reach the handlers below.
    /// </summary>
    public static MsgHero Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgHero();
            }

            return _instance;
        }
    }

    //----------------------------------初始化----------------------------------//
    public void Init()
    {
        //请求武将上线
        JsClient.instance.AddEventListener("10329", ResHeroOnline);
        //英雄列表
        JsClient.instance.AddEventListener("10301", ResHeroList);
        //获得英雄信息
        JsClient.instance.AddEventListener("10303", ResHeroInfo);

        //添加或更新英雄数据
        JsClient.instance.AddEventListener("10302", PushHeroInfo);
        //添加或更新英雄数据 -- 多个
        JsClient.instance.AddEventListener("10314", PushHeroInfoList);
        //更新英雄信息（State or Power）
        JsClient.instance.AddEventListener("10306", PushHeroInfoUnit);
        //更新英雄属性点
        JsClient.instance.AddEventListener("10304", PushHeroAttribute);
        //更新英雄信息单元（State or Power）
        JsClient.instance.AddEventListener("10312", PushAllHeroInfoUnit);
        //更新英雄属性点 -- 多个
        JsClient.instance.AddEventListener("10310", PushHeroAllAttribute);

        //编队保存
        JsClient.instance.AddEventListener("10305", ResHeroSaveLineup);
        //进化升级
        JsClient.instance.AddEventListener("10315", ResHeroJinhuaShengji);
        //升星升级
        JsClient.instance.AddEventListener("10317", ResHeroJinhuaShengxing);
        //等级提升
        JsClient.instance.AddEventListener("10327", ResHeroShengji);
        //魂数据
        JsClient.instance.AddEventListener("10307", ResHeroWuhun);
        //武魂升级
        JsClient.instance.AddEventListener("10309", ResHeroWuhunShengji);
        //武魂一键升级
        JsClient.instance.AddEventListener("10339", ResHeroWuhunShengjiOneKey);

        //武将培养信息
        JsClient.instance.AddEventListener("10319", ResHeroPeiyang);
        //武将培养-道具
        JsClient.instance.AddEventListener("10321", ResHeroPeiyangProp);
        //武将培养-元宝***立即培养
        JsClient.instance.AddEventListener("10323", ResHeroPeiyangYuanbao);
        //武将培养保存
        JsClient.instance.AddEventListener("10325", ResHeroPeiyangSave);

        //查看其他玩家信息
        JsClient.instance.AddEventListener("10033", ResCheckPlayerInfo);

        //技能 -- 购买技能点数
        JsClient.instance.AddEventListener("10501", ResBuySkillPoint);
        //技能 -- --推送技能变化
        JsClient.instance.AddEventListener("10308", ResPushSkill);
        //研习技能
        JsClient.instance.AddEventListener("10503", ResLearnSkill);
        //一键研修
        JsClient.instance.AddEventListener("10505", ResLearnSkillAll);

        //技能时间
        JsClient.instance.AddEventListener("10035", ResSkillTime);

        //将灵合成
        JsClient.instance.AddEventListener("10331", ResComposeHero);
        //一键强化
        JsClient.instance.AddEventListener("10037", ResYijianStrength);
        //一键换装
        JsClient.instance.AddEventListener("00000", ResYijianHuanzhuang);
        //战魂升级
        JsClient.instance.AddEventListener("10471", ResZhanhunUpgrade);
        //推送战魂
        JsClient.instance.AddEventListener("10472", PushZhanhunInfo);
        //购买编队位置
        JsClient.instance.AddEventListener("10335", ResBuyHeroSlot);
        //英雄觉醒
        JsClient.instance.AddEventListener("10336", ResHeroAwaken);
        //查看其他玩家跨服信息
        JsClient.instance.AddEventListener("14111", ResOtherPlayerInfoCrossServer);
        
        //查看榜上玩家信息
        JsClient.instance.AddEventListener("10867", ResCrossRankRoleInfo);
        //查看玩家跨服信息
        JsClient.instance.AddEventListener("16617", ResCross5V5RoleInfo);
    }

    //----------------------------------请求武将上线----------------------------------//
    public void ReqHeroOnline(bool isLogin = true)
    {
        // The flag is stored before the request goes out because it is read later, when
        // ResHeroOnline handles the reply. ResHeroSaveLineup passes false, so a roster refresh
        // after saving a lineup skips the login-only follow-ups.
        isLoginOnline = isLogin;
        // The request carries no fields. It is sent through DoRequest, as ReqHeroList is, while
        // most other requests in this class go through Request.
        Request10329 req = new Request10329();
        JsClient.instance.DoRequest("10329", req);
    }

    /// <summary>
    /// Written by ReqHeroOnline and read by ResHeroOnline. Nothing clears it after use, so it keeps
    /// whatever value the last ReqHeroOnline call gave it.
    /// </summary>
    bool isLoginOnline = false;
    /// <summary>
    /// Handles the full hero roster reply. For every listed hero it takes the HeroUnit from
    /// heroData and overwrites info, skills, rune slots and attributes. It then refreshes the rune
    /// red hint, re-sorts the roster and raises EV_HERO_ONLINE.
    /// </summary>
    public void ResHeroOnline(ServerMessage serverMsg)
    {
        // The login follow-ups run before the body check, so they happen even when the reply has
        // no body. They are: resending error messages, requesting the recommended friend list and
        // card info, the SDK login report with the player's id, server id, level and name, and
        // starting MsgRequestMgr.
        if (isLoginOnline == true)
        {
            JsClient.instance.ResendErrorMsg();

            //请求好友信息
            MsgBuddy.Instance.ReqRecommendList();
            //获取图鉴信息
            ALDAREX.GameDataMgr.cardData.GetCardInfo();
            //SDK登录统计
            DRARIRO.PluginsSdkMgr.Game_Login(ALDAREX.GameDataMgr.playerData.ID.ToString(), Gender.UNKNOWN, "-1", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id.ToString(), (int)ALDAREX.GameDataMgr.playerData.Level, ALDAREX.GameDataMgr.playerData.Name);
            //请求消息当前特权情况
            ALDAREX.MsgRequestMgr.StartRequest();
        }

        // A reply without a body parses nothing and raises no EV_HERO_ONLINE, even if the login
        // follow-ups above have already run.
        if (!serverMsg.hasMsgbody)
            return;

        Response10329 jobj = (Response10329)serverMsg.msgBody;

        //解析英雄信息
        if (jobj.heroList != null)
        {
            Response10329.HeroInfo[] jarr = jobj.heroList;
            if (jarr != null)
            {
                // The steps for each hero build on one another. AnalysisHeroInfo first sets id,
                // state, level, equipment, hallows and loyalty souls. Skills, rune slots and
                // finally attributes are then layered onto the same HeroUnit.
                for (int i = 0; i < jarr.Length; i++)
                {
                    uint id = jarr[i].heroID;
                    HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
                    AnalysisHeroInfo(hero, jarr[i]);
                    // The conditional passes skillList through unchanged. A null list makes
                    // AnalysisHeroSkills return at once, leaving the hero's skills as they were.
                    AnalysisHeroSkills(hero, jarr[i].skillList != null ? jarr[i].skillList : null);
                    // A null runeInfo is not skipped: AnalysisHeroLisMingGe substitutes a new
                    // empty Rune, so all 21 rune slots are still overwritten with that object's
                    // values.
                    AnalysisHeroLisMingGe(hero, jarr[i].runeInfo);

                    Response10329.HeroInfo.AttInfo att = jarr[i].attInfo;
                    AnalysisHeroAttribute(hero, att);
                }
            }
        }

        // Both calls run once, after every hero has been parsed, so the hint and the sort order
        // see the whole updated roster. They also run when heroList is null.
        ALDAREX.GameDataMgr.mingGeData.RuneRedHint();
        ALDAREX.GameDataMgr.heroData.HeroSort();
        
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_ONLINE"));
    }

    //----------------------------------英雄列表----------------------------------//
    public bool ReqHeroList()
    {
        // Always returns true. The value only says the request was handed to DoRequest; it says
        // nothing about a reply.
        Request10301 req = new Request10301();
        JsClient.instance.DoRequest("10301", req);
        return true;
    }

    /// <summary>
    /// Applies the summary hero list. For each entry it copies state, level, star, awake, soul,
    /// evolve, training flags, power, soul total and the god-equip values straight onto the
    /// HeroUnit from heroData. It does not touch equipment, hallows, loyalty souls or skills.
    /// </summary>
    public void ResHeroList(ServerMessage serverMsg)
    {
        if (serverMsg.hasMsgbody)
        {
            Response10301 jobj = (Response10301)serverMsg.msgBody;
            Response10301.HeroInfo[] json = jobj.heroInfoList;
            if (json != null)
            {
                for (int i = 0; i < json.Length; i++)
                {
                    Response10301.HeroInfo jo = json[i];
                    uint id = jo.heroID;
                    HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
                    hero.state = (HERO_STATE)jo.state;
                    hero.lv = jo.lv;
                    hero.starLevel = jo.starLevel;
                    hero.heroAwakeLv = jo.awakeLv;
                    hero.soulLevel = jo.soulLevel;
                    hero.quatily = (HERO_EVOLVE_LEVEL)jo.evolveLevel;
                    hero.isCultivateMax = jo.isCultivateMax;
                    hero.cultivateTimes = jo.cultivateTimes;
                    hero.power = jo.power;
                    hero.soulTotal = jo.soulTotal;
                    //部分英雄才有
                    hero.godEquipAwakenLv = jo.heavenAwakenLv;
                    // These god-equip fields are copied for every entry. heavenAdvance is read
                    // without a null check, so each entry is expected to carry it.
                    hero.godEquipStrengthLv = jo.heavenStrengthenLv;
                    hero.godEquipStrengthenExp = jo.heavenStrengthenExp;
                    hero.godEquipStarLv = jo.heavenStars;
                    hero.godEquipAdvanceLv = jo.heavenAdvance.advanceLv;
                    hero.godEquipAdvanceExp = jo.heavenAdvance.advanceExp;
                    hero.godEquipNowAdvanceNum = jo.heavenAdvance.advanceTimes;

                    // zhanhunCanUpgrade is numeric: only the value 1 turns IsZhanhunUp on, and
                    // every other value, 0 or 2 alike, turns it off.
                    hero.IsZhanhunUp = jo.zhanhunCanUpgrade == 1;

                    // Called once the god-equip levels and advance fields have been written. The
                    // gem slots and advance costs below are applied only after this call.
                    hero.updateGodEquipInfo();
                    if (jo.heavenGem != null)
                    {
                        // HeroResetPosIDDic and the gem assignments run only when heavenGem is
                        // present. A null array therefore leaves the hero's earlier gem data
                        // untouched.
                        hero.HeroResetPosIDDic();
                        for (int u = 0; u < jo.heavenGem.Length; u++)
                        {
                            hero.AssinGodGemsData((int)jo.heavenGem[u].posID, (int)jo.heavenGem[u].gemID);
                        }
                    }
                    // Each advance cost goes to TotalMateria as an item id and count cast to int.
                    // For example, an entry with itemID 2001 and itemNum 3 becomes
                    // TotalMateria(2001, 3).
                    if (jo.heavenAdvance.advanceCost != null)
                    {
                        for(int u = 0;u < jo.heavenAdvance.advanceCost.Length; u++)
                        {
                            hero.TotalMateria((int)jo.heavenAdvance.advanceCost[u].itemID, (int)jo.heavenAdvance.advanceCost[u].itemNum);
                        }
                    }
                }
                // The sort runs once after the loop, and only when the list is non-null.
                // EV_HERO_LIST is raised in every case, including a reply without a body.
                ALDAREX.GameDataMgr.heroData.HeroSort();
            }
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_LIST"));
    }

    //----------------------------------查看其他玩家信息----------------------------------//
    public void ReqCheckPlayerInfo(uint roleID)
    {
        // roleID identifies the player to view. The reply is handled by ResCheckPlayerInfo, which
        // replaces playerData.currentOtherPlayer.
        Request10033 req = new Request10033();
        req.roleID = roleID;
        JsClient.instance.Request("10033", req);
    }

    /// <summary>
    /// Builds a fresh OtherPlayer from the reply and stores it as playerData.currentOtherPlayer,
    /// then raises GET_OTHEE_PLAYER_DATA. A non-zero code returns with no event. A zero code with a
    /// null body still raises the event, leaving currentOtherPlayer as it was.
    /// </summary>
    public void ResCheckPlayerInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        if (serverMsg.msgBody != null)
        {
            Response10033 jobj = (Response10033)serverMsg.msgBody;

            uint roleID = jobj.roleID;

            // A new OtherPlayer is created for every reply, so each view starts from a new object
            // rather than building on the previously viewed player.
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = new OtherPlayer();
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId = roleID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name = jobj.name;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.icon = jobj.icon;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.head = jobj.head;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.headFrame = jobj.headFrame;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.lv = jobj.lv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.exp = jobj.exp;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.vipLv = jobj.vipLv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.unionName = jobj.unionName;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.giftRightArrList = jobj.giftRightArr;
            OtherPlayer otherplayer = ALDAREX.GameDataMgr.arenaData.GetOtherPlayer(roleID);
            // power prefers an OtherPlayer that arenaData already holds for this roleID and falls
            // back to the reply's power. uPower always takes the reply's power. For example, an
            // arena entry of 50000 and a reply of 52000 give power 50000 and uPower 52000.
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power = otherplayer != null ? otherplayer.power : jobj.power;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.uPower = jobj.power;

            // fightingList is enumerated directly, so the reply is expected to contain it. Only
            // slots with a positive heroID go into fightingDic, keyed by that heroID.
            Response10033.Fighting[] arr = jobj.fightingList;
            foreach (var o in arr)
            {
                if (o.heroID > 0)
                {
                    int index = o.heroID;
                    Fighting fig = new Fighting();
                    fig.heroID = index;
                    fig.location = o.location;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingDic.Add(index, fig);
                }
            }

            //编队布阵
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr = new PlayerData.FightingPos[arr.Length];
            // Unlike fightingDic, fightingArr keeps every slot in reply order, empty ones
            // included. Its length always equals fightingList's length.
            for (int i = 0; i < arr.Length; i++)
            {
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i] = new PlayerData.FightingPos();
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].heroID = arr[i].heroID;
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].location = arr[i].location;
            }

            //将灵信息
            Response10033.HeroInfo[] heroJarr = jobj.heroList;
            // Each hero gets a new HeroUnit built from its id rather than one from heroData, so
            // these writes stay out of the local player's roster.
            foreach (var o in heroJarr)
            {
                uint ID = o.heroID;
                HeroUnit heroUnit = new HeroUnit(ID);
                // location is taken from the formation slot with the same heroID. If several slots
                // match, the last one wins; a hero in no slot keeps the HeroUnit's default
                // location.
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].heroID == ID)
                    {
                        heroUnit.location = arr[i].location;
                    }
                }
                // Info goes first; this overload also parses equipList. Skills and attributes
                // follow, and equipment and hallows are applied last.
                AnalysisHeroInfo(heroUnit, o);
                AnalysisHeroSkills(heroUnit, o.skillList != null ? o.skillList : null);

                Response10033.HeroInfo.AttInfo att = o.attInfo;
                AnalysisHeroAttribute(heroUnit, att);

                AnalysisHeroEquip(heroUnit, o.equipList);
                AnalysisHeroHallows(heroUnit, o.hallowsList);

                // heroInfoDic is keyed by the hero id, the same id used for the HeroUnit
                // constructor.
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Add(ID, heroUnit);
            }

            //势力科技
            if (jobj.unionST != null)
            {
                // heroproList in shiLiData is cleared only when unionST is present, so a reply
                // without it leaves the previous contents in place. Entries with lv 0 or below are
                // skipped, and each kept entry is built with 0 as its second constructor argument.
                ALDAREX.GameDataMgr.shiLiData.heroproList.Clear();
                for (int i = 0; i < jobj.unionST.Length; i++)
                {
                    if (jobj.unionST[i].lv <= 0)
                        continue;
                    ShiliScienceInfo shili = new ShiliScienceInfo(jobj.unionST[i].id, 0, jobj.unionST[i].lv);
                    ALDAREX.GameDataMgr.shiLiData.heroproList.Add(shili);
                }
            }

            //兵阵谋略
            ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
            // Both embattle collections are cleared on every parse that reaches here. They are
            // refilled only when embattle and both of its arrays are non-null; otherwise they stay
            // empty.
            ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
            if (jobj.embattle != null && jobj.embattle.embattle != null && jobj.embattle.isActivatedList != null)
            {
                for (int i = 0; i < jobj.embattle.embattle.Length; i++)
                {
                    // Nodes with lv 0 or below are dropped here, and trees whose isActivated is 0
                    // are dropped below. The stored lists therefore hold only levelled nodes and
                    // activated trees.
                    if (jobj.embattle.embattle[i].lv <= 0)
                        continue;
                    EmBattleCombatNodeData embattle = new EmBattleCombatNodeData(jobj.embattle.embattle[i].id, jobj.embattle.embattle[i].lv);
                    ALDAREX.GameDataMgr.embattleData.NodeData.Add(embattle);
                }

                for (int i = 0; i < jobj.embattle.isActivatedList.Length; i++)
                {
                    if (jobj.embattle.isActivatedList[i].isActivated == 0)
                        continue;
                    EmBattleCombatTreeData tree = new EmBattleCombatTreeData(jobj.embattle.isActivatedList[i].id, jobj.embattle.isActivatedList[i].isActivated);
                    ALDAREX.GameDataMgr.embattleData.TreeData.Add(tree);
                }
            }
        }

        // Raised whenever the code is zero, whether or not a body was present.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GET_OTHEE_PLAYER_DATA"));
    }

    //----------------------------------查看其他玩家跨服信息----------------------------------//
    public void ReqOtherPlayerInfoCrossServer(uint roleID)
    {
        // Same request shape as ReqCheckPlayerInfo, sent under the cross-server message code.
        Request14111 req = new Request14111();
        req.roleID = roleID;
        JsClient.instance.Request("14111", req);
    }

    /// <summary>
    /// Same parse as ResCheckPlayerInfo, applied to the cross-server reply type, with two
    /// differences. power is taken straight from the reply instead of preferring a cached arena
    /// OtherPlayer, so power and uPower are always equal here. giftRightArrList is not set.
    /// </summary>
    public void ResOtherPlayerInfoCrossServer(ServerMessage serMessage)
    {
        if (serMessage.code != 0)
            return;

        if (serMessage.msgBody != null)
        {
            Response14111 jobj = (Response14111)serMessage.msgBody;

            uint roleID = jobj.roleID;

            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = new OtherPlayer();
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId = roleID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name = jobj.name;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.icon = jobj.icon;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.head = jobj.head;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.headFrame = jobj.headFrame;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.lv = jobj.lv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.exp = jobj.exp;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.vipLv = jobj.vipLv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.unionName = jobj.unionName;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power = jobj.power;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.uPower = jobj.power;

            // As in the single-server view, only positive heroIDs enter fightingDic, while
            // fightingArr below keeps every slot.
            Response14111.Fighting[] arr = jobj.fightingList;
            foreach (var o in arr)
            {
                if (o.heroID > 0)
                {
                    int index = o.heroID;
                    Fighting fig = new Fighting();
                    fig.heroID = index;
                    fig.location = o.location;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingDic.Add(index, fig);
                }
            }

            //编队布阵
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr = new PlayerData.FightingPos[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i] = new PlayerData.FightingPos();
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].heroID = arr[i].heroID;
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].location = arr[i].location;
            }

            //将灵信息
            Response14111.HeroInfo[] heroJarr = jobj.heroList;
            // Heroes are new HeroUnit objects keyed into heroInfoDic. location comes from the last
            // formation slot that matches the hero's id.
            foreach (var o in heroJarr)
            {
                uint ID = o.heroID;
                HeroUnit heroUnit = new HeroUnit(ID);
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].heroID == ID)
                    {
                        heroUnit.location = arr[i].location;
                    }
                }
                AnalysisHeroInfo(heroUnit, o);
                AnalysisHeroSkills(heroUnit, o.skillList != null ? o.skillList : null);

                Response14111.HeroInfo.AttInfo att = o.attInfo;
                AnalysisHeroAttribute(heroUnit, att);

                AnalysisHeroEquip(heroUnit, o.equipList);
                AnalysisHeroHallows(heroUnit, o.hallowsList);

                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Add(ID, heroUnit);
            }

            //势力科技
            if (jobj.unionST != null)
            {
                // Clears and refills the same shiLiData and embattleData stores that the
                // single-server view uses, so whichever view parsed last decides their contents.
                ALDAREX.GameDataMgr.shiLiData.heroproList.Clear();
                for (int i = 0; i < jobj.unionST.Length; i++)
                {
                    if (jobj.unionST[i].lv <= 0)
                        continue;
                    ShiliScienceInfo shili = new ShiliScienceInfo(jobj.unionST[i].id, 0, jobj.unionST[i].lv);
                    ALDAREX.GameDataMgr.shiLiData.heroproList.Add(shili);
                }
            }

            //兵阵谋略
            ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
            ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
            if (jobj.embattle != null && jobj.embattle.embattle != null && jobj.embattle.isActivatedList != null)
            {
                for (int i = 0; i < jobj.embattle.embattle.Length; i++)
                {
                    if (jobj.embattle.embattle[i].lv <= 0)
                        continue;
                    EmBattleCombatNodeData embattle = new EmBattleCombatNodeData(jobj.embattle.embattle[i].id, jobj.embattle.embattle[i].lv);
                    ALDAREX.GameDataMgr.embattleData.NodeData.Add(embattle);
                }

                for (int i = 0; i < jobj.embattle.isActivatedList.Length; i++)
                {
                    if (jobj.embattle.isActivatedList[i].isActivated == 0)
                        continue;
                    EmBattleCombatTreeData tree = new EmBattleCombatTreeData(jobj.embattle.isActivatedList[i].id, jobj.embattle.isActivatedList[i].isActivated);
                    ALDAREX.GameDataMgr.embattleData.TreeData.Add(tree);
                }
            }
        }

        // Raises the same event name as ResCheckPlayerInfo, so a listener sees the same
        // notification whichever of the two replies filled currentOtherPlayer.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GET_OTHEE_PLAYER_DATA"));
    }

    //----------------------------------查看排行榜玩家信息----------------------------------//
    public void ReqCrossRankRoleInfo(uint roleID)
    {
        // roleID picks the ranked player to view; the reply is parsed by ResCrossRankRoleInfo.
        Request10867 req = new Request10867();
        req.roleID = roleID;
        JsClient.instance.Request("10867", req);
    }

    /// <summary>
    /// Parses a ranked player into currentOtherPlayer with the same steps as ResCheckPlayerInfo,
    /// including the arena power fallback. This happens only on code 0; on any other code nothing
    /// changes and no event is raised.
    /// </summary>
    public void ResCrossRankRoleInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // msgBody is cast and used without a null check, so a zero-code reply is expected to
            // carry a body.
            Response10867 resp = (Response10867)serverMsg.msgBody;

            uint roleID = resp.roleID;

            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = new OtherPlayer();
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId = roleID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name = resp.name;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.icon = resp.icon;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.head = resp.head;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.headFrame = resp.headFrame;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.lv = resp.lv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.exp = resp.exp;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.vipLv = resp.vipLv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.unionName = resp.unionName;
            // As in ResCheckPlayerInfo, an OtherPlayer already held by arenaData for this roleID
            // decides power, while uPower always reflects the reply.
            OtherPlayer otherplayer = ALDAREX.GameDataMgr.arenaData.GetOtherPlayer(roleID);
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power = otherplayer != null ? otherplayer.power : resp.power;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.uPower = resp.power;

            // fightingList is enumerated directly and must be present. Only positive heroIDs are
            // keyed into fightingDic.
            Response10867.Fighting[] arr = resp.fightingList;
            foreach (var o in arr)
            {
                if (o.heroID > 0)
                {
                    int index = o.heroID;
                    Fighting fig = new Fighting();
                    fig.heroID = index;
                    fig.location = o.location;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingDic.Add(index, fig);
                }
            }

            //编队布阵
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr = new PlayerData.FightingPos[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i] = new PlayerData.FightingPos();
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].heroID = arr[i].heroID;
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].location = arr[i].location;
            }

            //将灵信息
            Response10867.HeroInfo[] heroJarr = resp.heroList;
            // Each listed hero becomes a new HeroUnit, with its location taken from the last
            // matching formation slot, before the info, skill, attribute, equipment and hallows
            // parses run on it.
            foreach (var o in heroJarr)
            {
                uint ID = o.heroID;
                HeroUnit heroUnit = new HeroUnit(ID);
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].heroID == ID)
                    {
                        heroUnit.location = arr[i].location;
                    }
                }
                AnalysisHeroInfo(heroUnit, o);
                AnalysisHeroSkills(heroUnit, o.skillList != null ? o.skillList : null);

                Response10867.HeroInfo.AttInfo att = o.attInfo;
                AnalysisHeroAttribute(heroUnit, att);

                AnalysisHeroEquip(heroUnit, o.equipList);
                AnalysisHeroHallows(heroUnit, o.hallowsList);

                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Add(ID, heroUnit);
            }
            
            //势力科技
            if (resp.unionST != null)
            {
                // Overwrites the shared union tech list only when unionST is present, dropping
                // entries at level 0 or below.
                ALDAREX.GameDataMgr.shiLiData.heroproList.Clear();
                for (int i = 0; i < resp.unionST.Length; i++)
                {
                    if (resp.unionST[i].lv <= 0)
                        continue;
                    ShiliScienceInfo shili = new ShiliScienceInfo(resp.unionST[i].id, 0, resp.unionST[i].lv);
                    ALDAREX.GameDataMgr.shiLiData.heroproList.Add(shili);
                }
            }

            //兵阵谋略
            ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
            // The embattle stores are cleared first, then refilled only with levelled nodes and
            // activated trees.
            ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
            if (resp.embattle != null && resp.embattle.embattle != null && resp.embattle.isActivatedList != null)
            {
                for (int i = 0; i < resp.embattle.embattle.Length; i++)
                {
                    if (resp.embattle.embattle[i].lv <= 0)
                        continue;
                    EmBattleCombatNodeData embattle = new EmBattleCombatNodeData(resp.embattle.embattle[i].id, resp.embattle.embattle[i].lv);
                    ALDAREX.GameDataMgr.embattleData.NodeData.Add(embattle);
                }

                for (int i = 0; i < resp.embattle.isActivatedList.Length; i++)
                {
                    if (resp.embattle.isActivatedList[i].isActivated == 0)
                        continue;
                    EmBattleCombatTreeData tree = new EmBattleCombatTreeData(resp.embattle.isActivatedList[i].id, resp.embattle.isActivatedList[i].isActivated);
                    ALDAREX.GameDataMgr.embattleData.TreeData.Add(tree);
                }
            }

            // The event carries the reply's roleID, so a listener can compare it with the player
            // it asked about.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSRANK_ROLEINFO", resp.roleID));
        }
    }

     //----------------------------------查看玩家跨服信息----------------------------------//
    public void ReqCross5V5RoleInfo(uint teamID,uint rankType, uint targetTeamID, uint targetRoleID, string targetCch, uint targetServerID)
    {
        // Every argument is copied into the request unchanged, including targetCch as a string and
        // targetServerID, so the reply can identify a player on another server.
        Request16617 req = new Request16617();
        req.teamID = teamID;
        req.rankType = rankType;
        req.targetTeamID = targetTeamID;
        req.targetRoleID = targetRoleID;
        req.targetCch = targetCch;
        req.targetServerID = targetServerID;
        JsClient.instance.Request("16617", req);
    }
    /// <summary>
    /// Fills currentOtherPlayer from singleData and then opens the team view through
    /// FaceCenter.OpenTeamFace instead of raising an event. icon, exp, power, uPower, skills and
    /// union tech are not set from this reply.
    /// </summary>
    public void ResCross5V5RoleInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16617 resp = (Response16617)serverMsg.msgBody;
            Response16617.Single single = resp.singleData;
            

            // singleData is dereferenced directly, so a zero-code reply is expected to contain it.
            uint roleID = resp.singleData.roleID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = new OtherPlayer();
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId = roleID;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name = single.roleName;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.head = single.head;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.headFrame = single.headFrame;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.lv = single.lv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.vipLv = single.vipLv;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.unionName = single.unionName;
            OtherPlayer otherplayer = ALDAREX.GameDataMgr.arenaData.GetOtherPlayer(roleID);
            

            // heroMap serves as both the formation list and the hero list: every entry becomes a
            // formation slot and a HeroUnit.
            Response16617.Single.Hero[] arr = single.heroMap;
            foreach (var o in arr)
            {
                if (o.heroID > 0)
                {
                    // heroID here is unsigned and is cast to int for the fightingDic key and the
                    // Fighting record; for example, 1203u becomes 1203.
                    int index = (int)o.heroID;
                    Fighting fig = new Fighting();
                    fig.heroID = index;
                    fig.location = o.location;
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingDic.Add(index, fig);
                }
            }

            //编队布阵
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr = new PlayerData.FightingPos[arr.Length];
            for (int i = 0; i < arr.Length; i++)
            {
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i] = new PlayerData.FightingPos();
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].heroID = (int)arr[i].heroID;
                // The formation array reads each entry's position field, while fightingDic above
                // and HeroUnit.location below read its location field.
                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.fightingArr[i].location = arr[i].position;
            }

            //将灵信息
            Response16617.Single.Hero[] heroJarr = single.heroMap;
            foreach (var o in heroJarr)
            {
                uint ID = o.heroID;
                HeroUnit heroUnit = new HeroUnit(ID);
                // arr and heroJarr are the same array, so each hero matches at least its own
                // entry, and location is always set from the last matching one.
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].heroID == ID)
                    {
                        heroUnit.location = arr[i].location;
                    }
                }
                // No skill parse is done for this reply. Info, attributes, equipment and hallows
                // are parsed in that order.
                AnalysisHeroInfo(heroUnit, o);

                Response16617.Single.Hero.AttInfo att = o.attInfo;
                AnalysisHeroAttribute(heroUnit, att);

                AnalysisHeroEquip(heroUnit, o.equipList);
                AnalysisHeroHallows(heroUnit, o.hallowsList);

                ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.Add(ID, heroUnit);
            }

            //兵阵谋略
            ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
            // The embattle stores are cleared but not refilled from this reply, so the opened view
            // finds empty node and tree lists.
            ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
            // Opens the view for roleID with true as the second argument, only after all data
            // above is in place. It is reached only on code 0.
            ALDAREX.FaceCenter.OpenTeamFace(roleID, true);
        }
    }
    //----------------------------------单个武将信息----------------------------------//
    public void ReqHeroInfo(uint id)
    {
        // The reply is handled by ResHeroInfo, which fetches this id from heroData and fills it in
        // full.
        Request10303 req = new Request10303();
        req.heroID = id;
        JsClient.instance.Request("10303", req);
    }

    /// <summary>
    /// Refreshes one hero in full from the reply, then raises EV_HERO_REQ_INFO with the HeroUnit. A
    /// non-zero code returns with no event. A zero code with a null body raises the event with a
    /// null hero, so listeners must allow for that.
    /// </summary>
    public void ResHeroInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        Response10303 jobj = (Response10303)serverMsg.msgBody;

        HeroUnit heroObj = null;
        if (jobj != null)
        {
            uint heroID = jobj.heroID;
            heroObj = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            // The overload for this reply is the fullest one: besides the common fields it sets
            // drum, gem, zhanhun and advance-cost data.
            AnalysisHeroInfo(heroObj, jobj);
            AnalysisHeroSkills(heroObj, jobj.skillList != null ? jobj.skillList : null);
            // Like the roster version, AnalysisHeroMingGe writes all 21 rune slots even when
            // runeInfo is null, using an empty Rune in its place.
            AnalysisHeroMingGe(heroObj, jobj.runeInfo);
            heroObj.godEquipAwakenLv = jobj.heavenAwakenLv;
            heroObj.godEquipStrengthLv = jobj.heavenStrengthenLv;
            heroObj.godEquipStrengthenExp = jobj.heavenStrengthenExp;
            // updateGodEquipInfo is called after the three god-equip fields just above are
            // written.
            heroObj.updateGodEquipInfo();

            Response10303.AttInfo att = jobj.attInfo;
            AnalysisHeroAttribute(heroObj, att);
            // Set only after a successful parse, so the flag records that this hero's detailed
            // reply has been applied at least once.
            heroObj.IsRequestInfoed = true;
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_REQ_INFO", heroObj));
    }

    //----------------------------------添加或更新英雄数据----------------------------------//
    public void PushHeroInfo(ServerMessage serverMsg)
    {
        // Server push with no code or body check: the body is cast and used directly. The hero is
        // fetched from heroData by id, overwritten, the roster re-sorted, and EV_HERO_INFO raised
        // with the hero and true.
        Push10302 jobj = (Push10302)serverMsg.msgBody;

        uint heroID = jobj.heroID;
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        AnalysisHeroInfo(hero, jobj);
        ALDAREX.GameDataMgr.heroData.HeroSort();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_INFO", hero, true));
    }

    //----------------------------------添加或更新英雄数据----------------------------------//
    public void PushHeroInfoList(ServerMessage serverMsg)
    {
        // Applies several hero updates in one push. EV_HERO_INFO is raised only for the hero whose
        // id equals CurSeleteHeroId, so changes to other heroes reach the UI only through the data
        // and the sort. A null or empty list does nothing, not even a sort.
        Push10314 jobj = (Push10314)serverMsg.msgBody;

        if (jobj.heroInfoList != null && jobj.heroInfoList.Length > 0)
        {
            for (int i = 0; i < jobj.heroInfoList.Length; i++)
            {
                uint heroID = jobj.heroInfoList[i].heroID;
                HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
                AnalysisHeroInfo(hero, jobj.heroInfoList[i]);

                if (heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId)
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_INFO", hero, true));
                }
            }

            // One sort after all entries are applied, rather than one per hero.
            ALDAREX.GameDataMgr.heroData.HeroSort();
        }
    }

    //----------------------------------推送英雄信息变化----------------------------------//
    public void PushHeroInfoUnit(ServerMessage serverMsg)
    {
        // Applies a single key/value change to one hero. "state" changes its state, "power"
        // replaces its power, and any other key changes nothing. A re-sort and EV_HERO_INFO with
        // "10303" and the key follow in every case.
        Push10306 jobj = (Push10306)serverMsg.msgBody;

        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(jobj.heroID);

        switch (jobj.key)
        {
            case "state":
                // A hero whose current state is HS_SECONDARY and that receives a value of 3 or
                // less is removed through DeleteHero. Every other case writes the value straight
                // into state. The local hero reference stays in scope, so the check below still
                // runs on it.
                if (hero.state == HERO_STATE.HS_SECONDARY && jobj.value <= 3)
                {
                    ALDAREX.GameDataMgr.heroData.DeleteHero(hero.id);
                }
                else
                {
                    hero.state = (HERO_STATE)jobj.value;
                }

                // If the state now compares at or above HS_PRIMARY in enum order, a value below 2
                // becomes HS_CALL and any other value is stored unchanged. For example, value 0
                // gives HS_CALL and value 4 gives (HERO_STATE)4.
                if (hero.state >= HERO_STATE.HS_PRIMARY)
                {
                    hero.state = (jobj.value < 2 ? HERO_STATE.HS_CALL :  (HERO_STATE)jobj.value);
                }
                break;
            case "power":
                // power is replaced outright; the sort below then places the hero by its new power
                // and other fields.
                hero.power = jobj.value;
                break;
        }

        ALDAREX.GameDataMgr.heroData.HeroSort();
        // The event carries the string "10303" and the key, not the hero. A listener learns which
        // kind of change happened but must look up the hero itself.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_INFO", "10303", jobj.key));
    }

    //----------------------------------推送英雄信息变化单元----------------------------------//
    public void PushAllHeroInfoUnit(ServerMessage serverMsg)
    {
        // Batch form of PushHeroInfoUnit: the same removal rule for HS_SECONDARY heroes and the
        // same power replacement, but EV_HERO_INFO only for the selected hero and a single sort at
        // the end. heroInfoList is read without a null check.
        Push10312 jobj = (Push10312)serverMsg.msgBody;

        for (int i = 0; i < jobj.heroInfoList.Length; i++)
        {
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(jobj.heroInfoList[i].heroID);
            switch (jobj.heroInfoList[i].key)
            {
                case "state":
                    //二线将灵免费装备-第一阶段
                    if (hero.state == HERO_STATE.HS_SECONDARY && jobj.heroInfoList[i].value <= 3)
                    {
                        ALDAREX.GameDataMgr.heroData.DeleteHero(hero.id);
                    }
                    else
                    {
                        hero.state = (HERO_STATE)jobj.heroInfoList[i].value;
                    }

                    // Unlike the single push, this branch stores the raw value with no HS_CALL
                    // mapping. A value of 1, for example, stays (HERO_STATE)1 here.
                    if (hero.state >= HERO_STATE.HS_PRIMARY)
                    {
                        hero.state = (HERO_STATE)jobj.heroInfoList[i].value;
                    }
                    break;
                case "power":
                    hero.power = jobj.heroInfoList[i].value;
                    break;
            }
            // Only the currently selected hero triggers the event; the others are updated
            // silently.
            if (jobj.heroInfoList[i].heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_INFO", "10303", jobj.heroInfoList[i].key));
            }
        }

        ALDAREX.GameDataMgr.heroData.HeroSort();
    }

    //----------------------------------推送英雄属性点变化----------------------------------//
    public void PushHeroAttribute(ServerMessage serverMsg)
    {
        // Replaces one hero's combat attributes from the push and raises EV_HERO_ATTRIBUTE with
        // that hero. No re-sort follows.
        Push10304 jobj = (Push10304)serverMsg.msgBody;

        uint heroID = jobj.heroID;
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        Push10304.AttInfo att = jobj.attInfo;
        AnalysisHeroAttribute(hero, att);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_ATTRIBUTE", hero));
    }

    //----------------------------------推送英雄属性点变化 -- 多个----------------------------------//
    public void PushHeroAllAttribute(ServerMessage serverMsg)
    {
        // Batch attribute push: every listed hero is updated, EV_HERO_ATTRIBUTE is raised only for
        // the selected one, and no sort follows. heroInfoList is read without a null check.
        Push10310 jobj = (Push10310)serverMsg.msgBody;

        for (int i = 0; i < jobj.heroInfoList.Length; i++)
        {
            uint heroID = jobj.heroInfoList[i].heroID;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            Push10310.HeroInfoList.AttInfo att = jobj.heroInfoList[i].attInfo;
            AnalysisHeroAttribute(hero, att);
            if (jobj.heroInfoList[i].heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_ATTRIBUTE", hero));
            }
        }
    }

    //----------------------------------编队保存----------------------------------//
    public void ReqHeroSaveLineup(PlayerData.FightingPos[] fighting)
    {
        // Copies each formation slot into the request in the caller's order. heroID is cast from
        // int to uint, so an empty slot should be sent as 0; in an unchecked context −1 would
        // become 4294967295.
        Request10305 req = new Request10305();
        req.fightingList = new Request10305.Fighting[fighting.Length];
        for (int i = 0; i < fighting.Length; i++)
        {
            Request10305.Fighting fight = new Request10305.Fighting();
            fight.location = fighting[i].location;
            fight.heroID = (uint)fighting[i].heroID;
            req.fightingList[i] = fight;
        }
        JsClient.instance.Request("10305", req);
    }

    /// <summary>
    /// Writes the saved slots back into playerData.Fighting, calls ReqHeroOnline(false) to reload
    /// the roster without repeating the login follow-ups, and raises EV_HERO_SAVE_FIGHTING. A
    /// missing body or a null fightingList returns before any of this.
    /// </summary>
    public void ResHeroSaveLineup(ServerMessage serverMsg)
    {
        if (!serverMsg.hasMsgbody)
            return;

        Response10305 jobj = (Response10305)serverMsg.msgBody;

        if (jobj.fightingList == null)
            return;

        // Reply slot i goes to Fighting[i], so Fighting needs at least as many entries as the
        // reply. Entries past the reply's length keep their old values.
        for (int i = 0; i < jobj.fightingList.Length; i++)
        {
            ALDAREX.GameDataMgr.playerData.Fighting[i].location = jobj.fightingList[i].location;
            ALDAREX.GameDataMgr.playerData.Fighting[i].heroID = jobj.fightingList[i].heroID;
        }
        // Passing false clears isLoginOnline, so when the roster reply arrives ResHeroOnline skips
        // the resend, friend list, card info, SDK report and MsgRequestMgr start.
        ReqHeroOnline(false);

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_SAVE_FIGHTING"));
    }

    //----------------------------------进化升级----------------------------------//
    public void ReqHeroJinhuaShengji(uint id)
    {
        // The reply handler reads heroID back from this request object through serverMsg.self, so
        // the id does not need to be in the reply.
        Request10315 req = new Request10315();
        req.heroID = id;
        JsClient.instance.Request("10315", req);
    }

    /// <summary>
    /// The hero id comes from the echoed request, not from the reply. On success the evolve level
    /// and four base stats are written into curHeroAtt as ints. The event carries true on success
    /// and false on any non-zero code.
    /// </summary>
    public void ResHeroJinhuaShengji(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10315 serverMsg_self = (Request10315)serverMsg.self;
            Response10315 jobj = (Response10315)serverMsg.msgBody;

            uint heroID = serverMsg_self.heroID;

            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            // Values from the reply are cast to int; quatily here is curHeroAtt's int field, not
            // the HeroUnit's HERO_EVOLVE_LEVEL field set by the Analysis overloads.
            hero.curHeroAtt.quatily = (int)jobj.evolveLevel;
            hero.curHeroAtt.hp = (int)jobj.hp;
            hero.curHeroAtt.mag_def = (int)jobj.mag_def;
            hero.curHeroAtt.phy_def = (int)jobj.phy_def;
            hero.curHeroAtt.attack = (int)jobj.attack;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_JINHUA_SHENGJI", true));
        }
        else
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_JINHUA_SHENGJI", false));
        }
    }

    //----------------------------------升星升级----------------------------------//
    public void ReqHeroJinhuaShengxing(uint id)
    {
        Request10317 req = new Request10317();
        req.heroID = id;
        JsClient.instance.Request("10317", req);
    }

    /// <summary>
    /// Only starLevel is updated, and only on success. The event is raised either way with the
    /// success flag.
    /// </summary>
    public void ResHeroJinhuaShengxing(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10317 serverMsg_self = (Request10317)serverMsg.self;
            Response10317 jobj = (Response10317)serverMsg.msgBody;

            uint heroID = serverMsg_self.heroID;

            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            hero.starLevel = jobj.starLevel;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_JINHUA_SHENGXING", serverMsg.code == 0));
    }

    //----------------------------------等级提升----------------------------------//
    public void ReqHeroShengji(uint heroID, uint aimLv)
    {
        // aimLv is sent as upLv, the target level for the hero.
        Request10327 req = new Request10327();
        req.heroID = heroID;
        req.upLv = aimLv;
        JsClient.instance.Request("10327", req);
    }

    /// <summary>
    /// Changes no local data. The event fires only for code 0 with a body, so a failed or empty
    /// reply raises nothing.
    /// </summary>
    public void ResHeroShengji(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_SHENGJI"));
            }
        }
    }

    //----------------------------------武魂----------------------------------//
    public void ReqHeroWuhun(uint id)
    {
        Request10307 req = new Request10307();
        req.heroID = id;
        JsClient.instance.Request("10307", req);
    }

    /// <summary>
    /// Reads the hero id from the echoed request and stores soul level and value. Only the body
    /// check gates the update; the code is not inspected. EV_HERO_WUHUN is raised either way.
    /// </summary>
    public void ResHeroWuhun(ServerMessage serverMsg)
    {
        if (serverMsg.hasMsgbody)
        {
            Request10307 serverMsg_self = (Request10307)serverMsg.self;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(serverMsg_self.heroID);
            Response10307 jobj = (Response10307)serverMsg.msgBody;
            hero.soulLevel = jobj.level;
            hero.soulValue = jobj.value;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_WUHUN"));
    }

    //----------------------------------武魂升级----------------------------------//
    public void ReqHeroWuhunShengji(uint id)
    {
        Request10309 req = new Request10309();
        req.heroID = id;
        JsClient.instance.Request("10309", req);
    }

    public void ResHeroWuhunShengji(ServerMessage serverMsg)
    {
        // Starts at 0 so that a failed or bodiless reply still raises the event, carrying 0 as the
        // added amount.
        uint addValue = 0;
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10309 serverMsg_self = (Request10309)serverMsg.self;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(serverMsg_self.heroID);
            Response10309 jobj = (Response10309)serverMsg.msgBody;
            hero.soulLevel = jobj.level;
            hero.soulValue = (uint)jobj.value;
            addValue = (uint)jobj.addValue;
            // Both this and the one-key handler raise EV_HERO_WUHUN_SHENGJI with the success flag
            // and addValue. costWuhun is where they differ: 0 here, realCostNum from the one-key
            // reply.
            hero.costWuhun = 0;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_WUHUN_SHENGJI", serverMsg.code == 0, addValue));
    }

    //----------------------------------武魂一键升级----------------------------------//
    public void ReqHeroWuhunShengjiOneKey(uint id)
    {
        // Same shape as ReqHeroWuhunShengji; the reply also carries the real cost, which the
        // handler stores in costWuhun.
        Request10339 req = new Request10339();
        req.heroID = id;
        JsClient.instance.Request("10339", req);
    }

    public void ResHeroWuhunShengjiOneKey(ServerMessage serverMsg)
    {
        uint addValue = 0;
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Request10339 serverMsg_self = (Request10339)serverMsg.self;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(serverMsg_self.heroID);
            Response10339 jobj = (Response10339)serverMsg.msgBody;
            hero.soulLevel = jobj.level;
            hero.soulValue = (uint)jobj.value;
            addValue = (uint)jobj.addValue;
            // realCostNum from the reply becomes costWuhun. For example, a one-key upgrade that
            // consumed 120 items leaves costWuhun at 120 until the next single upgrade resets it
            // to 0.
            hero.costWuhun = jobj.realCostNum;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_WUHUN_SHENGJI", serverMsg.code == 0, addValue));
    }

    //----------------------------------武将培养信息----------------------------------//
    public void ReqHeroPeiyang(uint id)
    {
        Request10319 req = new Request10319();
        req.heroID = id;
        JsClient.instance.Request("10319", req);
    }

    /// <summary>
    /// Loads the hero's saved training bonuses and sets isPeiyangInit. Like ResHeroWuhun it tests
    /// only hasMsgbody, and it raises EV_HERO_PEIYANG either way.
    /// </summary>
    public void ResHeroPeiyang(ServerMessage serverMsg)
    {
        if (serverMsg.hasMsgbody)
        {
            Request10319 serverMsg_self = (Request10319)serverMsg.self;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(serverMsg_self.heroID);
            Response10319 jobj = (Response10319)serverMsg.msgBody;
            hero.py_attack = jobj.attack;
            hero.py_phy_def = jobj.phy_def;
            hero.py_mag_def = jobj.mag_def;
            hero.py_hp = jobj.hp;
            hero.isPeiyangInit = true;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_PEIYANG"));
    }

    //武将培养-道具
    public void ReqHeroPeiyangProp(uint id, uint count)
    {
        // count is sent as times; the reply handler adds this same number to cultivateTimes.
        Request10321 req = new Request10321();
        req.heroID = id;
        req.times = count;
        JsClient.instance.Request("10321", req);
    }

    /// <summary>
    /// On success the reply's addAtts go to AddHeroTrainAttList, and cultivateTimes grows by the
    /// times asked for in the request. For example, 10 previous times plus a request of 5 gives 15.
    /// Failure raises no event.
    /// </summary>
    public void ResHeroPeiyangProp(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10321 serverMsg_self = (Request10321)serverMsg.self;
            Response10321 jobj = (Response10321)serverMsg.msgBody;

            uint heroID = serverMsg_self.heroID;

            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            hero.AddHeroTrainAttList(jobj.addAtts);
            hero.cultivateTimes += serverMsg_self.times;
       
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_PEIYANG_PROP"));
        }
    }

    //武将培养-立即培养  --消耗元宝
    public void ReqHeroPeiyangYuanbao(uint id, uint count)
    {
        // Same request shape as the item version, sent under a different code and handled by
        // ResHeroPeiyangYuanbao.
        Request10323 req = new Request10323();
        req.heroID = id;
        req.times = count;
        JsClient.instance.Request("10323", req);
    }

    /// <summary>
    /// Same steps as ResHeroPeiyangProp, with a different event name so listeners can tell which
    /// kind of training finished. Failure raises no event.
    /// </summary>
    public void ResHeroPeiyangYuanbao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10323 serverMsg_self = (Request10323)serverMsg.self;
            Response10323 jobj = (Response10323)serverMsg.msgBody;

            uint heroID = serverMsg_self.heroID;

            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            hero.AddHeroTrainAttList(jobj.addAtts);
            hero.cultivateTimes += serverMsg_self.times;
        
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_PEIYANG_YUANBAO"));
        }
    }

    //武将培养保存
    public void ReqHeroPeiyangSave(uint id, uint[] indexArr)
    {
        // Each uint index is boxed into the object array in the same order, so indexArr [2, 0] is
        // sent as saveArr [2, 0].
        Request10325 req = new Request10325();
        req.heroID = id;
        req.saveArr = new object[indexArr.Length];
        for (int i = 0; i < indexArr.Length; i++)
        {
            req.saveArr[i] = indexArr[i];
        }
        JsClient.instance.Request("10325", req);
    }

    /// <summary>
    /// On success the saved training values replace py_*, pending additions are cleared through
    /// ClearTrainAddAttribute, and isCultivateMax is rechecked against level-based caps. The event
    /// carries the success flag whether or not the save succeeded.
    /// </summary>
    public void ResHeroPeiyangSave(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request10325 serverMsg_self = (Request10325)serverMsg.self;
            Response10325 jobj = (Response10325)serverMsg.msgBody;

            uint heroID = serverMsg_self.heroID;
            
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            hero.py_attack = jobj.attack;
            hero.py_phy_def = jobj.phy_def;
            hero.py_mag_def = jobj.mag_def;
            hero.py_hp = jobj.hp;
            hero.ClearTrainAddAttribute();

            // The variable names pair the training config ids with stats: 1 attack, 2 physical
            // defence, 3 magic defence, 4 hp. GetPeiyangLimit below is called with the same ids.
            JSCHeroTrainCfg attack = CfgMgr.Instance.GetHeroTrainCfg(1);
            JSCHeroTrainCfg hp = CfgMgr.Instance.GetHeroTrainCfg(4);
            JSCHeroTrainCfg phydef = CfgMgr.Instance.GetHeroTrainCfg(2);
            JSCHeroTrainCfg magdef = CfgMgr.Instance.GetHeroTrainCfg(3);

            // Each cap comes from Formula.ComputHeroTrainUpperlimit, using the stat's config
            // limit, the player's current level and the hero's own limit for that stat.
            int attUpperlimit = Formula.ComputHeroTrainUpperlimit(
                attack.limit, ALDAREX.GameDataMgr.playerData.Level, hero.GetPeiyangLimit(1));
            int hpUpperlimit = Formula.ComputHeroTrainUpperlimit(
                hp.limit, ALDAREX.GameDataMgr.playerData.Level, hero.GetPeiyangLimit(4));
            int phydefUpperlimit = Formula.ComputHeroTrainUpperlimit(
                phydef.limit, ALDAREX.GameDataMgr.playerData.Level, hero.GetPeiyangLimit(2));
            int magdefUpperlimit = Formula.ComputHeroTrainUpperlimit(
                magdef.limit, ALDAREX.GameDataMgr.playerData.Level, hero.GetPeiyangLimit(3));

            // All four stats must reach their caps for isCultivateMax to become 1. If any falls
            // short the flag is left as it was rather than set to 0; for example, attack and hp at
            // cap with phy_def one point short leaves it unchanged.
            if (hero.py_attack >= attUpperlimit && hero.py_phy_def >= phydefUpperlimit && hero.py_mag_def >= magdefUpperlimit && hero.py_hp >= hpUpperlimit)
            {
                hero.isCultivateMax = 1;
            }
            // Set on every successful save, so later views can treat the py_* values as loaded
            // without a separate ResHeroPeiyang reply.
            hero.isPeiyangInit = true;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_PEIYANG_SAVE", serverMsg.code == 0));
    }

    //-------------------------------------------------技能---------------------------------------------------//
    //----------------------------------技能 -- 购买技能点数----------------------------------//
    public void ReqBuySkillPoint()
    {
        // The request object carries no fields and is sent under code 10501.
        Request10329 req = new Request10329();
        JsClient.instance.Request("10501", req);
    }

    /// <summary>
    /// No local data changes here; on success only EV_HERO_BUY_SKILLPOINT is raised, and a failure
    /// raises nothing.
    /// </summary>
    public void ResBuySkillPoint(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_BUY_SKILLPOINT"));
    }

    //----------------------------------研修技能----------------------------------//
    double curReqCityTime = 0;
    /// <summary>
    /// Throttled through curReqCityTime. A call less than 0.2 serverTime units after the last sent
    /// one is dropped silently, and only sent calls move the timestamp. For example, sent at
    /// 100.00, a call at 100.15 is dropped and a call at 100.21 is sent and becomes the new base.
    /// </summary>
    public void ReqLearnSkill(uint heroId, uint skillId)
    {
        if (TimeMgr.serverTime - curReqCityTime < 0.2f)
            return;
        curReqCityTime = TimeMgr.serverTime;
        Request10503 req = new Request10503();
        req.heroID = heroId;
        req.skillID = skillId;
        JsClient.instance.Request("10503", req);
    }

    /// <summary>
    /// Uses the echoed request for the hero id, then sets the level of every skill in skillList
    /// whose id matches the reply's skillID. The event carries "10503", the request's heroID and
    /// its skillID.
    /// </summary>
    public void ResLearnSkill(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        Request10503 serverMsg_self = (Request10503)serverMsg.self;
        Response10503 jobj = (Response10503)serverMsg.msgBody;

        uint heroID = serverMsg_self.heroID;

        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        // Every matching entry is updated, not just the first; a skillID with no match leaves the
        // list unchanged but still raises the event.
        for (int i = 0; i < hero.skillList.Count; i++)
        {
            if (hero.skillList[i].id == jobj.skillID)
            {
                hero.skillList[i].level = jobj.level;
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_LEARN_SKILL", "10503", serverMsg_self.heroID, serverMsg_self.skillID));
    }

    //----------------------------------研修技能 -- 一键----------------------------------//
    public void ReqLearnSkillAll(uint heroId, uint skillId)
    {
        // Unlike ReqLearnSkill, this path has no time throttle; each call is sent.
        Request10505 req = new Request10505();
        req.heroID = heroId;
        req.skillID = skillId;
        JsClient.instance.Request("10505", req);
    }

    /// <summary>
    /// Same update as ResLearnSkill. The event is tagged "10505" instead of "10503", so a shared
    /// listener can tell the one-key result from a single study.
    /// </summary>
    public void ResLearnSkillAll(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
            return;

        Request10505 serverMsg_self = (Request10505)serverMsg.self;
        Response10505 jobj = (Response10505)serverMsg.msgBody;

        uint heroID = serverMsg_self.heroID;

        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for(int i = 0; i < hero.skillList.Count; i++)
        {
            if(hero.skillList[i].id == jobj.skillID)
            {
                hero.skillList[i].level = jobj.level;
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_LEARN_SKILL", "10505", serverMsg_self.heroID, serverMsg_self.skillID));
    }

    //----------------------------------技能 -- 推送技能变化----------------------------------//
    public void ResPushSkill(ServerMessage serverMsg)
    {
        // A push without a body returns with no event. With a body the event is raised even when
        // skillList is null.
        if (!serverMsg.hasMsgbody)
            return;

        Push10308 jobj = (Push10308)serverMsg.msgBody;
        if (jobj.skillList != null)
        {
            Push10308.skillInfo[] jarr = jobj.skillList != null ? jobj.skillList : null;
            uint heroID = jobj.heroID;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
            // This Push10308 overload finds each skill through hero.GetSkillInfo rather than
            // scanning skillList.
            AnalysisHeroSkills(hero, jarr);
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_PUSH_SKILL"));
    }

    //----------------------------------剩余时间----------------------------------//
    //请求剩余时间
    public void ReqSkillTime()
    {
        // The reply is handled by ResSkillTime, which stores the skill point count and the time
        // value.
        Request10035 req = new Request10035();
        JsClient.instance.Request("10035", req);
    }

    //响应剩余时间
    public void ResSkillTime(ServerMessage serverMsg)
    {
        // On success, skillPoint and timeSec replace playerData.SkillPoint and SkillPointTime.
        // EV_HERO_SKILL_TIME is raised whatever the code.
        if (serverMsg.code == 0)
        {
            Response10035 jobj = (Response10035)serverMsg.msgBody;

            ALDAREX.GameDataMgr.playerData.SkillPoint = jobj.skillPoint;
            ALDAREX.GameDataMgr.playerData.SkillPointTime = jobj.timeSec;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_SKILL_TIME"));
    }

    //----------------------------------将灵合成----------------------------------//
    public void ReqComposeHero(uint id)
    {
        // The reply carries only a result code, which ResComposeHero passes on as a success flag.
        Request10331 req = new Request10331();
        req.heroID = id;
        JsClient.instance.Request("10331", req);
    }

    public void ResComposeHero(ServerMessage serverMsg)
    {
        // No local data changes; listeners get only whether the code was 0.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_COMPOSE", serverMsg.code == 0));
    }

    //----------------------------------将灵-装备一键强化----------------------------------//
    public void ReqYijianStrengthen(uint heroId)
    {
        // The reply's body is passed on uncast in the event, so parsing it is left to listeners.
        Request10037 req = new Request10037();
        req.heroID = heroId;
        JsClient.instance.Request("10037", req);
    }

    public void ResYijianStrength(ServerMessage serverMsg)
    {
        // The event's first argument is the raw msgBody object, possibly null, and the second is
        // the success flag.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TEAM_YIJIAN_STRENGTHEN", serverMsg.msgBody, serverMsg.code == 0));
    }

    //----------------------------------将灵-装备一键换装----------------------------------//
    public void ReqYijianHuanzhuang(uint heroId)
    {
        // Raises EV_TEAM_YIJIAN_HUANZHUANG at once, without a server round trip.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TEAM_YIJIAN_HUANZHUANG"));
    }

    public void ResYijianHuanzhuang(ServerMessage serverMsg)
    {
        // Registered under "00000" in Init; it raises the same event as ReqYijianHuanzhuang and
        // does not read serverMsg.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TEAM_YIJIAN_HUANZHUANG"));
    }

    //----------------------------------将灵-战魂升级----------------------------------//
    public void ReqZhanhunUpgrade(uint heroId, uint zhanhunId)
    {
        // heroId and zhanhunId pick the hero and the zhanhun to upgrade.
        Request10471 req = new Request10471();
        req.heroID = heroId;
        req.zhanhunID = zhanhunId;
        JsClient.instance.Request("10471", req);
    }

    public void ResZhanhunUpgrade(ServerMessage serMessage)
    {
        // Local zhanhun levels are not touched here; PushZhanhunInfo is the handler that writes
        // them. Only success raises the event.
        if (serMessage.code == 0)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_ZHANHUN_UPGRADE"));
        }
    }

    /// <summary>
    /// Writes each zhanhun id and level onto the hero with 1 as the third argument, then raises
    /// EV_HERO_ZHANHUN_PUSH. When a body is present, zhanhunList is read without a null check.
    /// </summary>
    public void PushZhanhunInfo(ServerMessage serMessage)
    {
        if (serMessage.hasMsgbody)
        {
            Push10472 jobj = (Push10472)serMessage.msgBody;
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(jobj.heroID);
            for (int i = 0; i < jobj.zhanhunList.Length; i++)
            {
                hero.AssinZhanhunUnit(jobj.zhanhunList[i].id, jobj.zhanhunList[i].level, 1);
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_ZHANHUN_PUSH"));
        }
    }

    //----------------------------------购买英雄编队位置----------------------------------//
    public void ReqBuyHeroSlot(uint slot)
    {
        // slot is a 1-based formation position, copied into the request's location.
        Request10335 req = new Request10335();
        req.location = slot;
        JsClient.instance.Request("10335", req);
    }

    public void ResBuyHeroSlot(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Request10335 serverMsg_self = (Request10335)serMessage.self;
            // location is 1-based: buying slot 3 sets Fighting[2].heroID to 0, the value the
            // formation code treats as no hero.
            ALDAREX.GameDataMgr.playerData.Fighting[(int)serverMsg_self.location - 1].heroID = 0;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_TEAM_BUY_SLOT"));
        }
    }

    //----------------------------------英雄觉醒----------------------------------//
    public void ReqHeroAwaken(uint heroID)
    {
        // The reply to this request is handled by ResHeroAwaken, which changes no local data.
        Request10336 req = new Request10336();
        req.heroID = heroID;

        JsClient.instance.Request("10336", req);
    }

    public void ResHeroAwaken(ServerMessage serMessage)
    {
        // Only success raises EV_HERO_AWAKEN; new awake levels reach the client through the hero
        // info replies and pushes that set heroAwakeLv.
        if (serMessage.code == 0)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HERO_AWAKEN"));
        }
    }

    //-------------------------other-------------------------//
    void AnalysisHeroInfo(HeroUnit hero, Response10329.HeroInfo jobj)
    {
        // Roster version of the info parse. Besides the common fields it sets both lineup and
        // location, equipment slot by slot, worn hallows and loyalty souls, loyalty level and exp,
        // evolve level, power and pet id.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        // The same number is stored twice: cast to HERO_LINEUP for lineup, and raw for location.
        hero.lineup = (HERO_LINEUP)jobj.location;
        hero.location = jobj.location;

        //装备最为重要，需要这样分类
        hero.AssinEquipData(jobj.weapon, EQUIP_TYPE.ET_WEAPON);//武器
        hero.AssinEquipData(jobj.cap, EQUIP_TYPE.ET_HEAD);//寸冠
        hero.AssinEquipData(jobj.clothes, EQUIP_TYPE.ET_CHEST);//铠甲
        hero.AssinEquipData(jobj.shoes, EQUIP_TYPE.ET_FOOT);//战靴

        hero.AssinEquipData(jobj.attackTreasure, EQUIP_TYPE.ET_LEFT);//兵符
        hero.AssinEquipData(jobj.defenseTreasure, EQUIP_TYPE.ET_RIGHT);//盾牌

        // The reset runs before, and regardless of, the null check below. Each hallows entry is
        // then assigned by its own location cast to HALLOWS_TYPE.
        hero.ResetWearHallows();
        if (jobj.hallows != null)
        {
            for (int i = 0; i < jobj.hallows.Length; i++)
            {
                hero.AssinHallowsData(jobj.hallows[i].hallowsID,
                (HALLOWS_TYPE)jobj.hallows[i].location);
            }
        }

        //战魂的
        hero.ResetWearLoyaltySoul();
        // Same pattern as hallows: ResetWearLoyaltySoul runs first, then each soul is assigned by
        // its location cast to LOYALTYSOULWEAR_TYPE.
        if (jobj.loyaltySoulList != null)
        {
            for (int i = 0; i < jobj.loyaltySoulList.Length; i++)
            {
                hero.AssinLoyaltySoulData(jobj.loyaltySoulList[i].loyaltySoulID,
                (LOYALTYSOULWEAR_TYPE)jobj.loyaltySoulList[i].location);
            }
        }

        hero.loyaltyLevel = jobj.heroLoyaltyLv;
        hero.loyaltyValue = jobj.heroLoyaltyExp;

        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.power = jobj.power;
        
        hero.wearPetId = jobj.petID;
    }

    /// <summary>
    /// Copies every combat attribute from the reply. crit_hurt alone is guarded: 0 keeps whatever
    /// the hero already had, or the default on a new HeroUnit, while any positive value replaces
    /// it. destroy is read from the reply field named destory.
    /// </summary>
    void AnalysisHeroAttribute(HeroUnit hero, Response10329.HeroInfo.AttInfo jobj)
    {
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;
        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;


        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    /// <summary>
    /// Updates only skills already in hero.skillList: each reply entry is matched by id, its level
    /// copied and state set to 1. Reply ids with no match are ignored, and skills missing from the
    /// reply keep their level and state.
    /// </summary>
    void AnalysisHeroSkills(HeroUnit hero, Response10329.HeroInfo.skillInfo[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    void AnalysisHeroInfo(HeroUnit hero, Response10033.HeroInfo jobj)
    {
        // Other-player version. It sets no per-slot equipment, hallows, loyalty or location;
        // instead it builds the worn pet and secret books and ends by parsing equipList.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.power = jobj.power;

        hero.wearPetId = jobj.petID;
        hero.godEquipStarLv = jobj.heavenStars;

        // A null petInfo sets wearPet to null, so each parse decides the worn pet from this reply
        // alone.
        if (jobj.petInfo != null)
        {
            hero.wearPet = new PetUnit(jobj.petID, jobj.petInfo.petItemID);
            hero.wearPet.Assin(jobj.petInfo);
        }
        else
        {
            hero.wearPet = null;
        }

        if (jobj.secretBookList != null)
        {
            for (int i = 0; i < jobj.secretBookList.Length; i++)
            {
                ArmsBookUnit book = new ArmsBookUnit(jobj.secretBookList[i].excelID);
                book.Assin(jobj.secretBookList[i]);
                // position is 1-based: a book at position 1 goes into armsBookList[0], and
                // position 4 into index 3.
                hero.armsBookList[(int)jobj.secretBookList[i].position - 1] = book;
            }
        }

        // Equipment is parsed last, after the pet and books, through the matching
        // AnalysisHeroEquip overload.
        AnalysisHeroEquip(hero, jobj.equipList);
    }

    void AnalysisHeroInfo(HeroUnit hero, Response14111.HeroInfo jobj)
    {
        // Same steps as the Response10033 overload, applied to the cross-server hero type.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.power = jobj.power;

        hero.wearPetId = jobj.petID;
        hero.godEquipStarLv = jobj.heavenStars;

        if (jobj.petInfo != null)
        {
            hero.wearPet = new PetUnit(jobj.petID, jobj.petInfo.petItemID);
            hero.wearPet.Assin(jobj.petInfo);
        }
        else
        {
            hero.wearPet = null;
        }

        if (jobj.secretBookList != null)
        {
            for (int i = 0; i < jobj.secretBookList.Length; i++)
            {
                ArmsBookUnit book = new ArmsBookUnit(jobj.secretBookList[i].excelID);
                book.Assin(jobj.secretBookList[i]);
                // Same 1-based mapping: position 2 fills armsBookList[1].
                hero.armsBookList[(int)jobj.secretBookList[i].position - 1] = book;
            }
        }
        
        AnalysisHeroEquip(hero, jobj.equipList);
    }

    void AnalysisHeroInfo(HeroUnit hero, Response10867.HeroInfo jobj)
    {
        // Same steps as the Response10033 overload, applied to the ranking hero type.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.power = jobj.power;

        hero.wearPetId = jobj.petID;
        hero.godEquipStarLv = jobj.heavenStars;

        if (jobj.petInfo != null)
        {
            hero.wearPet = new PetUnit(jobj.petID, jobj.petInfo.petItemID);
            hero.wearPet.Assin(jobj.petInfo);
        }
        else
        {
            hero.wearPet = null;
        }

        if (jobj.secretBookList != null)
        {
            for (int i = 0; i < jobj.secretBookList.Length; i++)
            {
                ArmsBookUnit book = new ArmsBookUnit(jobj.secretBookList[i].excelID);
                book.Assin(jobj.secretBookList[i]);
                // Same 1-based position mapping into armsBookList.
                hero.armsBookList[(int)jobj.secretBookList[i].position - 1] = book;
            }
        }

        AnalysisHeroEquip(hero, jobj.equipList);
    }

    /// <summary>
    /// 排行榜解析
    /// </summary>
    /// <param name="hero"></param>
    /// <param name="jobj"></param>
    void AnalysisHeroInfo(HeroUnit hero, Response16617.Single.Hero jobj)
    {
        // Same steps as the other viewed-player overloads, applied to the heroMap entries of the
        // cross-server formation reply.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.power = jobj.power;

        hero.wearPetId = jobj.petID;
        hero.godEquipStarLv = jobj.heavenStars;

        if (jobj.petInfo != null)
        {
            hero.wearPet = new PetUnit(jobj.petID, jobj.petInfo.petItemID);
            hero.wearPet.Assin(jobj.petInfo);
        }
        else
        {
            hero.wearPet = null;
        }
        if (jobj.secretBookList != null)
        {
            for (int i = 0; i < jobj.secretBookList.Length; i++)
            {
                ArmsBookUnit book = new ArmsBookUnit(jobj.secretBookList[i].excelID);
                book.Assin(jobj.secretBookList[i]);
                // Books are placed by their 1-based position, as in the other overloads.
                hero.armsBookList[(int)jobj.secretBookList[i].position - 1] = book;
            }
        }

        AnalysisHeroEquip(hero, jobj.equipList);
    }

    /// <summary>
    /// Same copy and crit_hurt rule as the roster overload, for viewed players. Because the
    /// HeroUnit is new, a 0 crit_hurt leaves the constructor's default.
    /// </summary>
    void AnalysisHeroAttribute(HeroUnit hero, Response10033.HeroInfo.AttInfo jobj)
    {
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;

        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }
        
        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;

        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    /// <summary>
    /// 排行榜解析
    /// </summary>
    /// <param name="hero"></param>
    /// <param name="jobj"></param>
    void AnalysisHeroAttribute(HeroUnit hero, Response10867.HeroInfo.AttInfo jobj)
    {
        // Same copy and crit_hurt rule as the roster overload, for the ranking reply type.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;

        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;

        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    void AnalysisHeroAttribute(HeroUnit hero, Response16617.Single.Hero.AttInfo jobj)
    {
        // Same copy and crit_hurt rule, for heroMap entries of the cross-server formation reply.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;

        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;

        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    void AnalysisHeroAttribute(HeroUnit hero, Response14111.HeroInfo.AttInfo jobj)
    {
        // Same copy and crit_hurt rule, for the cross-server player reply type.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;

        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;

        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    /// <summary>
    /// Same id match as the roster overload: matched skills get the reply's level and state 1, and
    /// unmatched reply ids are ignored.
    /// </summary>
    void AnalysisHeroSkills(HeroUnit hero, Response10033.HeroInfo.skillInfo[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    /// <summary>
    /// 排行榜解析
    /// </summary>
    /// <param name="hero"></param>
    /// <param name="jarr"></param>
    void AnalysisHeroSkills(HeroUnit hero, Response10867.HeroInfo.skillInfo[] jarr)
    {
        // Same id match and state 1 marking, for the ranking reply type.
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    /// <summary>
    /// Same id match and state 1 marking, for the cross-server reply type.
    /// </summary>
    void AnalysisHeroSkills(HeroUnit hero, Response14111.HeroInfo.skillInfo[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }



    /// <summary>
    /// Builds a new EquipUnit per entry from the reply's ids, levels, exp values, state and stars,
    /// then hands it to AssinEquipData. The slot is read from eq.EquipType after the fields are
    /// filled, not from any reply field. A null array does nothing.
    /// </summary>
    void AnalysisHeroEquip(HeroUnit hero, Response10033.HeroInfo.Equip[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            EquipUnit eq = new EquipUnit();
            eq.id = jarr[i].itemID;
            eq.equipId = jarr[i].equipID;
            eq.heroId = jarr[i].heroID;
            eq.strengthenLv = jarr[i].strengthenLevel;
            eq.refineLv = jarr[i].refineLevel;
            eq.strengthenCurExp = jarr[i].strengthenValue;
            eq.refineCurExp = jarr[i].refineValue;
            eq.state = jarr[i].state;
            eq.starsLv = jarr[i].starLevel;

            hero.AssinEquipData(eq, eq.EquipType);
        }
    }

    /// <summary>
    /// Same EquipUnit construction and slot choice as the Response10033 overload, for the
    /// cross-server reply.
    /// </summary>
    void AnalysisHeroEquip(HeroUnit hero, Response14111.HeroInfo.Equip[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            EquipUnit eq = new EquipUnit();
            eq.id = jarr[i].itemID;
            eq.equipId = jarr[i].equipID;
            eq.heroId = jarr[i].heroID;
            eq.strengthenLv = jarr[i].strengthenLevel;
            eq.refineLv = jarr[i].refineLevel;
            eq.strengthenCurExp = jarr[i].strengthenValue;
            eq.refineCurExp = jarr[i].refineValue;
            eq.state = jarr[i].state;
            eq.starsLv = jarr[i].starLevel;

            hero.AssinEquipData(eq, eq.EquipType);
        }
    }

    /// <summary>
    /// Same EquipUnit construction and slot choice, for the ranking reply.
    /// </summary>
    void AnalysisHeroEquip(HeroUnit hero, Response10867.HeroInfo.Equip[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            EquipUnit eq = new EquipUnit();
            eq.id = jarr[i].itemID;
            eq.equipId = jarr[i].equipID;
            eq.heroId = jarr[i].heroID;
            eq.strengthenLv = jarr[i].strengthenLevel;
            eq.refineLv = jarr[i].refineLevel;
            eq.strengthenCurExp = jarr[i].strengthenValue;
            eq.refineCurExp = jarr[i].refineValue;
            eq.state = jarr[i].state;
            eq.starsLv = jarr[i].starLevel;

            hero.AssinEquipData(eq, eq.EquipType);
        }
    }

    /// <summary>
    /// Same EquipUnit construction and slot choice, for heroMap entries of the cross-server
    /// formation reply.
    /// </summary>
    void AnalysisHeroEquip(HeroUnit hero, Response16617.Single.Hero.Equip[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            EquipUnit eq = new EquipUnit();
            eq.id = jarr[i].itemID;
            eq.equipId = jarr[i].equipID;
            eq.heroId = jarr[i].heroID;
            eq.strengthenLv = jarr[i].strengthenLevel;
            eq.refineLv = jarr[i].refineLevel;
            eq.strengthenCurExp = jarr[i].strengthenValue;
            eq.refineCurExp = jarr[i].refineValue;
            eq.state = jarr[i].state;
            eq.starsLv = jarr[i].starLevel;

            hero.AssinEquipData(eq, eq.EquipType);
        }
    }

    /// <summary>
    /// For each hallows entry it builds a HallowsRewardUnit and derives its type from the soul jade
    /// types through hallowsData.GetHallowsType. It wraps that in a new HallowsUnit with one
    /// SoulJadeUnit per jade, lets hallowsData fill jade and display details, then assigns it to
    /// the hero by EquipType. Null or empty input returns at once.
    /// </summary>
    void AnalysisHeroHallows(HeroUnit hero, Response10033.HeroInfo.HallowsList[] jarr)
    {
        if (jarr == null || jarr.Length == 0)
        {
            return;
        }

        for (int i = 0; i < jarr.Length; i++)
        {
            HallowsRewardUnit rewardUnit = new HallowsRewardUnit();
            rewardUnit.hallowsID = jarr[i].hallowsID;
            rewardUnit.Level = jarr[i].level;
            rewardUnit.largeSoulJadeLevel = jarr[i].largeCritLv;
            rewardUnit.equipToHeroID = jarr[i].heroID;
            rewardUnit.boxID = jarr[i].boxID;
            rewardUnit.state = jarr[i].state;

            // An absent or empty soulJade array yields an empty type list, which is still passed
            // to GetHallowsType.
            List<uint> jadeTypes = new List<uint>();
            if (jarr[i].soulJade != null && jarr[i].soulJade.Length != 0)
            {
                for (int index = 0; index < jarr[i].soulJade.Length; index++)
                {
                    jadeTypes.Add(jarr[i].soulJade[index].type);
                }
            }
            rewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(jadeTypes);

            HallowsUnit hallowsUnit = new HallowsUnit();
            hallowsUnit.hallowsRewardUnit = rewardUnit;
            hallowsUnit.hallowsID = rewardUnit.hallowsID;

            // The HallowsUnit is new, so after Clear its jade list holds exactly this entry's
            // jades.
            hallowsUnit.soulJadeUnitList.Clear();
            if (jarr[i].soulJade != null)
            {
                for (int j = 0; j < jarr[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit()
                    {
                        type = jarr[i].soulJade[j].type,
                        initValue = jarr[i].soulJade[j].initValue
                    };
                    // Each jade gets CalSoulJadeOtherInfo after its type and initValue are set.
                    // CalImageNameDes runs only after all jades are added, so both see complete
                    // data.
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                }
            }
            ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(rewardUnit, hallowsUnit);

            // Comes last because the slot is read from the reward unit's EquipType, after its
            // hallowsID, level, state and type are set.
            hero.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
        }


    }

    void AnalysisHeroHallows(HeroUnit hero, Response14111.HeroInfo.HallowsList[] jarr)
    {
        // Same construction order as the Response10033 overload, for the cross-server reply; null
        // or empty input returns.
        if (jarr == null || jarr.Length == 0)
        {
            return;
        }
        for (int i = 0; i < jarr.Length; i++)
        {
            HallowsRewardUnit rewardUnit = new HallowsRewardUnit();
            rewardUnit.hallowsID = jarr[i].hallowsID;
            rewardUnit.Level = jarr[i].level;
            rewardUnit.largeSoulJadeLevel = jarr[i].largeCritLv;
            rewardUnit.equipToHeroID = jarr[i].heroID;
            rewardUnit.boxID = jarr[i].boxID;
            rewardUnit.state = jarr[i].state;

            List<uint> jadeTypes = new List<uint>();
            if (jarr[i].soulJade != null && jarr[i].soulJade.Length != 0)
            {
                for (int index = 0; index < jarr[i].soulJade.Length; index++)
                {
                    jadeTypes.Add(jarr[i].soulJade[index].type);
                }
            }
            rewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(jadeTypes);

            HallowsUnit hallowsUnit = new HallowsUnit();
            hallowsUnit.hallowsRewardUnit = rewardUnit;
            hallowsUnit.hallowsID = rewardUnit.hallowsID;

            hallowsUnit.soulJadeUnitList.Clear();
            if (jarr[i].soulJade != null)
            {
                for (int j = 0; j < jarr[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit()
                    {
                        type = jarr[i].soulJade[j].type,
                        initValue = jarr[i].soulJade[j].initValue
                    };
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                }
            }
            ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(rewardUnit, hallowsUnit);

            hero.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
        }
    }

    void AnalysisHeroHallows(HeroUnit hero, Response10867.HeroInfo.HallowsList[] jarr)
    {
        // Same construction order, for the ranking reply; null or empty input returns.
        if (jarr == null || jarr.Length == 0)
        {
            return;
        }
        for (int i = 0; i < jarr.Length; i++)
        {
            HallowsRewardUnit rewardUnit = new HallowsRewardUnit();
            rewardUnit.hallowsID = jarr[i].hallowsID;
            rewardUnit.Level = jarr[i].level;
            rewardUnit.largeSoulJadeLevel = jarr[i].largeCritLv;
            rewardUnit.equipToHeroID = jarr[i].heroID;
            rewardUnit.boxID = jarr[i].boxID;
            rewardUnit.state = jarr[i].state;

            List<uint> jadeTypes = new List<uint>();
            if (jarr[i].soulJade != null && jarr[i].soulJade.Length != 0)
            {
                for (int index = 0; index < jarr[i].soulJade.Length; index++)
                {
                    jadeTypes.Add(jarr[i].soulJade[index].type);
                }
            }
            rewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(jadeTypes);

            HallowsUnit hallowsUnit = new HallowsUnit();
            hallowsUnit.hallowsRewardUnit = rewardUnit;
            hallowsUnit.hallowsID = rewardUnit.hallowsID;

            hallowsUnit.soulJadeUnitList.Clear();
            if (jarr[i].soulJade != null)
            {
                for (int j = 0; j < jarr[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit()
                    {
                        type = jarr[i].soulJade[j].type,
                        initValue = jarr[i].soulJade[j].initValue
                    };
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                }
            }
            ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(rewardUnit, hallowsUnit);

            hero.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
        }
    }

    void AnalysisHeroHallows(HeroUnit hero, Response16617.Single.Hero.HallowsList[] jarr)
    {
        // Same construction order, for heroMap entries of the cross-server formation reply.
        if (jarr == null || jarr.Length == 0)
        {
            return;
        }
        for (int i = 0; i < jarr.Length; i++)
        {
            HallowsRewardUnit rewardUnit = new HallowsRewardUnit();
            rewardUnit.hallowsID = jarr[i].hallowsID;
            rewardUnit.Level = jarr[i].level;
            rewardUnit.largeSoulJadeLevel = jarr[i].largeCritLv;
            rewardUnit.equipToHeroID = jarr[i].heroID;
            rewardUnit.boxID = jarr[i].boxID;
            rewardUnit.state = jarr[i].state;

            List<uint> jadeTypes = new List<uint>();
            if (jarr[i].soulJade != null && jarr[i].soulJade.Length != 0)
            {
                for (int index = 0; index < jarr[i].soulJade.Length; index++)
                {
                    jadeTypes.Add(jarr[i].soulJade[index].type);
                }
            }
            rewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(jadeTypes);

            HallowsUnit hallowsUnit = new HallowsUnit();
            hallowsUnit.hallowsRewardUnit = rewardUnit;
            hallowsUnit.hallowsID = rewardUnit.hallowsID;

            hallowsUnit.soulJadeUnitList.Clear();
            if (jarr[i].soulJade != null)
            {
                for (int j = 0; j < jarr[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit()
                    {
                        type = jarr[i].soulJade[j].type,
                        initValue = jarr[i].soulJade[j].initValue
                    };
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                }
            }
            ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(rewardUnit, hallowsUnit);

            hero.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
        }
    }

    /// <summary>
    /// Public, unlike the other hallows overloads, so code outside this class can parse
    /// Response16437 hallows into a HeroUnit with the same steps.
    /// </summary>
    public void AnalysisHeroHallows(HeroUnit hero, Response16437.HeroInfo.HallowsList[] jarr)
    {
        if (jarr == null || jarr.Length == 0)
        {
            return;
        }
        for (int i = 0; i < jarr.Length; i++)
        {
            HallowsRewardUnit rewardUnit = new HallowsRewardUnit();
            rewardUnit.hallowsID = jarr[i].hallowsID;
            rewardUnit.Level = jarr[i].level;
            rewardUnit.largeSoulJadeLevel = jarr[i].largeCritLv;
            rewardUnit.equipToHeroID = jarr[i].heroID;
            rewardUnit.boxID = jarr[i].boxID;
            rewardUnit.state = jarr[i].state;

            List<uint> jadeTypes = new List<uint>();
            if (jarr[i].soulJade != null && jarr[i].soulJade.Length != 0)
            {
                for (int index = 0; index < jarr[i].soulJade.Length; index++)
                {
                    jadeTypes.Add(jarr[i].soulJade[index].type);
                }
            }
            rewardUnit.type = ALDAREX.GameDataMgr.hallowsData.GetHallowsType(jadeTypes);

            HallowsUnit hallowsUnit = new HallowsUnit();
            hallowsUnit.hallowsRewardUnit = rewardUnit;
            hallowsUnit.hallowsID = rewardUnit.hallowsID;

            hallowsUnit.soulJadeUnitList.Clear();
            if (jarr[i].soulJade != null)
            {
                for (int j = 0; j < jarr[i].soulJade.Length; j++)
                {
                    SoulJadeUnit soulJadeUnit = new SoulJadeUnit()
                    {
                        type = jarr[i].soulJade[j].type,
                        initValue = jarr[i].soulJade[j].initValue
                    };
                    ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(soulJadeUnit);
                    hallowsUnit.soulJadeUnitList.Add(soulJadeUnit);
                }
            }
            ALDAREX.GameDataMgr.hallowsData.CalImageNameDes(rewardUnit, hallowsUnit);

            hero.AssinHallowsData(hallowsUnit, hallowsUnit.hallowsRewardUnit.EquipType);
        }
    }

    void AnalysisHeroInfo(HeroUnit hero, Response10303 jobj)
    {
        // Single-hero detail version. On top of the roster fields it adds drum level and star,
        // cultivateTimes, soulTotal, god-equip advance data, gems, zhanhun units and advance
        // costs. It sets neither location nor isCultivateMax.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;
        hero.drumLevel = jobj.heroDrumLv;
        hero.drumStar = jobj.heroDrumStar;

        hero.lineup = (HERO_LINEUP)jobj.location;
        //装备最为重要，需要这样分类
        hero.AssinEquipData(jobj.weapon, EQUIP_TYPE.ET_WEAPON);//武器
        hero.AssinEquipData(jobj.cap, EQUIP_TYPE.ET_HEAD);//寸冠
        hero.AssinEquipData(jobj.clothes, EQUIP_TYPE.ET_CHEST);//铠甲
        hero.AssinEquipData(jobj.shoes, EQUIP_TYPE.ET_FOOT);//战靴

        hero.AssinEquipData(jobj.attackTreasure, EQUIP_TYPE.ET_LEFT);//兵符
        hero.AssinEquipData(jobj.defenseTreasure, EQUIP_TYPE.ET_RIGHT);//盾牌

        hero.ResetWearHallows();
        if (jobj.hallows != null)
        {
            for (int i = 0; i < jobj.hallows.Length; i++)
            {
                hero.AssinHallowsData(jobj.hallows[i].hallowsID,
                    (HALLOWS_TYPE)jobj.hallows[i].location);
            }
        }

        //战魂的
        hero.ResetWearLoyaltySoul();
        if (jobj.loyaltySoulList != null)
        {
            for (int i = 0; i < jobj.loyaltySoulList.Length; i++)
            {
                hero.AssinLoyaltySoulData(jobj.loyaltySoulList[i].loyaltySoulID,
                (LOYALTYSOULWEAR_TYPE)jobj.loyaltySoulList[i].location);
            }
        }

        hero.loyaltyLevel = jobj.heroLoyaltyLv;
        hero.loyaltyValue = jobj.heroLoyaltyExp;
        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.cultivateTimes = jobj.cultivateTimes;
        hero.power = jobj.power;

        hero.soulTotal = jobj.soulTotal;
        //部分英雄才有
        hero.godEquipAwakenLv = jobj.heavenAwakenLv;
        hero.godEquipStrengthLv = jobj.heavenStrengthenLv;
        hero.godEquipStrengthenExp = jobj.heavenStrengthenExp;
        // heavenAdvance is read without a null check, so the reply is expected to carry it.
        hero.godEquipAdvanceLv = jobj.heavenAdvance.advanceLv;
        hero.godEquipAdvanceExp = jobj.heavenAdvance.advanceExp;
        hero.godEquipNowAdvanceNum = jobj.heavenAdvance.advanceTimes;

        hero.wearPetId = jobj.petID;

        // HeroResetPosIDDic runs here unconditionally, while ResHeroList runs it only when
        // heavenGem is present.
        hero.HeroResetPosIDDic();
        hero.godEquipStarLv = jobj.heavenStars;
        if (jobj.heavenGem != null)
        {
            for (int u = 0; u < jobj.heavenGem.Length; u++)
            {
                hero.AssinGodGemsData((int)jobj.heavenGem[u].posID, (int)jobj.heavenGem[u].gemID);
            }
        }

        // Runs after the gems are applied but before the zhanhun units and advance costs.
        hero.updateGodEquipInfo();
        if (jobj.zhanhunList != null)
        {
            for (int i = 0; i < jobj.zhanhunList.Length; i++)
            {
                // Each zhanhun is assigned with 1 as the third argument, as in PushZhanhunInfo.
                hero.AssinZhanhunUnit(jobj.zhanhunList[i].id, jobj.zhanhunList[i].level, 1);
            }
        }

        if (jobj.heavenAdvance.advanceCost != null)
        {
            for (int i = 0; i < jobj.heavenAdvance.advanceCost.Length; i++)
            {
                // Each advance cost is passed to TotalMateria as an int item id and count.
                hero.TotalMateria((int)jobj.heavenAdvance.advanceCost[i].itemID, (int)jobj.heavenAdvance.advanceCost[i].itemNum);
            }
        }
    }

    void AnalysisHeroAttribute(HeroUnit hero, Response10303.AttInfo jobj)
    {
        // Same copy and crit_hurt rule as the roster overload, for the single-hero reply.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;
        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;


        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    /// <summary>
    /// Copies the 21 numbered rune fields into runeList, rune_1 into index 0 through rune_21 into
    /// index 20. A null rune becomes a new empty Rune so every slot is still written. runeList
    /// needs at least 21 entries.
    /// </summary>
    void AnalysisHeroLisMingGe(HeroUnit hero, Response10329.HeroInfo.Rune rune)
    {
        if (rune == null)
        {
            rune = new Response10329.HeroInfo.Rune();
        }
        hero.runeList[0] = rune.rune_1;
        hero.runeList[1] = rune.rune_2;
        hero.runeList[2] = rune.rune_3;
        hero.runeList[3] = rune.rune_4;
        hero.runeList[4] = rune.rune_5;
        hero.runeList[5] = rune.rune_6;
        hero.runeList[6] = rune.rune_7;
        hero.runeList[7] = rune.rune_8;
        hero.runeList[8] = rune.rune_9;
        hero.runeList[9] = rune.rune_10;
        hero.runeList[10] = rune.rune_11;
        hero.runeList[11] = rune.rune_12;
        hero.runeList[12] = rune.rune_13;
        hero.runeList[13] = rune.rune_14;
        hero.runeList[14] = rune.rune_15;
        hero.runeList[15] = rune.rune_16;
        hero.runeList[16] = rune.rune_17;
        hero.runeList[17] = rune.rune_18;
        hero.runeList[18] = rune.rune_19;
        hero.runeList[19] = rune.rune_20;
        hero.runeList[20] = rune.rune_21;
    }

    /// <summary>
    /// Same 21-slot copy and null handling as AnalysisHeroLisMingGe, for the single-hero reply's
    /// Rune type.
    /// </summary>
    void AnalysisHeroMingGe(HeroUnit hero, Response10303.Rune rune)
    {
        if (rune == null)
        {
            rune = new Response10303.Rune();
        }
        hero.runeList[0] = rune.rune_1;
        hero.runeList[1] = rune.rune_2;
        hero.runeList[2] = rune.rune_3;
        hero.runeList[3] = rune.rune_4;
        hero.runeList[4] = rune.rune_5;
        hero.runeList[5] = rune.rune_6;
        hero.runeList[6] = rune.rune_7;
        hero.runeList[7] = rune.rune_8;
        hero.runeList[8] = rune.rune_9;
        hero.runeList[9] = rune.rune_10;
        hero.runeList[10] = rune.rune_11;
        hero.runeList[11] = rune.rune_12;
        hero.runeList[12] = rune.rune_13;
        hero.runeList[13] = rune.rune_14;
        hero.runeList[14] = rune.rune_15;
        hero.runeList[15] = rune.rune_16;
        hero.runeList[16] = rune.rune_17;
        hero.runeList[17] = rune.rune_18;
        hero.runeList[18] = rune.rune_19;
        hero.runeList[19] = rune.rune_20;
        hero.runeList[20] = rune.rune_21;
    }

    void AnalysisHeroSkills(HeroUnit hero, Response10303.skillInfo[] jarr)
    {
        // Same id match and state 1 marking, for the single-hero reply.
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            for (int j = 0; j < hero.skillList.Count; j++)
            {
                if (hero.skillList[j].id == jarr[i].skillID)
                {
                    hero.skillList[j].level = jarr[i].level;
                    hero.skillList[j].state = 1;
                }
            }
        }
    }

    void AnalysisHeroInfo(HeroUnit hero, Push10302 jobj)
    {
        // Push version. It sets the roster fields, equipment, hallows, loyalty souls, training
        // flags and god-equip data, but not location, loyalty level and exp, or zhanhun units.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        //装备最为重要，需要这样分类
        hero.AssinEquipData(jobj.weapon, EQUIP_TYPE.ET_WEAPON);//武器
        hero.AssinEquipData(jobj.cap, EQUIP_TYPE.ET_HEAD);//寸冠
        hero.AssinEquipData(jobj.clothes, EQUIP_TYPE.ET_CHEST);//铠甲
        hero.AssinEquipData(jobj.shoes, EQUIP_TYPE.ET_FOOT);//战靴

        hero.AssinEquipData(jobj.attackTreasure, EQUIP_TYPE.ET_LEFT);//兵符
        hero.AssinEquipData(jobj.defenseTreasure, EQUIP_TYPE.ET_RIGHT);//盾牌

        hero.ResetWearHallows();
        if (jobj.hallows != null)
        {
            for (int i = 0; i < jobj.hallows.Length; i++)
            {
                hero.AssinHallowsData(jobj.hallows[i].hallowsID,
                    (HALLOWS_TYPE)jobj.hallows[i].location);
            }
        }

        //战魂的
        hero.ResetWearLoyaltySoul();
        if (jobj.loyaltySoulList != null)
        {
            for (int i = 0; i < jobj.loyaltySoulList.Length; i++)
            {
                hero.AssinLoyaltySoulData(jobj.loyaltySoulList[i].loyaltySoulID,
                (LOYALTYSOULWEAR_TYPE)jobj.loyaltySoulList[i].location);
            }
        }

        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.isCultivateMax = jobj.isCultivateMax;
        hero.cultivateTimes = jobj.cultivateTimes;
        hero.power = jobj.power;

        hero.godEquipAwakenLv = jobj.heavenAwakenLv;
        hero.godEquipStrengthLv = jobj.heavenStrengthenLv;
        hero.godEquipStrengthenExp = jobj.heavenStrengthenExp;
        hero.godEquipAdvanceLv = jobj.heavenAdvance.advanceLv;
        hero.godEquipAdvanceExp = jobj.heavenAdvance.advanceExp;
        hero.godEquipNowAdvanceNum = jobj.heavenAdvance.advanceTimes;

        hero.wearPetId = jobj.petID;

        // Gem slots are reset on every push, then refilled from heavenGem when it is present.
        hero.HeroResetPosIDDic();
        hero.godEquipStarLv = jobj.heavenStars;
        if (jobj.heavenGem != null)
        {
            for (int u = 0; u < jobj.heavenGem.Length; u++)
            {
                hero.AssinGodGemsData((int)jobj.heavenGem[u].posID, (int)jobj.heavenGem[u].gemID);
            }
        }

        if (jobj.heavenAdvance.advanceCost != null)
        {
            for (int i = 0; i < jobj.heavenAdvance.advanceCost.Length; i++)
            {
                hero.TotalMateria((int)jobj.heavenAdvance.advanceCost[i].itemID, (int)jobj.heavenAdvance.advanceCost[i].itemNum);
            }
        }
        // Runs last, after gems and advance costs, unlike the Response10303 overload, which calls
        // it before the advance costs.
        hero.updateGodEquipInfo();
    }

    void AnalysisHeroInfo(HeroUnit hero, Push10314.HeroInfoList jobj)
    {
        // Batch push version. It matches the Push10302 overload plus loyalty level and exp, but
        // applies no advance costs.
        hero.id = jobj.heroID;
        hero.state = (HERO_STATE)jobj.state;
        hero.lv = jobj.lv;
        hero.exp = jobj.exp;
        hero.starLevel = jobj.starLevel;
        hero.heroAwakeLv = jobj.awakeLv;
        hero.soulLevel = jobj.soulLevel;

        hero.lineup = (HERO_LINEUP)jobj.location;
        //装备最为重要，需要这样分类
        hero.AssinEquipData(jobj.weapon, EQUIP_TYPE.ET_WEAPON);//武器
        hero.AssinEquipData(jobj.cap, EQUIP_TYPE.ET_HEAD);//寸冠
        hero.AssinEquipData(jobj.clothes, EQUIP_TYPE.ET_CHEST);//铠甲
        hero.AssinEquipData(jobj.shoes, EQUIP_TYPE.ET_FOOT);//战靴

        hero.AssinEquipData(jobj.attackTreasure, EQUIP_TYPE.ET_LEFT);//兵符
        hero.AssinEquipData(jobj.defenseTreasure, EQUIP_TYPE.ET_RIGHT);//盾牌

        hero.ResetWearHallows();
        if (jobj.hallows != null)
        {
            for (int i = 0; i < jobj.hallows.Length; i++)
            {
                hero.AssinHallowsData(jobj.hallows[i].hallowsID, (HALLOWS_TYPE)jobj.hallows[i].location);
            }
        }

        //战魂的
        hero.ResetWearLoyaltySoul();
        if (jobj.loyaltySoulList != null)
        {
            for (int i = 0; i < jobj.loyaltySoulList.Length; i++)
            {
                hero.AssinLoyaltySoulData(jobj.loyaltySoulList[i].loyaltySoulID,
                (LOYALTYSOULWEAR_TYPE)jobj.loyaltySoulList[i].location);
            }
        }

        hero.loyaltyLevel = jobj.heroLoyaltyLv;
        hero.loyaltyValue = jobj.heroLoyaltyExp;

        hero.quatily = (HERO_EVOLVE_LEVEL)jobj.evolveLevel;
        hero.isCultivateMax = jobj.isCultivateMax;
        hero.cultivateTimes = jobj.cultivateTimes;
        hero.power = jobj.power;

        hero.godEquipAwakenLv = jobj.heavenAwakenLv;
        hero.godEquipStrengthLv = jobj.heavenStrengthenLv;
        hero.godEquipStrengthenExp = jobj.heavenStrengthenExp;
        hero.godEquipAdvanceLv = jobj.heavenAdvance.advanceLv;
        hero.godEquipAdvanceExp = jobj.heavenAdvance.advanceExp;
        hero.godEquipNowAdvanceNum = jobj.heavenAdvance.advanceTimes;
        // Here updateGodEquipInfo runs before the pet id and gems are applied.
        hero.updateGodEquipInfo();

        hero.wearPetId = jobj.petID;

        hero.HeroResetPosIDDic();
        hero.godEquipStarLv = jobj.heavenStars;
        if (jobj.heavenGem != null)
        {
            for (int i = 0; i < jobj.heavenGem.Length; i++)
            {
                hero.AssinGodGemsData((int)jobj.heavenGem[i].posID, (int)jobj.heavenGem[i].gemID);
            }
        }
    }

    void AnalysisHeroAttribute(HeroUnit hero, Push10304.AttInfo jobj)
    {
        // Same copy and crit_hurt rule as the roster overload, for the single attribute push.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;
        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;


        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    void AnalysisHeroAttribute(HeroUnit hero, Push10310.HeroInfoList.AttInfo jobj)
    {
        // Same copy and crit_hurt rule, for each entry of the batch attribute push.
        hero.attack = jobj.attack;
        hero.phy_def = jobj.phy_def;
        hero.mag_def = jobj.mag_def;
        hero.hp = jobj.hp;
        hero.hitrate = jobj.hitrate;
        hero.dodge = jobj.dodge;
        hero.destroy = jobj.destory;
        hero.block = jobj.block;
        hero.crit = jobj.crit;
        hero.anticrit = jobj.anticrit;

        if (jobj.crit_hurt > 0)
        {
            hero.crit_hurt = jobj.crit_hurt;
        }

        hero.damage_reflect = jobj.damage_reflect;
        hero.heal_bonus = jobj.heal_bonus;
        hero.damage_bonus = jobj.damage_bonus;
        hero.damage_reduce = jobj.damage_reduce;
        hero.real_damage = jobj.real_damage;
        hero.firm = jobj.firm;
        hero.pure = jobj.pure;
        hero.stubborn = jobj.stubborn;

        hero.hitrate_per = jobj.hitrate_per;
        hero.dodge_per = jobj.dodge_per;
        hero.destory_per = jobj.destory_per;
        hero.block_per = jobj.block_per;
        hero.crit_per = jobj.crit_per;
        hero.anticrit_per = jobj.anticrit_per;
    }

    /// <summary>
    /// Looks each skill up through hero.GetSkillInfo instead of scanning skillList. A null result
    /// skips the entry, so unknown skill ids are ignored as in the other overloads, and found
    /// skills get the reply's level and state 1.
    /// </summary>
    void AnalysisHeroSkills(HeroUnit hero, Push10308.skillInfo[] jarr)
    {
        if (jarr == null)
            return;
        for (int i = 0; i < jarr.Length; i++)
        {
            SkillData skill = hero.GetSkillInfo(jarr[i].skillID);
            if (skill != null)
            {
                skill.level = jarr[i].level;
                skill.state = 1;
            }
        }
    }
}
