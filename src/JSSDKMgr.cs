/*
 * Sends the client's account, notice, real-name, phone-binding, white-list and hidden-activity
 * HTTP requests, and reads feature switches from the current version's sdkinfo string. Each
 * request builder fills a parameter dictionary, signs some of them with an MD5 over the
 * parameters, and passes it to a JSRequest variant. That variant starts a WWW and, after a short
 * delay, queues it as a JSWWWUnit. ZUpdate polls the queue every frame and hands each finished,
 * failed or stalled request to its callback. Most callbacks answer by dispatching a ZEvent.
 * Passwords go out XOR-encoded with a 16-byte key and written as lowercase hex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using System.Text;
using DRARIRO;

/// <summary>
/// Registered with AllUpdate on construction, so ZUpdate is polled by the game loop; every queued
/// request depends on that polling to ever reach its callback.
/// </summary>
public class JSSDKMgr : IZUpdate
{
    #region Hide
    // The settings "HIDE_ACTIVITY_URL" and "WHITE_LIST_URL" point these at another service.
    public string HIDE_ACTIVITY_URL = PlayerPrefs.GetString("HIDE_ACTIVITY_URL", "http://192.168.1.162:9001/api/client/querySwitch?");
    /// <summary>
    /// Same pattern as HIDE_ACTIVITY_URL: ReqHttpWhiteList replaces it from config outside the
    /// editor, and the value "false" turns the request off.
    /// </summary>
    public string WHITE_LIST_URL = PlayerPrefs.GetString("WHITE_LIST_URL", "http://192.168.1.162:9001/api/client/queryWhite?");
    /// <summary>
    /// Cache for getAppName; the empty string means "not yet resolved".
    /// </summary>
    string _AppName = "";
    /// <summary>
    /// Resolved once and then cached. If currentVS is still null on the first read, the product
    /// name is cached and the sdkinfo override is never applied later.
    /// </summary>
    public string getAppName
    {
        get
        {
            // The cache is tested by emptiness, so an empty product name with no override makes
            // every read redo the lookup.
            if (string.IsNullOrEmpty(_AppName))
            {
                // Fallback when sdkinfo has no AppName_ entry.
                _AppName = Application.productName;
                if (VersionMgr.Instance.currentVS != null)
                {
                    if (VersionMgr.Instance.currentVS.sdkinfo.Contains("AppName_"))
                    {
                        // sdkinfo holds '|'-separated entries; only the first entry containing
                        // AppName_ is used.
                        string[] infoIDs = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
                        for (int i = 0, max = infoIDs.Length; i < max; i++)
                        {
                            if (infoIDs[i].Contains("AppName_"))
                            {
                                // Example: the entry "AppName_Foo" yields "Foo". Replace removes
                                // every occurrence of the prefix, not just the leading one.
                                _AppName = infoIDs[i].Replace("AppName_", "");
                                break;
                            }
                        }
                    }

                }
            }
            return _AppName;
        }
    }
    /// <summary>
    /// Filled only by GetFunctionID in the constructor and stays null unless review mode and the
    /// HideFunctionID switch were on at that moment.
    /// </summary>
    public string[] HideFunctionIDArr;
    #endregion
    #region 隐私概要
    public bool isHideUserAgreements
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("HideUserAgreements");
        }
    }
    #endregion
    #region 登录界面背景图、界面颜色问题
    /// <summary>
    /// Each switch below is a plain substring test on the whole sdkinfo string, so an entry such as
    /// "isMustBeRead_1" also turns on isMustBeRead. A flag name that appears inside another entry
    /// also counts as on.
    /// </summary>
    public bool isNewBackGround
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("NewBackGround");
        }
    }
    public bool isNewLoginDes
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("NewLoginDes");
        }
    }
    public bool isHideBulletin
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("HideBulletin");
        }
    }
    public bool isNewLoginType
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("LoginTypeNew");
        }
    }
    public bool isSetVerColor
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("SetVerColor");
        }
    }
    public bool isHideLoginEff
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("HideLoginEff");
        }
    }
    public bool isMustBeRead
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("isMustBeRead");
        }
    }
    public bool isShowLoginFireEff
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("ShowLoginFireEff");
        }
    }
    public bool isFixFightFormula
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("isFixFightFormula");
        }
    }
    public bool isAutoLogin
    {
        get
        {
            return VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("isAutoLogin");
        }
    }
    public bool isNewMain
    {
        get
        {
            // Unlike the other layout switches, this one also requires review mode.
            return (VersionMgr.Instance.currentVS != null) && VersionMgr.Instance.isReview && VersionMgr.Instance.currentVS.sdkinfo.Contains("isNewMain");
        }
    }
    #endregion
    #region 实名认证
    public const string signKey = "SIGN_KEY_PLACEHOLDER";
    public const string levelKey = "LEVEL_KEY_PLACEHOLDER";
    public string _ZySdkInfo = "";
    /// <summary>
    /// The null check on currentVS comes before ZySdkInfo in the &amp;&amp; chain. This matters
    /// because ZySdkInfo reads currentVS.name without its own check.
    /// </summary>
    public bool isOpenCertification
    {
        get
        {
                return VersionMgr.enabled && VersionMgr.Instance.currentVS != null && !VersionMgr.Instance.isReview && ZySdkInfo.Contains("isOpenCertification");
        }
    }
    public bool isOpenRecharge
    {
        get
        {
            return VersionMgr.enabled && VersionMgr.Instance.currentVS != null && !VersionMgr.Instance.isReview && ZySdkInfo.Contains("isOpenRecharge");
        }
    }
    /// <summary>
    /// Depends only on version state, not on any Certification config entry.
    /// </summary>
    public bool isOpenBindPhone
    {
        get
        {
            return VersionMgr.enabled && VersionMgr.Instance.currentVS != null && !VersionMgr.Instance.isReview;
        }
    }

    /// <summary>
    /// Per-version config entry "Certification&lt;name&gt;" wins over the shared "Certification"
    /// entry. Its sdkinfo is cached and searched by isOpenCertification and isOpenRecharge.
    /// </summary>
    public string ZySdkInfo
    {
        get
        {

            // An empty cache triggers a fresh lookup. A missing entry or one set to "false" leaves
            // it empty, so the lookup and log repeat on every access.
            if (string.IsNullOrEmpty(_ZySdkInfo))
            {
                VersionInfo vsInfo = VersionMgr.Instance.GetvsInfoByName("Certification" + VersionMgr.Instance.currentVS.name);
                if (vsInfo != null)
                {
                    _ZySdkInfo = vsInfo.sdkinfo;
                }else
                {
                    vsInfo = VersionMgr.Instance.GetvsInfoByName("Certification");
                    if (vsInfo != null)
                    {
                        _ZySdkInfo = vsInfo.sdkinfo;
                    }
                }
                if (vsInfo == null)
                {
                    EDebug.Log("ZySdkInfo未找到");
                }
                // "false" is the config value for "nothing enabled"; clearing it stops the
                // Contains checks from matching anything in that word.
                if (_ZySdkInfo == "false")
                    _ZySdkInfo = "";
            }
            return _ZySdkInfo;

        }
    }
    #endregion
    #region 隐藏IAP充值
    #region 是否为审核游戏
    public bool isReviewGame()
    {
        if (VersionMgr.Instance.isReview && VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("ReviewGame"))
            return true;
        else
            return false;
    }
    #endregion
    #region 判断是否为特定功能区
    /// <summary>
    /// Compares against the strings from HideFunctionIDArr. Example: with the entry
    /// "HideFunctionID_3_7", functionID 3 becomes "3" and matches, so this returns true. The review
    /// flags are re-checked on every call, but the array itself is only filled at construction.
    /// </summary>
    public bool isHideFunctionID(int functionID)
    {
        if (VersionMgr.Instance.isReview && VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("HideFunctionID") && HideFunctionIDArr != null)
        {
            for (int i = 0; i < HideFunctionIDArr.Length; i++)
            {
                if (HideFunctionIDArr[i] == functionID.ToString())
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Stores the whole '_'-split entry, so the array also holds the word "HideFunctionID" itself.
    /// That word never equals a number's string, so isHideFunctionID is unaffected.
    /// </summary>
    void GetFunctionID()
    {
        if (VersionMgr.Instance.isReview && VersionMgr.Instance.currentVS != null && VersionMgr.Instance.currentVS.sdkinfo.Contains("HideFunctionID"))
        {
            string[] infoIDs = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
            for (int i = 0, max = infoIDs.Length; i < max; i++)
            {
                if (infoIDs[i].Contains("HideFunctionID"))
                {
                    HideFunctionIDArr = infoIDs[i].Split('_');
                    break;
                }
            }
        }
    }
    #endregion
    #endregion

    #region 更换关服内容

    public const string MustBeReadTile = "[ff0000] Important Notice (Must Read)[-]";
    /// <summary>
    /// Picks the notice text from the number after the first '_' in the first isMustBeRead entry.
    /// Example: "isMustBeRead_2" selects case 2.
    /// </summary>
    public string MustBeReadContent()
    {
        int mustBeReadType = 0;
        string[] infoIDs = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
        for (int i = 0, max = infoIDs.Length; i < max; i++)
        {
            if (infoIDs[i].Contains("isMustBeRead"))
            {
                try
                {
                    // A missing number throws IndexOutOfRange and a non-numeric one throws
                    // FormatException. Either is logged, and the type stays 0.
                    mustBeReadType = Int32.Parse(infoIDs[i].Split('_')[1]);
                }
                catch (Exception ex)
                {
                    EDebug.LogError(ex);
                }
                break;
            }
        }
        // Types 1 and 2 return the two prepared notices. Any other value, including the 0 left by
        // a parse failure, returns an empty string.
        switch (mustBeReadType)
        {
            case 1:
                return
                    "Dear Lord: \n      Due to client adjustment, please [ff0000]download the new game client[-] after seeing this notice (login account, password, and in-game data are unchanged) [ff0000]Search for ‘吃鸡三国’ in App Store[-] The new client will provide you with a smoother and more stable gaming experience~ [ff0000](You will be unable to log in using the older-version client after November 22)[-]\n      If you cannot download the client, please contact official customer service (100200300).";
            case 2:
                return
                    "Dear Lord: \n      Due to client adjustment, please [ff0000]download the new game client[-] after seeing this notice (login account, password, and in-game data are unchanged) [ff0000]Search for ‘吃鸡三国’ in App Store[-] The new client will provide you with a smoother and more stable gaming experience~ [ff0000](You will be unable to log in using the older-version client after November 25)[-]\n      If you cannot download the client, please contact official customer service (100200300).";
            default:
                return "";
        }
    }
    #endregion


    public bool isChannelRecharge = true;

    /// <summary>
    /// Requests waiting for a result. Entries are added through BehaviourUtil.DelayCall and removed
    /// by ZUpdate just before their callback runs.
    /// </summary>
    private List<JSWWWUnit> wwwList = new List<JSWWWUnit>();

    public JSSDKMgr()
    {
        // Must run while VersionMgr already has its review flag and current version, because the
        // hidden-function list is never rebuilt afterwards.
        GetFunctionID();
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// success is true with the response text, or false with either the WWW error text or
    /// "timeout..." from JSWWWUnit.
    /// </summary>
    public delegate void WWWJSCallBack(bool success, string arg);

    #region 请求
    /// <summary>
    /// Sends to Loader.PathUtil.LOGIN_URL with the parameters URL-escaped as UTF-8 and appended
    /// straight onto the URL. The base URL must therefore already end where a query may begin.
    /// </summary>
    public void JSRequest(Dictionary<string, string> parameters, WWWJSCallBack callBack, string log = "JSRequest")
    {
        string query = string.Empty;
        if (parameters != null)
        {
            foreach (KeyValuePair<string, string> data in parameters)
            {
                // Each pair becomes "key=value&". Example: {cmdID=6003, username=a b} gives
                // "cmdID=6003&username=a+b&" before the trailing '&' is cut. EscapeURL turns the
                // space into '+'.
                query += data.Key + "=" + WWW.EscapeURL(data.Value, System.Text.Encoding.UTF8) + "&";
            }
        }
        EDebug.Log(query);
        query = query.Remove(query.Length - 1);
        WWWForm form = new WWWForm();
        // Passing a form makes WWW send a POST. The form carries only one empty field, so every
        // real parameter travels in the URL.
        form.AddField("", "");
        EDebug.Log(EString.EFormat("{0}：", log) + Loader.PathUtil.LOGIN_URL + query);
        // The WWW starts at once. Only its entry into wwwList is deferred, so ZUpdate sees it from
        // the delayed call onward.
        var www = new WWW(Loader.PathUtil.LOGIN_URL + query, form);
        EDebug.Log(www.url);
        BehaviourUtil.DelayCall(0.01f, () =>
        {
            wwwList.Add(new JSWWWUnit(www, callBack));
        });
    }

    /// <summary>
    /// Unlike JSRequest, this sends a GET (no form) and keeps the trailing '&amp;'. Outside the
    /// editor it first reloads HIDE_ACTIVITY_URL from the "HideActivityData_&lt;version name&gt;"
    /// entry, falling back to "HideActivityData".
    /// </summary>
    public void JSRequestHideActivity(Dictionary<string, string> parameters, WWWJSCallBack callBack, string log = "HideActivity")
    {
        if (!Application.isEditor)
        {
            VersionInfo info = VersionMgr.Instance.GetvsInfoByName("HideActivityData_" + VersionMgr.Instance.currentVS.name);
            if (info != null)
            {
                // The config entry's sdkinfo is used as the whole base URL, not as a flag string.
                HIDE_ACTIVITY_URL = info.sdkinfo;
            }else
            {
                info = VersionMgr.Instance.GetvsInfoByName("HideActivityData");
                if (info != null)
                {
                    HIDE_ACTIVITY_URL = info.sdkinfo;
                }
            }
            if (info == null)
            {
                EDebug.Log("隐藏活动数据未配置或配置错误");
            }

            // "false" in config turns the request off; no callback runs in that case.
            if (HIDE_ACTIVITY_URL == "false")
                return;
        }

        string query = string.Empty;
        if (parameters != null)
        {
            foreach (KeyValuePair<string, string> data in parameters)
            {
                query += data.Key + "=" + WWW.EscapeURL(data.Value, System.Text.Encoding.UTF8) + "&";
            }
        }
        var www = new WWW(HIDE_ACTIVITY_URL + query);
        EDebug.Log("JSRequestHideActivity:" + www.url);
        BehaviourUtil.DelayCall(0.01f, () =>
        {
            wwwList.Add(new JSWWWUnit(www, callBack));
        });
    }

    /// <summary>
    /// Same POST-with-URL-query scheme as the first JSRequest, but the caller supplies the base URL
    /// and no log label is written.
    /// </summary>
    public void JSRequest(string url, Dictionary<string, string> parameters, WWWJSCallBack callBack)
    {
        string query = string.Empty;
        if (parameters != null)
        {
            foreach (KeyValuePair<string, string> data in parameters)
            {
                query += data.Key + "=" + WWW.EscapeURL(data.Value, System.Text.Encoding.UTF8) + "&";
            }
        }
        EDebug.Log(query);
        query = query.Remove(query.Length - 1);
        WWWForm form = new WWWForm();
        form.AddField("", "");
        var www = new WWW(url + query, form);
        EDebug.Log(www.url);
        BehaviourUtil.DelayCall(0.01f, () =>
        {
            wwwList.Add(new JSWWWUnit(www, callBack));
        });
    }

    public void ZUpdate()
    {
        // Walks backwards so RemoveAt(i) does not shift entries that have not been visited yet.
        for (int i = wwwList.Count - 1; i >= 0; i--)
        {
            if (wwwList[i].JSwww != null)
            {
                // The error is checked before isDone. Reading it also runs the timeout check in
                // JSWWWUnit, which refreshes the stall timer whenever progress moves.
                if (!string.IsNullOrEmpty(wwwList[i].error))
                {
                    JSWWWUnit unit = wwwList[i];
                    // The unit leaves the list before its callback runs. A callback that throws,
                    // or queues new work, therefore cannot cause the same unit to be reported
                    // twice.
                    wwwList.RemoveAt(i);
                    unit.callback(false, unit.error);
                    unit.Dispose();
                }
                else if (wwwList[i].isDone)
                {
                    // Finished with no error: the response body is passed as the argument.
                    JSWWWUnit unit = wwwList[i];
                    wwwList.RemoveAt(i);
                    unit.callback(true, unit.JSwww.text);
                    unit.Dispose();
                }
            }
        }
    }
    #endregion

    // 游客登录
    #region fastLogin
    public void ReqHttpFastLogin()
    {

        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("checkID", PluginsSdkMgr.DeviceID);
        dict.Add("cmdID", "6011");
        // A userType of 0 or less is sent as "2"; this fallback is repeated in every request
        // builder below.
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        // The sign is computed before it is added, so it covers every other parameter but not
        // itself.
        dict.Add("sign", GetSign(dict));
        JSRequest(dict, JSRequestFastLoginCallBack, "JSRequest");
    }
    #endregion

    #region 修改密码
    public void ReqHttpChangePassWord(string username, string beforPassWord, string curPassWord)
    {
        EDebug.LogWarning("curPassWord");
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("checkID", PluginsSdkMgr.DeviceID);
        dict.Add("cmdID", "6009");
        dict.Add("newPassword", PasswordEncrypt(curPassWord));
        dict.Add("oldPassword", PasswordEncrypt(beforPassWord));
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        dict.Add("username", username);
        dict.Add("sign", GetSign(dict));
        JSRequest(dict, JSRequestChangePassWordCallBack, "JSRequest");
    }
    #endregion

    // 登录
    #region Login



    public void ReqHttpRegister(string username, string password, string phoneNumber = "")
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("checkID", PluginsSdkMgr.DeviceID);
        dict.Add("cmdID", "6001");
        dict.Add("password", PasswordEncrypt(password));
        dict.Add("phoneNumber", phoneNumber);
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        dict.Add("username", username);
        dict.Add("sign", GetSign(dict));
        // Raised before the request leaves, so listeners can react to the attempt; SDKLOGINSUCCESS
        // or SDKLOGINERROR follows from JSRequestLoginCallBack.
        ZEventCenter.DispatchEvent(new ZEvent("LOGIN_SERVER_CONNECTION"));
        JSRequest(dict, JSRequestLoginCallBack, "JSRequest");
    }

    // 登录请求
    public void ReqHttpLogin(string username = "", string password = "123456")
    {

        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("checkID", PluginsSdkMgr.DeviceID);
        dict.Add("cmdID", "6003");
        dict.Add("password", PasswordEncrypt(password));
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        dict.Add("username", username);
        dict.Add("sign", GetSign(dict));
        ZEventCenter.DispatchEvent(new ZEvent("LOGIN_SERVER_CONNECTION"));
        JSRequest(dict, JSRequestLoginCallBack, "JSRequest");
    }
    #endregion

    #region 登录公告
    /// <summary>
    /// 发送登录公告请求-stopTaking
    /// </summary>
    public void ReqHttpBulletinStopTaking()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // This and the later bulletin, certification and phone requests carry neither checkID nor
        // sign.
        dict.Add("cmdID", "6017");
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        dict.Add("serverType", "3");
        JSRequest(dict, JSRequestBulletinStopTakingCallBack, "JSRequest");
    }
    /// <summary>
    /// 发送登录公告请求-Bulletin
    /// </summary>
    public void ReqHttpBulletin()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "6015");
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        // Review builds ask with serverType "2", others with "1"; the stop-notice request above
        // always uses "3".
        dict.Add("serverType", VersionMgr.Instance.isReview ? "2" : "1");
        JSRequest(dict, JSRequestBulletinCallBack, "JSRequest");
    }
    #endregion

    #region 屏蔽测试活动
    public void ReqHttpHideActivity()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "3007");
        JSRequestHideActivity(dict, JSRequestHideActivityBack, "HideActivity");
    }
    #endregion

    #region 实名认证
    /// <summary>
    /// 向http请求是否是实名认证用户
    /// </summary>
    /// <param name="userID"></param>
    public void ReqIsCertification(string userID = "")
    {

        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "6025");
        dict.Add("userID", userID);//玩家userID
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        JSRequest(dict, JSRequestIsCertificationCallBack, "JSRequest");
    }
    /// <summary>
    /// 向http提交认证请求
    /// </summary>
    /// <param name="userID">玩家userID</param>
    /// <param name="identifyName">认证 姓名</param>
    /// <param name="identifyNum">认证 身份证</param>
    public void ReqCerCertification(string userID = "", string identifyName = "", string identifyNum = "")
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "6019");
        dict.Add("userID", userID);
        dict.Add("identifyName", identifyName);
        dict.Add("identifyNum", identifyNum);
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        JSRequest(dict, JSRequestCertificationCallBack, "JSRequest");
    }
    #endregion

    #region 手机绑定
    /// <summary>
    /// 请求手机验证码
    /// </summary>
    public void ReqGetSecurityCode(string username = "", string phoneNumber = "")
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "6118");
        dict.Add("username", username);
        dict.Add("phoneNumber", phoneNumber);
        dict.Add("userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2");
        JSRequest(dict, JSRequestGetSecurityCodeCallBack, "JSRequest");
    }

	/// <summary>
	/// 请求开启手机绑定
	/// </summary>
	public void ReqBindingIphone(uint securityCode, string userName = "", string phoneNumber = "" )
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict.Add( "cmdID", "6120" );
		dict.Add( "username", userName );
		dict.Add( "phoneNumber", phoneNumber );
		dict.Add( "securityCode", securityCode.ToString() );
		dict.Add( "userType", VersionMgr.Instance.userType > 0 ? VersionMgr.Instance.userType.ToString() : "2" );

		JSRequest( dict, JSRequestBindingIphoneCallBack, "JSRequest" );
	}
	#endregion
	#region 白名单
	/// <summary>
	/// Returns false when the request is not sent: no WhiteListData config outside the editor, or a
	/// URL set to "false". In those cases JSRequestWhiteListBack never runs and no EV_WHITE_LIST is
	/// raised. Returns true once the request is queued.
	/// </summary>
	public bool ReqHttpWhiteList()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cmdID", "3033");
        string log = string.Empty;
        if (!Application.isEditor)
        {
            VersionInfo info = VersionMgr.Instance.GetvsInfoByName("WhiteListData_" + VersionMgr.Instance.currentVS.name);
            if (info != null)
            {
                WHITE_LIST_URL = info.sdkinfo;
            }else
            {
                info = VersionMgr.Instance.GetvsInfoByName("WhiteListData");
                if (info != null)
                {
                    WHITE_LIST_URL = info.sdkinfo;
                }
            }
            // Here a missing config entry stops the request. By contrast, JSRequestHideActivity
            // goes on with the previous URL.
            if(info == null)
            {
                EDebug.Log("白名单数据未配置");
                return false;
            }

            if (WHITE_LIST_URL == "false")
                return false;
        }

        if (dict != null)
        {
            foreach (KeyValuePair<string, string> data in dict)
            {
                log += data.Key + "=" + WWW.EscapeURL(data.Value, System.Text.Encoding.UTF8) + "&";
            }
        }
        // GET to the configured URL with "cmdID=3033&" appended, trailing '&' kept.
        var www = new WWW(WHITE_LIST_URL + log);
        EDebug.Log("JSRequestWhiteList:" + www.url);

        BehaviourUtil.DelayCall(0.01f, () =>
        {
            wwwList.Add(new JSWWWUnit(www, JSRequestWhiteListBack));
        });
        return true;
    }

    /// <summary>
    /// Parses the reply with the same HideActivityData type as the hidden-activity reply. Only a
    /// data field equal to "0" counts as white-listed.
    /// </summary>
    void JSRequestWhiteListBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http白名单！！！" + arg);
            if (!string.IsNullOrEmpty(arg) && arg.Contains("code") && arg.Contains("data"))
            {
                // The "code"/"data" substring checks keep error text and empty bodies away from
                // the JSON parser.
                var result = JSON.parse<SDKData.HideActivityData>(arg);
                if (result.data == "0")
                {
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_WHITE_LIST", true));
                    return;
                }
            }
        }
        else
        {
            EDebug.Log("http白名单！！！失败" + arg);
        }
        // Reached on any failure, a missing field, or a data value other than "0", so listeners
        // always get exactly one EV_WHITE_LIST per sent request.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_WHITE_LIST", false));
    }

    #endregion
    #region 登录HTTP请求
    /// <summary>
    /// Builds "k1=v1&amp;k2=v2&amp;...&amp;key=&lt;signKey&gt;" from the unescaped values and
    /// returns its MD5 via Util.MD5Encrypt. The string follows the dictionary's enumeration order,
    /// so reordering the Add calls in a builder can change the signature.
    /// </summary>
    string GetSign(Dictionary<string, string> parameters)
    {
        string log = "";
        Dictionary<string, string>.Enumerator enumer = parameters.GetEnumerator();
        while (enumer.MoveNext()) {
            log += EString.EFormat("{0}={1}&",enumer.Current.Key, enumer.Current.Value );
        }
        enumer.Dispose();
        // The key goes last, after every parameter pair.
        log += EString.EFormat("key={0}",signKey );
        log = Util.MD5Encrypt(log);
        return log;
    }

    void JSRequestFastLoginCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log( EString.EFormat( "http{0}成功！！！", "游客登陆" ) + arg);
            // Both branches raise EV_FAST_LOGIN with the text. Listeners cannot tell success from
            // failure by the event name, only by its argument (response body or error text).
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FAST_LOGIN",arg));
        }
        else
        {
            EDebug.Log( EString.EFormat( "http{0}失败！！！", "游客登陆" ) + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FAST_LOGIN", arg));
        }
    }

    void JSRequestChangePassWordCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log( EString.EFormat( "http{0}成功！！！", "修改密码" ) + arg);
            // As with fast login, success and failure share one event name and differ only in the
            // argument.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CHANGE_PASSWORD", arg));
        }
        else
        {
            EDebug.Log( EString.EFormat( "http{0}失败！！！", "修改密码" ) + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CHANGE_PASSWORD", arg));
        }
    }

    void JSRequestLoginCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http登录成功！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("SDKLOGINSUCCESS", arg));
        }
        else
        {
            EDebug.Log("http登录失败！！！" + arg);
            // No argument on failure, so the error text only reaches the log.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("SDKLOGINERROR"));
        }
    }

    void JSRequestHideActivityBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http屏蔽活动！！！" + arg);
            // Failures and unexpected bodies are only logged; nothing is dispatched for hidden
            // activities.
            if (!string.IsNullOrEmpty(arg) && arg.Contains("code") && arg.Contains("data"))
            {
                var result = JSON.parse<SDKData.HideActivityData>(arg);
                // Only code 0 applies the hide list, passing data and data_type on to the activity
                // data.
                if (result.code==0)
                {
                    ALDAREX.GameDataMgr.activityData.SetHideActivity(result.data, result.data_type);
                }
            }
        }
        else
        {
            EDebug.Log("http屏蔽活动！！！失败" + arg);
        }
    }

    void JSRequestBulletinStopTakingCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http停服登录公告获取成功！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REQ_BULLETINSTOP_SUCCESS", arg));
        }
        else
        {
            EDebug.Log("http停服登录公告获取失败！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REQ_BULLETINSTOP_ERROR"));
        }
    }
    void JSRequestBulletinCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http登录公告获取成功！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REQ_BULLETIN_SUCCESS", arg));
        }
        else
        {
            EDebug.Log("http登录公告获取失败！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("REQ_BULLETIN_ERROR"));
        }
    }

    void JSRequestIsCertificationCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http实名认证获取成功！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CERTIFICATION_HAVE", arg));
        }
        else
        {
            EDebug.Log("http实名认证获取失败！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CERTIFICATION_DONTHAVE"));
        }
    }

    void JSRequestCertificationCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http请求实名认证成功！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CERTIFICATION_SUCCESS", arg));
        }
        else
        {
            EDebug.Log("http请求实名认证失败！！！" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CERTIFICATION_FAILURE"));
        }
    }

    void JSRequestGetSecurityCodeCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http获取手机验证码成功" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GETSECURITYCODE_SUCCESS", arg));
        }
        else
        {
            EDebug.Log("http获取手机验证码失败" + arg);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GETSECURITYCODE_FAILURE"));
        }
    }

    void JSRequestBindingIphoneCallBack(bool success, string arg)
    {
        if (success)
        {
            EDebug.Log("http获取手机绑定成功" + arg);
            CEvent.ZEventCenter.DispatchEvent( new CEvent.ZEvent( "BINDINGIPHONE_SUCCESS", arg ) );
        }
        else
        {
            EDebug.Log("http获取手机绑定失败" + arg);
            CEvent.ZEventCenter.DispatchEvent( new CEvent.ZEvent( "BINDINGIPHONE_FAILURE" ) );
        }
    }


    #endregion

    #region 加密解密
    private byte[] encryptKey = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    /// <summary>
    /// UTF-8 bytes are XOR-encoded and then written as lowercase hex, two characters per byte.
    /// PasswordDecrypt reverses both steps.
    /// </summary>
    public string PasswordEncrypt(string password)
    {
        string passwordString = "";
        byte[] passwordBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(password);
        passwordBytes = PasswordEncrypt(passwordBytes);
        passwordString = GetStringByByte(passwordBytes);
        return passwordString;
    }

    public string PasswordDecrypt(string password)
    {
        string passwordString = "";
        byte[] passwordBytes = GetByteByString(password);
        passwordBytes = PasswordDecrypt(passwordBytes);
        passwordString = System.Text.Encoding.GetEncoding("utf-8").GetString(passwordBytes);
        return passwordString;
    }

    /// <summary>
    /// Changes the passed array in place and returns that same array. Because XOR with the same key
    /// bytes undoes itself, PasswordDecrypt reverses this exactly.
    /// </summary>
    public byte[] PasswordEncrypt(byte[] bytes)
    {
        for (int i = 0; i < bytes.Length; i++)
        {
            // The key repeats every 16 bytes: byte 17 uses key[0] again.
            int num = i % 16;
            bytes[i] = (byte)(encryptKey[num] ^ bytes[i]);
        }
        return bytes;
    }

    /// <summary>
    /// Same operation as PasswordEncrypt, since a ^ k ^ k == a; it also overwrites its input.
    /// </summary>
    public byte[] PasswordDecrypt(byte[] bytes)
    {
        for (int i = 0; i < bytes.Length; i++)
        {
            int num = i % 16;
            bytes[i] = (byte)(bytes[i] ^ encryptKey[num]);
        }
        return bytes;
    }

    /// <summary>
    /// Output length is always twice the input length. Example: {0x3c, 0x05} gives "3c05".
    /// </summary>
    public string GetStringByByte(byte[] byteArray)
    {
        string str = "";
        for (int i = 0; i < byteArray.Length; i++)
        {
            string str16 = Get16str(byteArray[i]);
            if (str16.Length == 1)
            {
                str16 = "0" + str16;
            }
            str = str + str16;
        }
        return str;
    }

    /// <summary>
    /// 将byte转为16进制
    /// </summary>
    /// <param name="byte10"></param>
    /// <returns></returns>
    public string Get16str(byte byte10)
    {
        // Splits the byte into high and low nibble. Example: 60 gives 60/16 = 3 and 60%16 = 12, so
        // "3" + "c" = "3c". Both halves always produce one character.
        int int10 = (int)byte10;
        int byte16a = int10 / 16;
        int byte16b = int10 % 16;
        string str = Get16Str(byte16a) + Get16Str(byte16b);
        return str;
    }

    /// <summary>
    /// 10进制数字转换16进制字符串
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public string Get16Str(int num)
    {
        // Expects 0 to 15, as Get16str supplies: 0–9 map to digits and 10–15 to lowercase a–f. A
        // value above 15 falls through the switch and yields an empty string.
        string str = "";
        if (num < 10)
        {
            str += num.ToString();
        }
        else
        {
            switch (num)
            {
                case 10:
                    str += "a";
                    break;

                case 11:
                    str += "b";
                    break;

                case 12:
                    str += "c";
                    break;

                case 13:
                    str += "d";
                    break;

                case 14:
                    str += "e";
                    break;

                case 15:
                    str += "f";
                    break;
            }
        }
        return str;
    }

    /// <summary>
    /// Reads two characters per byte. An odd-length string has its last character ignored. Example:
    /// "3c05" gives {60, 5}.
    /// </summary>
    public byte[] GetByteByString(string str)
    {
        int len = str.Length / 2;
        byte[] byteArray = new byte[len];
        for (int i = 0; i < len; i++)
        {
            string str16 = str.Substring(i * 2, 2);
            byteArray[i] = Get16byte(str16);
        }
        return byteArray;
    }

    /// <summary>
    /// High digit times 16 plus low digit; "3c" gives 3*16 + 12 = 60. The string must have at least
    /// two characters.
    /// </summary>
    public byte Get16byte(string str)
    {
        int int16 = Get16BytebyStr(str[0].ToString());
        int int16_2 = Get16BytebyStr(str[1].ToString());
        int int10 = int16 * 16 + int16_2;
        return (byte)int10;
    }

    /// <summary>
    /// 16进制单个字符串转10进制
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public int Get16BytebyStr(string num)
    {
        // Only lowercase a–f are matched by name. Anything else goes to int.Parse, so "A" or "g"
        // throws a FormatException and a digit returns its value.
        int int16 = 0;
        switch (num)
        {
            case "a":
                int16 = 10;
                break;

            case "b":
                int16 = 11;
                break;

            case "c":
                int16 = 12;
                break;

            case "d":
                int16 = 13;
                break;

            case "e":
                int16 = 14;
                break;

            case "f":
                int16 = 15;
                break;

            default:
                int16 = int.Parse(num);
                break;
        }
        return int16;
    }
    #endregion
}

/// <summary>
/// Pairs one WWW with its callback and adds a stall timeout. The timeout counts from the last
/// moment the download progress changed, not from the start.
/// </summary>
public class JSWWWUnit
{
    public WWW JSwww;
    public JSSDKMgr.WWWJSCallBack callback;
    /// <summary>
    /// Real time of the last progress change, or of construction before any change.
    /// </summary>
    private float lastTime;
    /// <summary>
    /// Progress value seen at the last check, used to detect movement.
    /// </summary>
    private float _progress;
    public JSWWWUnit(WWW _JSwww, JSSDKMgr.WWWJSCallBack _callback)
    {
        JSwww = _JSwww;
        callback = _callback;
        lastTime = Time.realtimeSinceStartup;
    }
    public bool isDone
    {
        get
        {
            return JSwww.isDone;
        }
    }

    /// <summary>
    /// A timeout replaces any WWW error text with "timeout..." and is reported even before isDone.
    /// </summary>
    public string error
    {
        get
        {
            string error = string.Empty;
            error = JSwww.error;
            // Reading this property runs the timeout check, which updates the progress tracking;
            // ZUpdate relies on reading it each frame.
            if (isTimeout == true)
            {
                return "timeout...";
            }

            return error;
        }
    }

    bool isTimeout
    {
        get
        {
            // The gap is measured before lastTime is refreshed, so the check that sees progress
            // move still uses the old interval.
            float timeOutInterval = Time.realtimeSinceStartup - lastTime;
            // Any progress change restarts the 10-second window. Example: a download that advances
            // every few seconds never times out, however long it runs.
            if (JSwww.progress != _progress)
            {
                lastTime = Time.realtimeSinceStartup;
                _progress = JSwww.progress;
            }

            // Times out after more than 10 seconds with no progress while not done. A finished
            // request is never marked as timed out.
            if (timeOutInterval > 10 && !JSwww.isDone)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Disposes the WWW only when it has finished; the reference is cleared either way. Afterwards
    /// the unit must not be polled, since isDone and error read JSwww.
    /// </summary>
    public void Dispose()
    {
        if (JSwww.isDone)
        {
            JSwww.Dispose();
        }
        JSwww = null;

    }
}
