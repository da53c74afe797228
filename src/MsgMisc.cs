/*
 * Builds and sends several outgoing requests over JsClient.instance: a free-form command string
 * (11101), a signature and config check report tagged with the app's bundle identifier (19011),
 * and three batches of per-check stat data (19001, 19003, 19005). Each batch method walks a list
 * of MiscMgr.SampingInfo and copies every field into the matching nested request type, one entry
 * per sample and one HeroAttInfo per hero. Callers reach the class through the lazily created
 * Instance. Init must run once before replies to 19001, 19003 and 19005 can reach their handlers.
 */
using System.Collections.Generic;
using UnityEngine;
using DRARIRO;

public class MsgMisc
{
    //--_instance#初始声明
    protected static MsgMisc _instance;
    //--Instance#初始声明
    public static MsgMisc Instance
    {
        // Creates the shared instance on first read and returns that same object afterwards, so
        // the listeners added by Init stay attached to the one instance every caller uses.
        get
        {
            if (_instance == null) { _instance = new MsgMisc(); }
            return _instance;
        }
    }
    //--Init#初始声明
    public void Init()
    {
        // Only these three reply ids get a handler here; replies to 11101 and 19011 have no
        // listener in this class.
        JsClient.instance.AddEventListener("19001", Res19001);
        JsClient.instance.AddEventListener("19003", Res19003);
        JsClient.instance.AddEventListener("19005", Res19005);
    }

    /// <summary>
    /// Sends request 11101 carrying the command text as given, with no parsing or checking on this
    /// side; nothing in this class waits for or reads a reply.
    /// </summary>
    public void ReqGM(string commands)
    {
        Request11101 request = new Request11101();
        request.commands = commands;
        JsClient.instance.Request("11101", request);
    }

    public void Req19011(bool signRet, string sign, bool pcfgRet, string pcfgErr)
    {
        // bundleId comes from Unity's Application.identifier, so the report carries the running
        // app's package identifier rather than a value from the caller.
        Request19011 re = new Request19011();
        re.bundleId = Application.identifier;
        // Both result flags are sent as 1 for true and -1 for false, so 0 never appears as a
        // result value; for example signRet false and pcfgRet true send signRet -1 and pcfgRet 1.
        re.signRet = signRet ? 1 : -1;
        re.sign = sign;

        re.pcfgRet = pcfgRet ? 1 : -1;
        re.pcfgErr = pcfgErr;
        // No guard stops repeat calls; each call builds and sends a new 19011 request.
        JsClient.instance.Request("19011", re);
    }

    /// <summary>
    /// Turns each sample into one Request19001.DataList at the same index and sends the whole batch
    /// in a single request; for example two samples, the first with three heroes and a null
    /// npcHeros, produce a dataList of length 2 whose first entry has a three-element sheroAttList
    /// and no oheroAttList.
    /// </summary>
    public void Req19001(List<MiscMgr.SampingInfo> sampingList)
    {
        Request19001 re = new Request19001();
        // The output array is sized from sampingList.Count, so sampingList must not be null; an
        // empty list still sends a request with a zero-length dataList.
        re.dataList = new Request19001.DataList[sampingList.Count];
        for (int i = 0; i < sampingList.Count; i++)
        {
            MiscMgr.SampingInfo info = sampingList[i];
            Request19001.DataList list = new Request19001.DataList();
            list.checkNum = info.checkNum;
            list.timeSec = info.timeSec;
            list.checkPointId = info.checkPointID;
            // A null heros list leaves sheroAttList unassigned, while an empty list yields a
            // zero-length array, so the receiver can see either form.
            if (info.heros != null)
            {
                // The array length matches heros.Count exactly, and index k in sheroAttList always
                // holds the copy of heros[k].
                list.sheroAttList = new Request19001.DataList.HeroAttInfo[info.heros.Count];
                for (int k = 0; k < info.heros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.heros[k];
                    Request19001.DataList.HeroAttInfo att = new Request19001.DataList.HeroAttInfo();
                    // heroId and lv are the only fields cast, to int; the stats are assigned
                    // directly, so their types must already match the request fields.
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    // reportInfo is built only when the source has one; otherwise att.reportInfo
                    // keeps its default, so damage, cure and bearDamage are sent only for heroes
                    // that carry a report.
                    if (atInfo.reportInfo != null)
                    {
                        Request19001.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19001.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.sheroAttList[k] = att;
                }
            }
            // Heroes from npcHeros go to oheroAttList through the same per-field copy as the
            // sheroAttList loop above; a null npcHeros leaves oheroAttList unassigned.
            if (info.npcHeros != null)
            {
                list.oheroAttList = new Request19001.DataList.HeroAttInfo[info.npcHeros.Count];
                for (int k = 0; k < info.npcHeros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.npcHeros[k];
                    Request19001.DataList.HeroAttInfo att = new Request19001.DataList.HeroAttInfo();
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    if (atInfo.reportInfo != null)
                    {
                        Request19001.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19001.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.oheroAttList[k] = att;
                }
            }
            // Each filled entry is stored at its sample's own index, so dataList keeps the order
            // of sampingList.
            re.dataList[i] = list;
        }
        // The whole batch goes out as one 19001 request; its reply reaches Res19001 only once Init
        // has registered that listener.
        JsClient.instance.Request("19001", re);
    }

    //--Res19001#拦截点
    private void Res19001(ServerMessage obj)
    {
        uint code = obj.code;
    }

    /// <summary>
    /// Same conversion as Req19001 but into the Request19003 types and sent under 19003; a field
    /// added to MiscMgr.HeroAttSampingInfo reaches the wire only in the batches whose copy blocks
    /// set it.
    /// </summary>
    public void Req19003(List<MiscMgr.SampingInfo> sampingList)
    {
        Request19003 re = new Request19003();
        re.dataList = new Request19003.DataList[sampingList.Count];
        for (int i = 0; i < sampingList.Count; i++)
        {
            MiscMgr.SampingInfo info = sampingList[i];
            Request19003.DataList list = new Request19003.DataList();
            list.checkNum = info.checkNum;
            list.timeSec = info.timeSec;
            list.checkPointId = info.checkPointID;
            if (info.heros != null)
            {
                list.sheroAttList = new Request19003.DataList.HeroAttInfo[info.heros.Count];
                for (int k = 0; k < info.heros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.heros[k];
                    Request19003.DataList.HeroAttInfo att = new Request19003.DataList.HeroAttInfo();
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    if (atInfo.reportInfo != null)
                    {
                        Request19003.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19003.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.sheroAttList[k] = att;
                }
            }
            if (info.npcHeros != null)
            {
                list.oheroAttList = new Request19003.DataList.HeroAttInfo[info.npcHeros.Count];
                for (int k = 0; k < info.npcHeros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.npcHeros[k];
                    Request19003.DataList.HeroAttInfo att = new Request19003.DataList.HeroAttInfo();
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    if (atInfo.reportInfo != null)
                    {
                        Request19003.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19003.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.oheroAttList[k] = att;
                }
            }
            re.dataList[i] = list;
        }
        JsClient.instance.Request("19003", re);
    }

    //--Res19003#拦截点
    private void Res19003(ServerMessage obj)
    {
        uint code = obj.code;
    }

    /// <summary>
    /// Same conversion again into the Request19005 types and sent under 19005; null heros or
    /// npcHeros lists leave the matching array unassigned here too.
    /// </summary>
    public void Req19005(List<MiscMgr.SampingInfo> sampingList)
    {
        Request19005 re = new Request19005();
        re.dataList = new Request19005.DataList[sampingList.Count];
        for (int i = 0; i < sampingList.Count; i++)
        {
            MiscMgr.SampingInfo info = sampingList[i];
            Request19005.DataList list = new Request19005.DataList();
            list.checkNum = info.checkNum;
            list.timeSec = info.timeSec;
            list.checkPointId = info.checkPointID;
            if (info.heros != null)
            {
                list.sheroAttList = new Request19005.DataList.HeroAttInfo[info.heros.Count];
                for (int k = 0; k < info.heros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.heros[k];
                    Request19005.DataList.HeroAttInfo att = new Request19005.DataList.HeroAttInfo();
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    if (atInfo.reportInfo != null)
                    {
                        Request19005.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19005.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.sheroAttList[k] = att;
                }
            }
            if (info.npcHeros != null)
            {
                list.oheroAttList = new Request19005.DataList.HeroAttInfo[info.npcHeros.Count];
                for (int k = 0; k < info.npcHeros.Count; k++)
                {
                    MiscMgr.HeroAttSampingInfo atInfo = info.npcHeros[k];
                    Request19005.DataList.HeroAttInfo att = new Request19005.DataList.HeroAttInfo();
                    att.heroId = (int)atInfo.heroId;
                    att.attack = atInfo.attack;
                    att.attackPlus = atInfo.attackPlus;
                    att.hp = atInfo.hp;
                    att.maxHp = atInfo.maxHp;
                    att.maxHpPlus = atInfo.maxHpPlus;
                    att.phyDef = atInfo.phyDef;
                    att.phyDefPlus = atInfo.phyDefPlus;
                    att.magDef = atInfo.magDef;
                    att.magDefPlus = atInfo.magDefPlus;
                    att.damageBonus = atInfo.damageBonus;
                    att.damageBonusPlus = atInfo.damageBonusPlus;
                    att.damageReduce = atInfo.damageReduce;
                    att.damageReducePlus = atInfo.damageReducePlus;
                    att.lv = (int)atInfo.lv;
                    if (atInfo.reportInfo != null)
                    {
                        Request19005.DataList.HeroAttInfo.CReportInfo reportInfo = new Request19005.DataList.HeroAttInfo.CReportInfo();
                        reportInfo.damage = atInfo.reportInfo.damage;
                        reportInfo.cure = atInfo.reportInfo.cure;
                        reportInfo.bearDamage = atInfo.reportInfo.bearDamage;
                        att.reportInfo = reportInfo;
                    }
                    list.oheroAttList[k] = att;
                }
            }
            re.dataList[i] = list;
        }
        JsClient.instance.Request("19005", re);
    }

    //--Res19005#拦截点
    private void Res19005(ServerMessage obj)
    {
        uint code = obj.code;
    }
}
