/*
 * Keeps the player's catalogue of portraits and portrait frames. It is built from the
 * profile-picture config with every unit starting at state 2, which the field comments call not
 * bought. UpdateData changes a unit's state as ownership changes, rebuilding the catalogue first
 * if the ID is unknown. Listing methods filter by tab or visibility and sort owned or equipped
 * units ahead of the rest. GetAllAttr sums attributes from every owned or equipped head and frame.
 * One shared attList buffer is reused by each attribute lookup.
 */
using System.Collections.Generic;

/// <summary>
/// One type serves both portraits and frames; atype records which one it is.
/// </summary>
public class PlayerHeadUnit
{
    public int id;                           //ID
    public string icon;                      //图标
    public string name;                      //名称
    public string des;                       //描述
    public int type;                         //玩家头像 品质
    public int state;                        //状态 0：已购买 1：装备中 2：未购买
    public int atype;                        //  1：玩家头像 2：玩家头像框 
    public int time;                         //剩余时间    小于0则永久
    public int isdata;                       //是否有时间, 0：永久  1：限时
    public string eff;                       //展示的特效名
    public int effnum;                       //展示的帧数
}

public class PlayerHerdFrameUnit
{
    public int id;                           //ID
    public string icon;                      //图标
    public string name;                      //名称
    public string des;                       //描述
    public int type;                         //头像框 品质
    public int state;                        //状态 0：已购买 1：装备中 2：未购买
    public int atype;                        //  1：玩家头像 2：玩家头像框 
    public int time;                         //剩余时间    小于0则永久
    public int isdata;                       //是否有时间, 0：永久  1：限时
    public string eff;                       //展示的特效名
    public int effnum;                       //展示的帧数
}


public class PlayerHeadData
{
    public PlayerHeadUnit curHeadUnit;
    /// <summary>
    /// The dictionary and list hold the same unit objects: the dictionary for lookup by id, the
    /// list for config order. A state change made through one shows in the other.
    /// </summary>
    public Dictionary<int, PlayerHeadUnit> _headDic;          //头像数据
    public List<PlayerHeadUnit> _headList;                    //头像数据

    public Dictionary<int, PlayerHeadUnit> _headFrameDic;         //头像框数据
    public List<PlayerHeadUnit> _headFrameList;                   //头像框数据

    public int toggle;

    public bool IsHeadAttr = false;

    /// <summary>
    /// Shared buffer cleared and refilled by every GetAttributeList call. A returned list is
    /// overwritten by the next call, so callers must finish reading it first.
    /// </summary>
    public List<HeadAtt> attList = new List<HeadAtt>();
    
    public PlayerHeadData()
    {
        _headDic = new Dictionary<int, PlayerHeadUnit>();
        _headList = new List<PlayerHeadUnit>();
        _headFrameDic = new Dictionary<int, PlayerHeadUnit>();
        _headFrameList = new List<PlayerHeadUnit>();
        // Fills the catalogue at once, so lookups work right after construction.
        InitData();
    }

    //玩家是否有此头像
    public bool IsHavePlayerHead(int id)
    {
        // Every configured type-1 entry is put in the dictionary regardless of ownership. So this
        // tells whether the id is in the catalogue, not whether it is owned; state carries that.
        if (_headDic.ContainsKey(id))
            return true;
        else
            return false;
    }
    //玩家是否有此头像框
    public bool IsHavePlayerHeadFrame(int id)
    {
        if (_headFrameDic.ContainsKey(id))
            return true;
        else
            return false;
    }
    //玩家是否有此品质
    public bool IsHaveHeadOrFrame(int id)
    {
        // Frames are checked before heads; either match is enough.
        if (_headFrameDic.ContainsKey(id))
            return true;
        if (_headDic.ContainsKey(id))
            return true;

        return false;
    }

    //头像数据初始化
    public void InitData()
    {
        // Config type 1 goes to heads and type 2 to frames; other types are ignored here. Every
        // unit starts at state 2. time copies date when isDate is 1, otherwise it is -1. Effect
        // name and frame count are set only when avatar is non-empty. If an ID is already present
        // the method returns at once, so calling it again over a full catalogue adds nothing.
        var enumerator = CfgMgr.Instance.GetProfilePictureCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.type == 1)
            {
                if (_headDic.ContainsKey(enumerator.Current.Value.id))
                    return;
                PlayerHeadUnit headUnit = new PlayerHeadUnit();
                headUnit.id = enumerator.Current.Value.id;
                headUnit.name = enumerator.Current.Value.name;
                headUnit.des = enumerator.Current.Value.Des;
                headUnit.icon = enumerator.Current.Value.resources;
                headUnit.type = enumerator.Current.Value.showType;
                headUnit.state = 2;
                headUnit.atype = enumerator.Current.Value.type;
                headUnit.isdata = enumerator.Current.Value.isDate;
                if (!string.IsNullOrEmpty(enumerator.Current.Value.avatar))
                {
                    headUnit.eff = enumerator.Current.Value.avatar;
                    headUnit.effnum = enumerator.Current.Value.avatarNum;
                }
                if (enumerator.Current.Value.isDate == 1)
                {
                    headUnit.time = enumerator.Current.Value.date;
                }
                else
                {
                    headUnit.time = -1;
                }
                _headDic.Add(headUnit.id, headUnit);
                _headList.Add(headUnit);
            }
            else if (enumerator.Current.Value.type == 2)
            {
                if (_headFrameDic.ContainsKey(enumerator.Current.Value.id))
                    return;
                PlayerHeadUnit headUnit = new PlayerHeadUnit();
                headUnit.id = enumerator.Current.Value.id;
                headUnit.name = enumerator.Current.Value.name;
                headUnit.des = enumerator.Current.Value.Des;
                headUnit.icon = enumerator.Current.Value.resources;
                headUnit.type = enumerator.Current.Value.showType;
                headUnit.state = 2;
                headUnit.atype = enumerator.Current.Value.type;
                headUnit.isdata = enumerator.Current.Value.isDate;
                if (!string.IsNullOrEmpty(enumerator.Current.Value.avatar))
                {
                    headUnit.eff = enumerator.Current.Value.avatar;
                    headUnit.effnum = enumerator.Current.Value.avatarNum;
                }
                if (enumerator.Current.Value.isDate == 1)
                {
                    headUnit.time = enumerator.Current.Value.date;
                }
                else
                {
                    headUnit.time = -1;
                }
                _headFrameDic.Add(headUnit.id, headUnit);
                _headFrameList.Add(headUnit);
            }
        }
        enumerator.Dispose();
    }

    //更新头像数据
    public void UpdateData(int id, int state)
    {
        // Known IDs only get their state changed; an unknown ID first triggers a full rebuild from
        // config.
        if (!_headDic.ContainsKey(id) && !_headFrameDic.ContainsKey(id))
        {
            // The rebuild skips IDs already present; every type other than 1 is placed among the
            // frames.
            var enumerator = CfgMgr.Instance.GetProfilePictureCfgDic().GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value.type == 1)
                {
                    if (_headDic.ContainsKey(enumerator.Current.Value.id))
                        continue;
                    PlayerHeadUnit headUnit = new PlayerHeadUnit();
                    headUnit.id = enumerator.Current.Value.id;
                    headUnit.name = enumerator.Current.Value.name;
                    headUnit.des = enumerator.Current.Value.Des;
                    headUnit.icon = enumerator.Current.Value.resources;
                    headUnit.type = enumerator.Current.Value.showType;
                    headUnit.state = 2;
                    headUnit.atype = enumerator.Current.Value.type;
                    if (enumerator.Current.Value.isDate == 1)
                    {
                        headUnit.time = enumerator.Current.Value.date;
                    }
                    else
                    {
                        headUnit.time = -1;
                    }
                    _headDic.Add(headUnit.id, headUnit);
                    _headList.Add(headUnit);
                }
                else
                {
                    if (_headFrameDic.ContainsKey(enumerator.Current.Value.id))
                        continue;
                    PlayerHeadUnit headUnit = new PlayerHeadUnit();
                    headUnit.id = enumerator.Current.Value.id;
                    headUnit.name = enumerator.Current.Value.name;
                    headUnit.des = enumerator.Current.Value.Des;
                    headUnit.icon = enumerator.Current.Value.resources;
                    headUnit.type = enumerator.Current.Value.showType;
                    headUnit.state = 2;
                    headUnit.atype = enumerator.Current.Value.type;
                    if (enumerator.Current.Value.isDate == 1)
                    {
                        headUnit.time = enumerator.Current.Value.date;
                    }
                    else
                    {
                        headUnit.time = -1;
                    }
                    _headFrameDic.Add(headUnit.id, headUnit);
                    _headFrameList.Add(headUnit);
                }
            }
            enumerator.Dispose();
        }
        // After any rebuild the state goes to the head if one exists, otherwise to the frame. An
        // ID still missing from config changes nothing.
        if (_headDic.ContainsKey(id))
            _headDic[id].state = state;
        else if (_headFrameDic.ContainsKey(id))
            _headFrameDic[id].state = state;
    }

    //获取头像数据
    public PlayerHeadUnit GetHeadUnit(int id)
    {
        // Null when the id is not a portrait; frames are not searched.
        if (_headDic.ContainsKey(id))
        {
            return _headDic[id];
        }
        return null;
    }

    //获取头像框数据
    public PlayerHeadUnit GetHeadFrameUnit(int id)
    {
        if (_headFrameDic.ContainsKey(id))
        {
            return _headFrameDic[id];
        }
        return null;
    }

    //获取指定头像数据
    public PlayerHeadUnit GetHeadOrFrame(int id)
    {
        // Portraits are searched first, so an id present in both collections resolves to the
        // portrait.
        if (_headDic.ContainsKey(id))
        {
            return _headDic[id];
        }
        if (_headFrameDic.ContainsKey(id))
        {
            return _headFrameDic[id];
        }
        return null;
    }

    //获取头像总数据
    public List<PlayerHeadUnit> GetHeadAllList()
    {
        // Portraits are filtered through PlayerHeadShow, but GetHeadFrameAllList adds every frame
        // unfiltered.
        List<PlayerHeadUnit> list = new List<PlayerHeadUnit>();
        for (int i = 0; i < _headList.Count; i++)
        {
            if (PlayerHeadShow(_headList[i]))
                list.Add(_headList[i]);
        }
        list.Sort(PlayerHeadSort);
        return list;
    }

    //获取头像框总数据
    public List<PlayerHeadUnit> GetHeadFrameAllList()
    {
        List<PlayerHeadUnit> list = new List<PlayerHeadUnit>();
        for (int i = 0; i < _headFrameList.Count; i++)
        {
            list.Add(_headFrameList[i]);
        }
        list.Sort(PlayerHeadSort);
        return list;
    }

    //头像是否展示
    public bool PlayerHeadShow(PlayerHeadUnit unit)
    {
        // Entries with heroID 0 are always shown. Otherwise the entry shows if the player owns the
        // hero, or the hero's quatilyforshow is below PQ_RED, or the player holds at least one of
        // the hero's next_ship prop. A red hero that is not owned and has no such prop is hidden.
        var cfg = CfgMgr.Instance.GetProfilePictureCfg(unit.id);
        if (cfg.heroID != 0)
        {
            if (ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)cfg.heroID)) //拥有这个英雄
                return true;
            var heroCfg = CfgMgr.Instance.GetHerosCfg(cfg.heroID);
            if (heroCfg.quatilyforshow < (int)PROP_QUATILY.PQ_RED)
                return true;
            if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)heroCfg.next_ship).num > 0)
            {
                return true;
            }
        }
        else
        {
            return true;
        }
        return false;
    }

    //获取对应标签页头像数据
    public List<PlayerHeadUnit> GetHeadList(int type)
    {
        // type is compared with the unit's quality field, copied from showType, and hidden entries
        // are dropped as in GetHeadAllList.
        List<PlayerHeadUnit> list = new List<PlayerHeadUnit>();
        for (int i = 0; i < _headList.Count; i++)
        {
            if (_headList[i].type == type && PlayerHeadShow(_headList[i]))
                list.Add(_headList[i]);
        }
        list.Sort(PlayerHeadSort);
        return list;
    }

    //获取对应移除框标签页数据
    public List<PlayerHeadUnit> GetHeadFrameList(int type)
    {
        List<PlayerHeadUnit> list = new List<PlayerHeadUnit>();
        // Tab 0 always yields an empty list. Other tabs match frames by quality with no visibility
        // filter.
        if (type == 0)
        {
            list.Clear();
            return list;
        }
        for (int i = 0; i < _headFrameList.Count; i++)
        {
            if (type == _headFrameList[i].type)
                list.Add(_headFrameList[i]);
        }
        list.Sort(PlayerHeadSort);
        return list;
    }

    //排序算法
    public int PlayerHeadSort(PlayerHeadUnit a, PlayerHeadUnit b)
    {
        //已拥有 0 已装备 1   未拥有 2
        int result = 0;
        // Equipped (1) is folded into owned (0) before comparing. Owned or equipped sorts ahead of
        // any other state, and state 2 sorts after. For a state 1 and b state 2 this yields -1, so
        // a comes first. Equal groups, and any state outside 0, 1 and 2 on the a side, fall to
        // JSUtil.CompareTo on the ids.
        int aState = a.state;
        int bState = b.state;
        if (aState == 1)
        {
            aState = 0;
        }
        if (bState == 1)
        {
            bState = 0;
        }
        if (aState == 0)
        {
            if (bState == 0)
                result = 0;
            else
                result = -1;
        }
        else if (aState == 2)
        {
            if (bState == 2)
                result = 0;
            else
                result = 1;
        }

        if (result == 0)
        {
            result = JSUtil.CompareTo(a.id, b.id);
        }
        return result;
    }

    //获取指定ID可开启属性
    public List<HeadAtt> GetAttributeList(int id)
    {
        // Collects attKey1 to attKey4 from the config row with their values, skipping empty keys,
        // so the result has 0 to 4 entries.
        attList.Clear();
        JSCProfilePictureCfg cfg = CfgMgr.Instance.GetProfilePictureCfg(id);
        if (attList.Count <= 0)
        {
            if (!string.IsNullOrEmpty(cfg.attKey1))
            {
                attList.Add(new HeadAtt(cfg.attKey1, cfg.attValue1));
            }
            if (!string.IsNullOrEmpty(cfg.attKey2))
            {
                attList.Add(new HeadAtt(cfg.attKey2, cfg.attValue2));
            }
            if (!string.IsNullOrEmpty(cfg.attKey3))
            {
                attList.Add(new HeadAtt(cfg.attKey3, cfg.attValue3));
            }
            if (!string.IsNullOrEmpty(cfg.attKey4))
            {
                attList.Add(new HeadAtt(cfg.attKey4, cfg.attValue4));
            }
        }
        return attList;
    }

    //是否有属性
    public bool IsAttrHave(int id)
    {
        if (GetAttributeList(id).Count > 1)
            return true;
        return false;
    }

    //总属性
    public List<HeadAtt> GetAllAttr()
    {
        // Only owned (0) or equipped (1) units count. Attributes are merged by key: two heads
        // giving the same key 10 and 5 produce one entry of 15. A new HeadAtt is made for each
        // first-seen key instead of storing att[j], because att is the shared buffer and is
        // cleared by the next lookup.
        List<HeadAtt> all = new List<HeadAtt>();
        Dictionary<string, HeadAtt> attsByKey = new Dictionary<string, HeadAtt>();
        List<PlayerHeadUnit> heads = GetHeadAllList();
        for (int i = 0; i < heads.Count; i++)
        {
            PlayerHeadUnit unit = heads[i];
            if (unit.state == 0 || unit.state == 1)
            {
                List<HeadAtt> att = GetAttributeList(unit.id);
                for (int j = 0; j < att.Count; j++)
                {
                    if (attsByKey.ContainsKey(att[j].key))
                        attsByKey[att[j].key].AddAttribute(att[j].value);
                    else
                    {
                        HeadAtt headAtt = new HeadAtt(att[j].key, att[j].value);
                        all.Add(headAtt);
                        attsByKey.Add(att[j].key, headAtt);
                    }
                }
            }
        }
        // Frames go through the same merge into the same attsByKey, so a key shared by heads and
        // frames sums across both.
        List<PlayerHeadUnit> frames = GetHeadFrameAllList();
        for (int i = 0; i < frames.Count; i++)
        {
            PlayerHeadUnit unit = frames[i];
            if (unit.state == 0 || unit.state == 1)
            {
                List<HeadAtt> att = GetAttributeList(unit.id);
                for (int j = 0; j < att.Count; j++)
                {
                    if (attsByKey.ContainsKey(att[j].key))
                        attsByKey[att[j].key].AddAttribute(att[j].value);
                    else
                    {
                        HeadAtt headAtt = new HeadAtt(att[j].key, att[j].value);
                        all.Add(headAtt);
                        attsByKey.Add(att[j].key, headAtt);
                    }
                }
            }
        }
        // Final order follows each key's JSUtil attribute index, not the order keys were first
        // met.
        all.Sort(HeadAtt.SortByIndx);
        return all;
    }

    //清空数据
    public void Reset()
    {
        // Leaves the catalogue empty. It stays empty until InitData runs again, or until
        // UpdateData is called with an ID the empty collections do not hold, which triggers a
        // rebuild.
        _headDic.Clear();
        _headList.Clear();
        _headFrameDic.Clear();
        _headFrameList.Clear();
        attList.Clear();
    }
}

public class HeadAtt
{
    public string key;
    public int value;

    public HeadAtt(string key, int value)
    {
        this.key = key;
        this.value = value;
    }

    /// <summary>
    /// Adds to the stored value in place; GetAllAttr relies on this to total repeated keys.
    /// </summary>
    public void AddAttribute(int ve)
    {
        value += ve;
    }

    public int Index
    {
        get
        {
            // Computed through JSUtil.GetAttributeIndex on each read rather than stored.
            return JSUtil.GetAttributeIndex(key);
        }
    }

    public static int SortByIndx(HeadAtt a, HeadAtt b)
    {
        // Comparison for List.Sort, ordering attributes by Index.
        return JSUtil.CompareTo(a.Index, b.Index);
    }
}
