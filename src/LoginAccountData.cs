/*
 * Parses and holds login-side data: the remembered local accounts, saved in PlayerPrefs, and the
 * server list built from the SDK login response. SDKLoginSuccess replaces the server lists and
 * section headers. SDKLoginSuccessNew appends a further batch and inserts its sections ahead of
 * older ones. Both pick CurrentServerUnit from a server flagged last or from the best candidate.
 * SetSercerSectionUnit groups servers ten at a time into sections whose startIndex and endIndex
 * point into _serList, and ServerUnit is the common record both SDK and ResponseServerList data
 * are copied into.
 */
using System.Collections.Generic;
public class ResponseServerList
{
    public uint code;
    public Data data;
    public class Data
    {
        public uint uid;
        public string token;
        public string cchOpenID;
        public ServerData[] servers;
        public class ServerData
        {
            public uint server_id;
            public string name;
            public string showname;
            public string host;
            public uint[] ports;
        }
    }
}
public class ServerUnit
{
    // A server's state as the server list sends it: shown grey, green, yellow and red.
    public const int SERVERSTATE_REPAIR = 0, SERVERSTATE_GOOD = 1, SERVERSTATE_MISSON = 2, SERVERSTATE_FULL = 3;

    public uint server_id;
    public string name;
    public string showname;
    public string host;
    public uint[] ports;

    public int isNew;
    /// <summary>
    /// isRecommend is also compared by size when a default server is chosen, so a larger value
    /// wins.
    /// </summary>
    public int isRecommend;
    /// <summary>
    /// State 9 servers are left out of every list. States 0 to 3 pick the sprites in
    /// GetStateBgName.
    /// </summary>
    public int state;
    public int isLast;
    public int isHas;
    public string startTime;
    public string clientVersion;
    public string lastLoginTime;
    /// <summary>
    /// This is the batch a server came from: 0 for SDKLoginSuccess, or the caller's index for
    /// SDKLoginSuccessNew.
    /// </summary>
    public int index; 
    public SDKData.LoginData sdkLoginData;
}
public class ServerSectionUnit
{
    public int index;
    public string showName;
    public int startIndex;       // 本区间的起始节点
    public int endIndex;         // 本区间的结束节点
}
public class LoginAccountData
{
    public string username; // KEY
    public string password;
    public string curSerhost;

    /// <summary>
    /// When AddCacheAcc is given 0, this holds the server time cut to an int. Accounts are sorted
    /// on it before saving.
    /// </summary>
    public int lastLoginTime;
}

public class LoginData
{
    public int MAXLOGINACCOUNT = 50;//本地最大登录账户数量    

    private string ReadAccPrefsKey = "guid038890142c0239440b88b0fb4735d404";//该常量值禁止修改(防止建议账户数据清空)
    /// <summary>
    /// Each account slot is saved under ReadAccPrefsKey with its slot number appended, and this key
    /// holds how many slots ReadCacheAcc should read back.
    /// </summary>
    private string ReadCountKey = "guid038890142c0239440b88b0fb4735d404ReadCountKey";

    /// <summary>
    /// Usernames are kept parallel to _accounList so Contains can test membership. Every add,
    /// remove and trim updates both lists.
    /// </summary>
    public List<string> _accounKeyList = new List<string>();
    public List<LoginAccountData> _accounList = new List<LoginAccountData>();

    SDKData.LoginData sdkLoginData;

    /// <summary>
    /// AddCacheAcc never caches usernames shorter than USERNAMELENGTH_MIN.
    /// </summary>
    public const int USERNAMELENGTH_MIN = 4;
    public const int USERNAMELENGTH_MAX = 16;
    public const int USERIDCARDLENGTH_MIN = 15;
    public const int USERIDCARDLENGTH_MAX = 18;
    public const int USERREGPHONENUMBER = 11;
    public const int USERREGVETIFICATION_MIN = 2;
    public const int USERREGVETIFICATION_MAX = 8;

    public List<ServerUnit> _serList = new List<ServerUnit>();
    public ServerUnit CurrentServerUnit = new ServerUnit(); // 保存最近一次登录的服务器
    /// <summary>
    /// The recommended and isHas lists hold the same ServerUnit objects as _serList. They are
    /// filtered views, not copies.
    /// </summary>
    public List<ServerUnit> _serRecommendList = new List<ServerUnit>();
    public List<ServerUnit> _serHasList = new List<ServerUnit>();

    /// <summary>
    /// Realtime seconds since startup, stamped each time a server list arrives.
    /// </summary>
    public float beforHpptTime = 0;

    /// <summary>
    /// SDKLoginSuccess sets this to sectionUnitList[2], the highest-numbered range.
    /// </summary>
    public ServerSectionUnit curSectionUnit;
    /// <summary>
    /// When true, neither login handler changes CurrentServerUnit.
    /// </summary>
    public bool isAgain;
    public uint isAuth;
    public uint isTourists;
    public uint isTime;
    /// <summary>
    /// Positions 0 and 1 always hold the index -1 and index 0 sections, and numbered ranges follow
    /// from position 2.
    /// </summary>
    public List<ServerSectionUnit> sectionUnitList = new List<ServerSectionUnit>();

    public LoginData()
    {
        // Accounts are loaded on construction, so both account lists are filled before any login
        // call.
        ReadCacheAcc();
    }

    public void AccListSort()
    {
        // Negating the comparison reverses JSUtil.CompareTo's order on lastLoginTime.
        // WriteCacheAcc trims from the end of this order.
        _accounList.Sort((LoginAccountData a, LoginAccountData b) => {
            return -JSUtil.CompareTo(a.lastLoginTime, b.lastLoginTime);
        });
    }

    public void RemoveCacheAcc(string userName, bool needWrite = true)
    {
        // An unknown name changes nothing, but the cache is still rewritten when needWrite is
        // true.
        if (_accounKeyList.Contains(userName))
        {
            _accounKeyList.Remove(userName);
            _accounList.Remove(_accounList.Find(p => p.username == userName));
        }
        if (needWrite)
            WriteCacheAcc();
    }

    public void AddCacheAcc(string userName, string password, string curSerhost, int lastLoginTime = 0, bool needWrite = true)
    {
        // Null, empty and too-short names are ignored, including rows read back by ReadCacheAcc.
        if (string.IsNullOrEmpty(userName) || userName.Length < USERNAMELENGTH_MIN)
            return;

        // An existing name is updated in place, so each username appears once.
        if (_accounKeyList.Contains(userName))
        {
            int index = _accounList.IndexOf(_accounList.Find(p => p.username == userName));
            _accounList[index].password = password;
            _accounList[index].curSerhost = curSerhost;
            // A zero lastLoginTime means now, so the server time cut to an int is stored instead.
            _accounList[index].lastLoginTime = lastLoginTime == 0 ? (int)ZMG.TimeMgr.serverTime : lastLoginTime;
        }
        else
        {
            LoginAccountData accData = new LoginAccountData();
            accData.username = userName;
            accData.password = password;
            accData.curSerhost = curSerhost;
            accData.lastLoginTime = lastLoginTime == 0 ? (int)ZMG.TimeMgr.serverTime : lastLoginTime;

            _accounList.Add(accData);
            _accounKeyList.Add(accData.username);
        }

        if (needWrite)
            WriteCacheAcc();
    }

    private void WriteCacheAcc()
    {
        // Sorting before trimming decides which accounts survive the MAXLOGINACCOUNT cap.
        AccListSort();

        int maxcount = _accounList.Count;
        if (maxcount > MAXLOGINACCOUNT)
        {
            // Entries are removed from the tail. For example, 53 accounts lose indices 52, 51 and
            // 50, leaving 50.
            for (int i = 0; i < maxcount - MAXLOGINACCOUNT; i++)
            {
                string username = _accounList[maxcount - 1 - i].username;
                if (_accounKeyList.Contains(username))
                    _accounKeyList.Remove(username);
                _accounList.RemoveAt(maxcount - 1 - i);
            }
        }

        // Slots 0 to Count-1 are written in sorted order. Slots from an earlier, longer save stay
        // in PlayerPrefs but are not read, because the saved count limits reading.
        for (int i = 0; i < _accounList.Count; i++)
        {
            string key = ReadAccPrefsKey + i;
            // Fields are joined with ';'. A password containing ';' still reads back, because
            // ReadCacheAcc rejoins the middle fields.
            string value = EString.EFormat("{0};{1};{2};{3}", _accounList[i].username, _accounList[i].password, _accounList[i].curSerhost, _accounList[i].lastLoginTime);
            UnityEngine.PlayerPrefs.SetString(key, value);
        }
        UnityEngine.PlayerPrefs.SetInt(ReadCountKey, _accounList.Count);
        UnityEngine.PlayerPrefs.Save();
    }

    private void ReadCacheAcc()
    {
        // With no saved count, up to MAXLOGINACCOUNT slots are tried, and missing slots are
        // skipped.
        int maxcount = UnityEngine.PlayerPrefs.GetInt(ReadCountKey, MAXLOGINACCOUNT);

        for (int i = 0; i < maxcount; i++)
        {
            string key = ReadAccPrefsKey + i;
            if (UnityEngine.PlayerPrefs.HasKey(key))
            {
                string ss = UnityEngine.PlayerPrefs.GetString(key);
                string[] values = JSUtil.SplitStr_semicolon(ss);
                int lastTime;
                // The username is the first field and host and time are the last two, so
                // everything in between is the password. For example, values {amy1, a, b, srv,
                // 100} give password 'a;b', host 'srv' and time 100. Passing needWrite false
                // avoids a PlayerPrefs write for every row read.
                if (values != null && values.Length >= 4 && int.TryParse(values[values.Length - 1], out lastTime))
                    AddCacheAcc(values[0], string.Join(";", values, 1, values.Length - 3), values[values.Length - 2], lastTime, false);
            }
        }

        // Sorting happens once after all rows are added, because AddCacheAcc sorts only when it
        // writes.
        AccListSort();
    }

	public void SDKLoginSuccess(SDKData.HTTPData sdkData)
	{
		beforHpptTime = UnityEngine.Time.realtimeSinceStartup;
		// All three lists are cleared, so this call replaces any earlier server list.
		_serList.Clear();
		_serRecommendList.Clear();
		_serHasList.Clear();
		sdkLoginData = sdkData.data;

		sectionUnitList.Clear();
		// The two fixed sections, -1 and 0, are added first so they take positions 0 and 1.
		SetSercerSectionUnit(0, -1);
		SetSercerSectionUnit(0, 0);


		ServerUnit resultServerUnit = null;
		bool isGetlast = false;
		for (int i = 0; i < sdkLoginData.servers.Length; i++)
		{
            var serUnit = ServerDataToUnti(sdkLoginData.servers[i]);
            serUnit.sdkLoginData = sdkLoginData;
            serUnit.index = 0;

            // With the hide flag set, servers with id 0, 1 or 2 are skipped.
            if (DRARIRO.PluginsSdkMgr.isHideOldSever && serUnit.server_id < 3)
            {
                continue;
            }
            // State 9 servers reach no list and can never become the current server.
            if (serUnit.state != 9)
			{
				// In review mode only names containing _TS are kept, with the suffix removed.
				// Otherwise such names are dropped.
				if (VersionMgr.Instance.isReview)
                {//极速险服且审核服,应该服名必须是极速,名字加上_TS的
                    if (!serUnit.name.Contains("_TS"))
                    {
                        continue;
                    }
                    serUnit.name = serUnit.name.Replace("_TS", "");
                    _serList.Add(serUnit);
				}
				else
				{
                    if (serUnit.name.Contains("_TS"))
                    {
                        continue;
                    }
					_serList.Add(serUnit);//审核服加_TS到最后  只显示_TS的服
				}
				// The candidate search stops once a server flagged last is seen, and state 0
				// servers are never candidates. Among the rest the higher isRecommend wins, and on
				// a tie the later server with an equal or higher state wins. For example, A
				// (recommend 1, state 1) followed by B (1, 2) gives B.
				if (!isGetlast && serUnit.state != 0)
				{
					if (resultServerUnit == null)
					{//获取推荐值最高、状态最高值的人多
						resultServerUnit = serUnit;
					}
					else if (serUnit.isRecommend > resultServerUnit.isRecommend)
					{
						resultServerUnit = serUnit;
					}
					else if (resultServerUnit.isRecommend == serUnit.isRecommend && serUnit.state >= resultServerUnit.state)
					{
						resultServerUnit = serUnit;
					}
				}
				if (sdkLoginData.servers[i].isRecommend == 1)
				{
		
					{
						_serRecommendList.Add(serUnit);
					}
				}
				if (sdkLoginData.servers[i].isHas == 1)
				{
					_serHasList.Add(serUnit);
				}
				// Every server flagged isLast overwrites CurrentServerUnit, so the last such
				// server in the response wins.
				if (sdkLoginData.servers[i].isLast == 1 && !isAgain)
				{
                    CurrentServerUnit = serUnit;//获取最后一个
					isGetlast = true;
				}
			}
		}

		// The candidate is used only when no server was flagged last and isAgain is false.
		if (!isAgain&&!isGetlast && resultServerUnit != null)
		{
			CurrentServerUnit = resultServerUnit;
		}
		// This keeps CurrentServerUnit non-null for callers.
		if (CurrentServerUnit == null)
		{
			CurrentServerUnit = new ServerUnit();
		}
        //some sort things
        int index = _serList.Count;
        SetSercerSectionUnit(0, index);
        curSectionUnit = sectionUnitList[2];
        index -= 10;
        // Each step rounds up to a multiple of ten, so 15 passes 20 and 5 passes 10.
        for (; index > 0; index -= 10)
        {
            if (index % 10 == 0)
            {
                SetSercerSectionUnit(0, index);
            }
            else
            {
                SetSercerSectionUnit(0, (index / 10 + 1) * 10);
            }
        }
	}



    /// <summary>
    /// Loads another batch into separate lists and builds its sections while _serList still holds
    /// only the older servers. The lists are appended last, and index tags every unit with its
    /// batch.
    /// </summary>
    public void SDKLoginSuccessNew(SDKData.HTTPData sdkData, string serverInfo, int index)
    {
        beforHpptTime = UnityEngine.Time.realtimeSinceStartup;

        List<ServerUnit> newSerList = new List<ServerUnit>();
        List<ServerUnit> newSerRecommendList = new List<ServerUnit>();
        List<ServerUnit> newSerHasList = new List<ServerUnit>();
        sdkLoginData = sdkData.data;

       
        ServerUnit resultServerUnit = null;
        // If the current server is already flagged last, no candidate search runs for this batch.
        bool isGetlast = CurrentServerUnit.isLast == 1;
        for (int i = 0; i < sdkLoginData.servers.Length; i++)
        {
            var serUnit = ServerDataToUnti(sdkLoginData.servers[i]);
            serUnit.sdkLoginData = sdkLoginData;
            serUnit.index = index;

            if (DRARIRO.PluginsSdkMgr.isHideOldSever && serUnit.server_id < 3)
            {
                continue;
            }

            if (serUnit.state != 9)
			{
				if (VersionMgr.Instance.isReview)
				{
					// In review mode the display name becomes the first '|'-separated part of
					// sdkinfo that contains ShowName_, with that text removed.
					string[] vsinfo = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
					for (int j = 0; j < vsinfo.Length; j++)
					{
						if (vsinfo[j].Contains("ShowName_"))
						{//show name
							serUnit.showname = vsinfo[j].Replace("ShowName_", "");
							break;
						}
					}
				}

                // When isHide2000 is set, the _TS filtering is skipped and every server passes.
                if (!VersionMgr.Instance.isHide2000)
                {
                    if (VersionMgr.Instance.isReview)
                    {//极速险服且审核服,应该服名必须是极速,名字加上_TS的
                        if (!serUnit.name.Contains("_TS"))
                        {
                            continue;
                        }
                        serUnit.name = serUnit.name.Replace("_TS", "");
                        newSerList.Add(serUnit);
                    }
                    else
                    {
                        if (serUnit.name.Contains("_TS"))
                        {
                            continue;
                        }
                        newSerList.Add(serUnit);//审核服加_TS到最后  只显示_TS的服
                    }
                }
                else
                {
                    newSerList.Add(serUnit);
                }

				if (!isGetlast && serUnit.state != 0)
				{
					if (resultServerUnit == null)
					{//获取推荐值最高、状态最高值的人多
						resultServerUnit = serUnit;
					}
					else if (serUnit.isRecommend > resultServerUnit.isRecommend)
					{
						resultServerUnit = serUnit;
					}
					else if (resultServerUnit.isRecommend == serUnit.isRecommend && serUnit.state >= resultServerUnit.state)
					{
						resultServerUnit = serUnit;
					}
				}
				if (sdkLoginData.servers[i].isRecommend == 1 )
				{

					newSerRecommendList.Add(serUnit);
				}
				if (sdkLoginData.servers[i].isHas == 1)
				{
					newSerHasList.Add(serUnit);
				}
				if (sdkLoginData.servers[i].isLast == 1 && !isAgain)
				{
                    // Here a server flagged last becomes the candidate instead of being assigned
                    // directly, and the checks below decide.
                    resultServerUnit = serUnit;//获取最后一个
					isGetlast = true;
				}
			}
		}

		if (!isAgain && resultServerUnit != null)
		{
            // A current server already flagged last is replaced only by another flagged-last
            // server with a later lastLoginTime, or with an equal time and the host saved under
            // _lastServerIP. Otherwise the candidate is taken as it is.
            if (CurrentServerUnit.isLast != 0)
            {
                if (resultServerUnit.isLast != 0)
                {
                    long curServerLasttime = JSUtil.StringToLong(CurrentServerUnit.lastLoginTime);
                    long newServerLasttime = JSUtil.StringToLong(resultServerUnit.lastLoginTime);
                    if (newServerLasttime > curServerLasttime)
                    {
                        CurrentServerUnit = resultServerUnit;
                    }
                    else if (newServerLasttime == curServerLasttime)
                    {
                        string serObj = UnityEngine.PlayerPrefs.GetString("_lastServerIP");
                        if (resultServerUnit.host == serObj)
                        {
                            CurrentServerUnit = resultServerUnit;
                        }
                    }
                }
            }
            else
            {
                CurrentServerUnit = resultServerUnit;
            }
		}
		
		if (CurrentServerUnit == null)
		{
			CurrentServerUnit = new ServerUnit();
		}

		//some sort things
		int newSerCount = newSerList.Count;
		// beforeSerIndex shifts the new sections so that their start and end point past the older
		// servers in _serList.
		int beforeSerIndex = _serList.Count;
        int beforSectionCount = sectionUnitList.Count;
       
		// For example, with 25 old servers, 5 existing sections and 12 new servers, this call
		// inserts a section labelled 11-12 covering 35 to 37 at position 2. The loop then inserts
		// one labelled 1-10 covering 25 to 35 at position 3, ahead of all older ranges.
		SetSercerSectionUnit(beforeSerIndex, newSerCount, serverInfo, beforSectionCount);
		newSerCount -= 10;
		for (; newSerCount > 0; newSerCount -= 10)
		{
			if (newSerCount % 10 == 0)
			{
				SetSercerSectionUnit(beforeSerIndex, newSerCount, serverInfo, beforSectionCount);
			}
			else
			{
				SetSercerSectionUnit(beforeSerIndex, (newSerCount / 10 + 1) * 10, serverInfo, beforSectionCount);
			}
		}

		// The lists are appended only after the sections are built, because the offsets above use
		// the old count.
		_serList.AddRange(newSerList);
		_serRecommendList.AddRange(newSerRecommendList);
		_serHasList.AddRange(newSerHasList);
	}

	public void SetSercerSectionUnit(int beforeSercer, int index, string serverInfo = "", int beforeSection = 0)
	{
		ServerSectionUnit section = new ServerSectionUnit();
		// -1 and 0 name the two fixed sections and leave startIndex and endIndex at 0.
		if (index == -1)
		{
			section.showName = JSUtil.FormatUIString(40117); //"推荐区间";
		}
		else if (index == 0)
		{
			section.showName = JSUtil.FormatUIString(40116);//"我的区间";
		}
		else
		{
			int firstSercerIndex = 0;
			// This finds the first number of the block of ten that ends at index or just after it:
			// 20 gives 11, and 25 gives 21.
			if (index % 10 == 0)
			{
			   firstSercerIndex =  ( (index / 10 ) - 1) * 10 + 1;
			}
			else
			{
				firstSercerIndex = (index / 10) * 10 + 1;
			}
			if (string.IsNullOrEmpty(serverInfo))
			{
				section.showName = JSUtil.FormatUIString(40996, firstSercerIndex, index);
			}
			else
			{
				section.showName = EString.EFormat(serverInfo, firstSercerIndex, index);
			}
		   
			// startIndex is zero-based and inclusive, and endIndex is exclusive. For example, the
			// 21-25 range with no offset covers _serList positions 20 to 24.
			section.startIndex = firstSercerIndex + beforeSercer - 1;
			section.endIndex = index + beforeSercer;
		}
		section.index = sectionUnitList.Count;

        int sectionindex = sectionUnitList.Count;
        if (beforeSercer > 0)
        {
            // Batch sections go after the two fixed ones. beforeSection is the list size before
            // this batch, so each later section of the same batch lands right after the previous
            // one and ahead of older batches.
            sectionUnitList.Insert(sectionindex - beforeSection + 2, section);
        }
        else
        {
            sectionUnitList.Add(section);
        }
	}



    /// <summary>
    /// A linear search of _serList by id, which returns null when the id is absent.
    /// </summary>
    public ServerUnit GetServerUnit(uint id)
    {
        for (int i = 0; i < _serList.Count; i++)
        {
            if (_serList[i].server_id == id)
                return _serList[i];
        }
        return null;
    }

    public ServerUnit ServerDataToUnti(SDKData.ServerData ser)
    {
        ServerUnit s = new ServerUnit();
        s.server_id = (uint)ser.server_id;
        s.name = ser.name;
        s.showname = ser.showname;
        s.host = ser.host;

        // A new ports array is made, and each value is cast to uint.
        s.ports = new uint[ser.ports.Length];
        for (int i = 0; i < ser.ports.Length; i++)
        {
            s.ports[i] = (uint)ser.ports[i];
        }

        s.isNew = ser.isNew;
        s.isRecommend = ser.isRecommend;
        s.state = ser.state;
        s.isLast = ser.isLast;
        s.isHas = ser.isHas;
        s.startTime = ser.startTime;
        s.clientVersion = ser.clientVersion;
        s.lastLoginTime = ser.lastLoginTime;

        return s;
    }

    /// <summary>
    /// Only the id, names, host and ports are set. Flags and state stay 0, so such a server gets
    /// the state-0 sprite.
    /// </summary>
    public void AddServer(ResponseServerList.Data.ServerData ser)
    {
        ServerUnit s = new ServerUnit();
        s.server_id = ser.server_id;
        s.name = ser.name;
        s.showname = ser.showname;
        s.host = ser.host;

        s.ports = new uint[ser.ports.Length];
        for (int i = 0; i < ser.ports.Length; i++)
        {
            s.ports[i] = ser.ports[i];
        }

        _serList.Add(s);
    }

    public List<ServerUnit> GetServerList()
    {
        // Returns the live list, not a copy.
        return _serList;
    }

	public string GetStateBgName(ServerUnit _unit)
	{
		// Unknown states keep the same sprite as states 0 and 9.
		string spriname = "zhuangtaihui";
		if (_unit.state == 0)
		{
			spriname = "zhuangtaihui";
		}
		else if (_unit.state == 1)
		{
			spriname = "zhuangtailv";
		}
		else if (_unit.state == 2)
		{
			spriname = "zhuangtaihuang";
		}
		else if (_unit.state == 3)
		{
			spriname = "zhuangtaihong";
		}
		else if (_unit.state == 9)
		{
			spriname = "zhuangtaihui";
		}
		// A recommended server with a state above 0 gets the state-3 sprite, which overrides the
		// mapping above.
		if (_unit.state > 0 && _unit.isRecommend == 1)
		{
			spriname = "zhuangtaihong";
		}
		return spriname;
	}
}

public class LuckyRewardIconUnit
{
    public int[] ids;
    public int[] nums;
    /// <summary>
    /// The given arrays are stored as they are, not copied, and ids[i] pairs with nums[i].
    /// </summary>
    public LuckyRewardIconUnit(int[] _ids, int[] _nums)
    {
        ids = _ids;
        nums = _nums;
    }
    /// <summary>
    /// A single reward is wrapped into one-element arrays.
    /// </summary>
    public LuckyRewardIconUnit(int id, int num)
    {
        ids = new int[1];
        ids[0] = id;
        nums = new int[1];
        nums[0] = num;
    }
}
