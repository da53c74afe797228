/*
 * Runs the login screen: it restores the last account, password and server from PlayerPrefs,
 * listens on ZEventCenter for HTTP login, certification, white-list and server events, and takes a
 * login click through the agreement, certification, HTTP login, server-state and version checks
 * before it opens the socket connection. OnInit reads the stored data, wires every listener and
 * button, and caches the UIInput references that OnOpen and the click handlers use later;
 * OnDestroy removes those listeners again. Asynchronous work is polled in ZUpdate: a time request,
 * a version-list download and a verification-code countdown. The object adds itself to AllUpdate
 * when one of these starts and removes itself as they finish. A nested account section handles
 * username and password login, registration, fast login, password change, history accounts and
 * phone binding, all sharing the locationID, password and curSerhost fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using Loader;
using UI;
using Ixlarel.Asset;
using DRARIRO;

/// <summary>
/// Mediator for LoginUIPanel that also implements IZUpdate, so ZUpdate is driven each frame while
/// AllUpdate holds this object.
/// </summary>
public class Login : UI.MediatorBase<LoginUIPanel>, IZUpdate
{
    /// <summary>
    /// True once ConnectCount has dropped to zero or below, that is, after LoadAllVSCfg has used up
    /// the attempts granted since the last reset to 5.
    /// </summary>
    public bool IsServerClose
    {
        get
        {
            return ConnectCount <= 0;
        }
    }

    /// <summary>
    /// Host for the socket connection. It is overwritten from PlayerPrefs, by the area-selection
    /// event, by a history account, by gmInputIP, and by the current server unit just before
    /// connecting.
    /// </summary>
    public string curSerhost = "192.168.1.160";
    public int port = 20001;
    /// <summary>
    /// Account name shown in the account label and sent in HTTP login. ReadLocationData, the login
    /// forms, history selection and fast login replace it.
    /// </summary>
    string locationID = "0";
    /// <summary>
    /// Persisted by WriteLocationData and sent by the form login, fast login and registration
    /// paths. Several ReqHttpLogin calls in this class pass a fixed literal instead of this field.
    /// </summary>
    string password = "123456";
    string phoneNumber = "0";
    const string WELCOME_TIP = "Dear {0:D} Welcome back！";
    /// <summary>
    /// Event names raised or heard through ZEventCenter. USER_LOGIN_SUCCESS is dispatched by
    /// HttpLoginSuccess on reply code 0 and handled by OnLoginSuccess while the account form is
    /// open.
    /// </summary>
    public const string SELETE_AREA = "SELETE_AREA";
    public const string LOGIN_SELETE_NEW = "LOGIN_SELETE_NEW";
    public const string GM_INPUT_IP = "GM_INPUT_IP";
    public const string USER_LOGIN_SUCCESS = "_USER_LOGIN_SUCCESS";

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.LoginFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    /// <summary>
    /// Seconds left on the verification-code countdown. ZUpdate takes one off about once per second
    /// and puts it back to 60 when it reaches zero.
    /// </summary>
    int securityTime = 60;
    /// <summary>
    /// Host set by the GM_INPUT_IP event. When it is not empty, EnterGame copies it into curSerhost
    /// before saving, so it wins over any other selection.
    /// </summary>
    string gmInputIP = "";
    /// <summary>
    /// Result of SetJSVersion's asset-version comparison, read by CheckVersion. It is reset to true
    /// before each version download, so a failed or timed-out download does not block entry.
    /// </summary>
    bool isSame = true;
    /// <summary>
    /// uid taken from the HTTP login reply, used for the certification request and for the
    /// certification face.
    /// </summary>
    string userID = "";

    /// <summary>
    /// Restores account, password, host and the agreement choice from the PlayerPrefs keys that
    /// WriteLocationData writes, keeping the field defaults for any missing key, and then adds the
    /// resulting account to loginData's cache.
    /// </summary>
    void ReadLocationData()
    {
        if (PlayerPrefs.HasKey("_lastServerIP"))
            curSerhost = PlayerPrefs.GetString("_lastServerIP");
        if (PlayerPrefs.HasKey("_password"))
            password = PlayerPrefs.GetString("_password");
        if (PlayerPrefs.HasKey("_username"))
            locationID = PlayerPrefs.GetString("_username");
        else if (isFirst && VersionMgr.enabled && VersionMgr.Instance.isReview)
        {
            // sdkinfo is a '|' separated list. The first entry containing "mhuser_" is split on
            // '_', and its second and third pieces become account and password; for example
            // "mhuser_abc_xyz" gives "abc" and "xyz".
            string[] arr = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].Contains("mhuser_"))
                {
                    string[] temp = arr[i].Split('_');
                    locationID = temp[1];
                    password = temp[2];
                    break;
                }
            }
        }
        // When no choice has been saved, the checkbox default comes from firstUAPP, which OnInit
        // may have parsed from the "others" version info; any value above zero starts it checked.
        if(PlayerPrefs.HasKey("_agreeUAPP"))
            agreeUAPP = PlayerPrefs.GetInt("_agreeUAPP") > 0;
        else
            agreeUAPP = firstUAPP > 0;

        //首先添加服务器网址
        ALDAREX.GameDataMgr.loginData.AddCacheAcc(locationID, password, curSerhost, 0, true);
    }

    /// <summary>
    /// Persists account, password, host and agreement flag, adds the account to the cache again,
    /// and announces the current server unit's index. It reads CurrentServerUnit.index, so a
    /// current unit must exist when this is called.
    /// </summary>
    void WriteLocationData()
    {
        PlayerPrefs.SetString("_username", locationID);
        PlayerPrefs.SetString("_password", password);
        PlayerPrefs.SetString("_lastServerIP", curSerhost);
        PlayerPrefs.SetInt("_agreeUAPP", agreeUAPP ? 1 : 0);
        // 服务器网址
        ALDAREX.GameDataMgr.loginData.AddCacheAcc(locationID, password, curSerhost, 0, true);
        // Listeners of NewLoginURLDataIndex receive the index of the unit that is current at save
        // time.
        CEvent.ZEventCenter.DispatchEvent(new ZEvent("NewLoginURLDataIndex", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.index));
    }

    /// <summary>
    /// Lays out the widgets, parses the agreement settings, restores the stored data, subscribes to
    /// the login-flow events and wires the buttons. It finishes with InitIxlarelAccount, which
    /// caches the inputs and subscribes the account-form events.
    /// </summary>
    public override void OnInit()
    {
        view.bg_tex.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        JSUtil.SetAnchor(view.bg_tex, 540, -540, 0, 0, go, 2);
        isLoging = false;
        view.fastLogin_go.transform.localPosition = Vector3.up * -450;
        view.Button_login_btn.transform.localPosition = Vector3.up * -384;
        view.login_go.transform.localPosition = Vector3.up * 30;
        view.AccountInfor_go.transform.localPosition = Vector3.up * 30;
        view.UserAgreement_PrivacyPolicy_txt.transform.localPosition = Vector3.up * -480;
        if (VersionMgr.enabled)
        {
            VersionInfo info = VersionMgr.Instance.GetvsInfoByName("others");
            if(info != null)
            {
                string[] arr = info.sdkinfo.Split('|');
                for (int i = 0; i < arr.Length; i++)
                {
                    // Entries look like "uapp_<id>_<name>_<flag>". With at least four parts, the
                    // id and flag are parsed as integers for the agreement links and the checkbox
                    // default; a later matching entry overwrites an earlier one.
                    if (arr[i].StartsWith("uapp_"))
                    {
                        string[] strs = arr[i].Split('_');
                        if(strs.Length >= 4)
                        {
                            uapp_id = int.Parse(strs[1]);
                            uapp_cname = strs[2];
                            firstUAPP = int.Parse(strs[3]);
                        }
                    }
                }
            }
        }

        // Runs after the uapp parse so that firstUAPP is already known when ReadLocationData picks
        // the checkbox default.
        ReadLocationData();
        // event
        ZEventCenter.AddEventListener(Login.GM_INPUT_IP, OnGmInputIP);
        ZEventCenter.AddEventListener(Login.SELETE_AREA, SeleteServerEvent);
        ZEventCenter.AddEventListener("LOGIN_SERVER_CONNECTION", OnStartLogin);
        ZEventCenter.AddEventListener("SDKLOGINSUCCESS", HttpLoginSuccess);
        ZEventCenter.AddEventListener("SDKLOGINERROR", HttpLoginError);
        ZEventCenter.AddEventListener("IF_OPEN_REPAIR_ASSET_BACK", IfOpenRepairAsset);
        // 监听白名单登录进度
        ZEventCenter.AddEventListener("EV_WHITE_LIST", EnterGameReal);
        // 监听实名认证结果
        ZEventCenter.AddEventListener("CERTIFICATION_HAVE", CertificationHave);
        ZEventCenter.AddEventListener("CERTIFICATION_DONTHAVE", CertificationDontHave);

        // With userType 149 on Android or iOS, the SDK plugin receives OnLogoutSuccess instead. In
        // every other case, unless a login is in progress, the account shown in the label is
        // logged in again over HTTP with a fixed password literal.
        UIEventListener.Get(view.Input_change_sp.gameObject).onClick = delegate(GameObject go) {
            if (VersionMgr.Instance.userType == 149)
            {
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    PluginsSdkMgr.Instance.SendMessage("OnLogoutSuccess", "", SendMessageOptions.DontRequireReceiver);
                    return;
                }

                if (isLoging)
                    return;

                locationID = view.Label_cur_accounts_txt.text;
                ALDAREX.JSSDKMgr.ReqHttpLogin(locationID.ToString(), "123456");
                return;
            }
            if (isLoging)
                return;
                
            locationID = view.Label_cur_accounts_txt.text;
            ALDAREX.JSSDKMgr.ReqHttpLogin(locationID.ToString(), "123456");

        };

        // selete area
        UIEventListener.Get(view.Button_login_btn.gameObject).onClick = OnCLickLogin;

        // Area selection is ignored while a login is in progress. With SDK login in use, the
        // selection face opens only after the SDK reports a successful login.
        UIEventListener.Get(view.Button_selete_area_btn.gameObject).onClick = delegate(GameObject go) {
            if (isLoging)
                return;

            if (PluginsSdkMgr.IsLoginClick)
            {
                if (!PluginsSdkMgr.IsLoginSuccess(true))
                    return;

                ALDAREX.FaceCenter.OpenLoginSeleAreaNewFace();
            }
            else
                ALDAREX.FaceCenter.OpenLoginSeleAreaNewFace();
        };

        UIEventListener.Get(view.bulltienBtn_go).onClick = OnClickBulletinBtn;
        UIEventListener.Get(view.RepairAssetBtn_go).onClick = OnClickRepairAssetBtn;
        view.userAPPg_sp.enabled = agreeUAPP;
        UIEventListener.Get(view.userAPP_sp.gameObject).onClick = OnClickUserAPP;
        UIEventListener.Get(view.UserAgreement_PrivacyPolicy_txt.gameObject).onClick = OnClickUAPPHyperlink;

        InitIxlarelAccount();
    }

    /// <summary>
    /// Reads the link id under the last touch position. "ua" and "pp" open the agreement face with
    /// types 1 and 2 plus uapp_id and uapp_cname; any other non-empty id is only logged, and an
    /// empty id does nothing.
    /// </summary>
    void OnClickUAPPHyperlink(GameObject go)
    {
        string url = view.UserAgreement_PrivacyPolicy_txt.GetUrlAtPosition(UICamera.lastWorldPosition);
        switch(url)
        {
            case "ua":
                ALDAREX.FaceCenter.OpenUserAgreementsFace(1, uapp_id, uapp_cname);
                break;
            case "pp":
                ALDAREX.FaceCenter.OpenUserAgreementsFace(2, uapp_id, uapp_cname);
                break;
            default:
                if (!string.IsNullOrEmpty(url))
                    EDebug.Log("OnClickUAPPHyperlink error,url:{0} 没有对应的处理".Format(url));
                break;
        }
    }

    /// <summary>
    /// Flips the agreement choice and its tick sprite. OnCLickLogin and OnClickBindPhone refuse to
    /// go on while it is false; it is persisted only by WriteLocationData.
    /// </summary>
    void OnClickUserAPP(GameObject go)
    {
        agreeUAPP = !agreeUAPP;
        view.userAPPg_sp.enabled = agreeUAPP;
    }

    /// <summary>
    /// Answers IF_OPEN_REPAIR_ASSET, which UpdatePanel dispatches right after hiding this button.
    /// </summary>
    void IfOpenRepairAsset(ZEvent ev)
    {
        view.RepairAssetBtn_go.SetActive(true);
    }

    /// <summary>
    /// Shows the waiting spinner; HttpLoginSuccess and HttpLoginError close it.
    /// </summary>
    void OnStartLogin(ZEvent ev)
    {
        ALDAREX.FaceCenter.OpenRechargeingWhirl();
    }

    /// <summary>
    /// Set by HttpLoginSuccess for any reply code and cleared in OnOpen. Without SDK login,
    /// OnCLickLogin first requests HTTP login until this is true, and EnterGame copies it into
    /// isLoging.
    /// </summary>
    bool islogin = false;
    /// <summary>
    /// Checks run in order, and each failing check returns early: a login already in progress, the
    /// agreement not ticked, certification needed for a non-authenticated non-tourist, no
    /// successful login yet, stale server data, and a server in state 9 waiting for its start time.
    /// Only when all of them pass does EnterGame run.
    /// </summary>
    void OnCLickLogin(GameObject go)
    {
        if (isLoging)
            return;

        if(!agreeUAPP)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(30033));
            return;
        }
        // 开启实名认证，且未成年时，调起认证界面
        if (ALDAREX.JSSDKMgr.isOpenCertification && loginData.isAuth == 0 && loginData.isTourists == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(500326));
            ALDAREX.FaceCenter.OpenCertificationFace(userID);
            return;
        }

        if (PluginsSdkMgr.IsLoginClick)
        {
            if (!PluginsSdkMgr.IsLoginSuccess(true))
                return;
        }
        else
        {
            if (!islogin)
            {
                ALDAREX.JSSDKMgr.ReqHttpLogin(locationID.ToString(), "123456");
                return;
            }
        }

        // Server data counts as stale when no unit is selected, when its state is 0, or when 60*30
        // = 1800 seconds have passed since beforHpptTime.
        if (ALDAREX.GameDataMgr.loginData.CurrentServerUnit == null ||
            ALDAREX.GameDataMgr.loginData.CurrentServerUnit.state == 0 ||
            Time.realtimeSinceStartup - ALDAREX.GameDataMgr.loginData.beforHpptTime >= 60 * 30)
        {
            // isAgain stops an endless loop. The first stale pass requests login again and sets
            // the flag, and HttpLoginSuccess then calls this method again. If the data is still
            // stale on that pass, the flag is cleared and a notice face shows instead of another
            // request.
            if (ALDAREX.GameDataMgr.loginData.isAgain)
            {
                ALDAREX.GameDataMgr.loginData.isAgain = false;
                ALDAREX.FaceCenter.OpenStopBulletinFace(JSUtil.FormatUIString(200053), JSUtil.FormatUIString(200054), NGUIText.Alignment.Center);
                return;
            }
            if(PluginsSdkMgr.IsLoginClick)
                PluginsSdkMgr.Instance.ReqSDKHttpLogin();
            else
                ALDAREX.JSSDKMgr.ReqHttpLogin(locationID.ToString(), "123456");

            ALDAREX.GameDataMgr.loginData.isAgain = true;
            return;
        }
        // For state 9 the click fetches the current time over HTTP and returns. ZUpdate compares
        // that time with the unit's startTime and calls EnterGame; isRequestTime stops a second
        // request while one is pending.
        if (ALDAREX.GameDataMgr.loginData.CurrentServerUnit.state == 9)
        {
            if (!isRequestTime)
            {
                www = new WWW("http://www.114time.com/api/time.php");
                isRequestTime = true;
                startTime = Time.realtimeSinceStartup;
                AllUpdate.AddUpdate(this);
            }
            return;
        }
        EnterGame(null);
    }

    /// <summary>
    /// Handles SDKLOGINSUCCESS. On code 0 it stores the reply, refreshes the labels and continues
    /// to phone binding, certification or the bulletin. Code 10007 without SDK login asks to
    /// register with the stored credentials, and any other code goes to MsgCodeMgr.
    /// </summary>
    private void HttpLoginSuccess(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseRechargeingWhirl();
        islogin = true;
        isLogout = false;
        string json = ev.arg.ToString();
        SDKData.HTTPData httpData = JSON.parse<SDKData.HTTPData>(json);
        if (httpData.code == 0)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(USER_LOGIN_SUCCESS));
            ALDAREX.GameDataMgr.loginData.SDKLoginSuccess(httpData);
            // arg1 and arg2 hold further replies and matching texts, joined by "-fgf-". Each pair
            // i goes to SDKLoginSuccessNew with index i+1, so arg2 must split into at least as
            // many parts as arg1.
            if(ev.arg1 != null)
            {
                string[] txts = { "-fgf-" };
                string[] addrs = ev.arg1.ToString().Split(txts, StringSplitOptions.None);
                string[] txtOks = ev.arg2.ToString().Split(txts, StringSplitOptions.None);
                for (int i = 0; i < addrs.Length; i++)
                {
                    EDebug.Log("newText{0}  {1}".Format(i, addrs[i]));
                    SDKData.HTTPData data = JSON.parse<SDKData.HTTPData>(addrs[i]);
                    ALDAREX.GameDataMgr.loginData.SDKLoginSuccessNew(data, txtOks[i], i+1);
                }
            }
            // Fills the area labels, state sprite and welcome tip from the unit that
            // SDKLoginSuccess made current.
            view.Label_area_name_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname;
            view.Label_area_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.name;
            view.state_sp.spriteName = ALDAREX.GameDataMgr.loginData.GetStateBgName(ALDAREX.GameDataMgr.loginData.CurrentServerUnit);
            view.Label_tip_txt.text = JSUtil.FormatUIString(55, locationID);

            // With no unit, or a server_id of zero or less, the selection face opens so that the
            // player picks a server.
            if (ALDAREX.GameDataMgr.loginData.CurrentServerUnit == null || ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id <= 0)
                ALDAREX.FaceCenter.OpenLoginSeleAreaNewFace();

            // A reply state of 1 opens the phone-binding panel, but only when binding is enabled.
            if (ALDAREX.JSSDKMgr.isOpenBindPhone && httpData.data.state == 1)
                OpenPhoneBind();

            // With certification on, the bulletin waits for the CERTIFICATION_HAVE reply;
            // otherwise BulletinFace runs now, and it may also enter the game on its own.
            if (ALDAREX.JSSDKMgr.isOpenCertification)
            {
                userID = httpData.data.uid.ToString();
                ALDAREX.JSSDKMgr.ReqIsCertification(userID);
            }
            else
            {
                BulletinFace();
            }

        }
        else if (httpData.code == 10007 && !PluginsSdkMgr.IsLoginClick)
        {
            ALDAREX.JSSDKMgr.ReqHttpRegister(locationID, password, "");
        }
        else
        {
            ALDAREX.MsgCodeMgr.AddCode((uint)httpData.code, "login");
        }
        // Runs for every reply code and resumes a click that OnCLickLogin held back because of
        // stale data.
        if (ALDAREX.GameDataMgr.loginData.isAgain)
            OnCLickLogin(null);
    }

    /// <summary>
    /// Handles SDKLOGINERROR. When the SDK allows automatic relogin, a dialog whose confirm button
    /// requests SDK login again is shown; otherwise only a floating message appears.
    /// </summary>
    private void HttpLoginError(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseRechargeingWhirl();
        isLogout = false;
        if (PluginsSdkMgr.Instance.isAutoRelogin())
        {
            Action action = ()=> {
                PluginsSdkMgr.Instance.ReqSDKHttpLogin();
            };

            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50116), DialogType.Middle_Sure, new Action[]{ action }, null, false, true);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Network error, login failed. Please check the network and try again.");
        }

    }

    /// <summary>
    /// Copies isAuth, isTourists and isTimeout into loginData, where OnCLickLogin checks them
    /// again. Either flag at 1 with timeout 0 goes on to BulletinFace; an authenticated account
    /// with timeout 1 or 2 gets its own message; anything else reopens certification. For example,
    /// isAuth 0, isTourists 0 opens the certification face.
    /// </summary>
    private void CertificationHave(ZEvent ev)
    {
        string json = ev.arg.ToString();
        SDKData.IsCertificationData isCertificationData = JSON.parse<SDKData.IsCertificationData>(json);
        loginData.isAuth = isCertificationData.data.isAuth;
        loginData.isTourists = isCertificationData.data.isTourists;
        loginData.isTime = isCertificationData.data.isTimeout;
        if ((loginData.isAuth == 1 && loginData.isTime == 0) || (loginData.isTourists == 1 && loginData.isTime == 0))
            BulletinFace();
        else if (loginData.isAuth == 1 && loginData.isTime == 1)
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(500338));
        else if (loginData.isAuth == 1 && loginData.isTime == 2)
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(500347));
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(500326));
            ALDAREX.FaceCenter.OpenCertificationFace(userID);
        }
    }

    private void CertificationDontHave(ZEvent ev)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "获取实名认证数据失败，网络异常");
    }

    /// <summary>
    /// The bulletin opens at most once per Login instance (isFrist) unless it is hidden. When the
    /// static isAutoLogin is set, it is cleared and EnterGame runs, so one setting gives one
    /// automatic entry.
    /// </summary>
    private void BulletinFace()
    {
        if (isFrist)
        {
            isFrist = false;
            if (!ALDAREX.JSSDKMgr.isHideBulletin)
                ALDAREX.FaceCenter.OpenBulletinFace();
        }
        if (isAutoLogin)
        {
            isAutoLogin = false;
            EnterGame(null);
        }
    }

    /// <summary>
    /// Applies the GM host override, saves the login data and marks the login as in progress from
    /// islogin. A false return from ReqHttpWhiteList goes straight to EnterGameReal; otherwise the
    /// EV_WHITE_LIST listener calls it later.
    /// </summary>
    private void EnterGame(ZEvent ev)
    {
        if (!string.IsNullOrEmpty(gmInputIP))
            curSerhost = gmInputIP;

        WriteLocationData();

        isLoging = islogin;
        // HTTP请求白名单
        if (!ALDAREX.JSSDKMgr.ReqHttpWhiteList())
            EnterGameReal(null);
    }

    /// <summary>
    /// A boolean true argument blocks entry: it clears isLoging and shows UI string 40995. A null
    /// event or any other argument starts the connection.
    /// </summary>
    public void EnterGameReal(ZEvent ev)
    {
        if (ev != null && ev.arg != null && ev.arg is bool && (bool)ev.arg)
        {
            isLoging = false;
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(40995));
        }
        else
            StartServerConnection();
    }

    /// <summary>
    /// Compares the current version's servervs with the unit's clientVersion. On a match, a false
    /// isSame shows a quit dialog. On a mismatch, the "first" version is offered as an update when
    /// it matches the server; otherwise an information dialog shows. Every false return clears
    /// isLoging so the login button works again.
    /// </summary>
    private bool CheckVersion()
    {
        ServerUnit serverUnit = ALDAREX.GameDataMgr.loginData.CurrentServerUnit;

        if (VersionMgr.Instance.currentVS.servervs == serverUnit.clientVersion)
        {
            if (!isSame)
            {
                PluginsSdkMgr.Instance.ShowDialog("Update Reminder", "The current version is too low. Please restart and update the game.", false, "Confirm", "", delegate {
                    Application.Quit();
                });

                isLoging = false;
                return false;
            }
            return true;
        }

        if (VersionMgr.Instance.currentVS.isFirst)
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30030), DialogType.Middle_Sure, null, null);
        else
        {
            // When the "first" version matches the server, confirming stops sub-asset downloads
            // and starts the update to that version.
            var firstInfo = VersionMgr.Instance.GetvsInfoByName(FirstVersion);
            if (firstInfo.servervs == serverUnit.clientVersion)
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30031), DialogType.Yes_No, new System.Action[] { () => {
                    ZMG.SubAssetMgr.Stop();
                    ABCheckUpdate.Instance.UpdateVersion(firstInfo);
                }}, null);
            else
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30030), DialogType.Middle_Sure, null, null);
        }
        isLoging = false;
        return false;
    }


    /// <summary>
    /// Resets the login flags, redraws the panel, grants 5 connection attempts and starts login at
    /// once: SDK login when the SDK reports it is logged in, otherwise HTTP login when a stored
    /// account exists.
    /// </summary>
    public override void OnOpen()
    {
        isLoging = false;
        islogin = false;
        UpdatePanel();
        ConnectCount = 5;

        EDebug.Log("======登录============" + Time.realtimeSinceStartup);
        if (PluginsSdkMgr.IsLoginClick)
        {
            // In SDK mode the account label and the child named "Label" are hidden, because the
            // SDK supplies the identity.
            view.Label_cur_accounts_txt.gameObject.SetActive(false);
            view.mTransform.Find("Label").gameObject.SetActive(false);

            if (!PluginsSdkMgr.IsLoginSuccess(true))
                return;

            PluginsSdkMgr.Instance.ReqSDKHttpLogin();
        }
        else
        {
            if (locationID.Length > 0)
                ALDAREX.JSSDKMgr.ReqHttpLogin(locationID, "123456");
        }

    }

    public override void OnClose()
    {

    }

    /// <summary>
    /// Removes the listeners added in OnInit, plus requestOpenUserLogin, which InitIxlarelAccount
    /// adds; IxlarelAccountDestroy drops the rest of the account-form listeners.
    /// </summary>
    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener(Login.SELETE_AREA, SeleteServerEvent);
        ZEventCenter.RemoveEventListener(GM_INPUT_IP, OnGmInputIP);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER_CONNECTION", OnStartLogin);
        ZEventCenter.RemoveEventListener("SDKLOGINSUCCESS", HttpLoginSuccess);
        ZEventCenter.RemoveEventListener("SDKLOGINERROR", HttpLoginError);
        ZEventCenter.RemoveEventListener("requestOpenUserLogin", OpenUserLogin);
        ZEventCenter.RemoveEventListener("IF_OPEN_REPAIR_ASSET_BACK", IfOpenRepairAsset);
        ZEventCenter.RemoveEventListener("EV_WHITE_LIST", EnterGameReal);
        ZEventCenter.RemoveEventListener("CERTIFICATION_HAVE", CertificationHave);
        ZEventCenter.RemoveEventListener("CERTIFICATION_DONTHAVE", CertificationDontHave);
        IxlarelAccountDestroy();
        base.OnDestroy();
    }

    /// <summary>
    /// Picks the version-text colour from the "verColor" text resource when that is enabled; a load
    /// failure is only logged and the white default stays. It then toggles the effects from
    /// JSSDKMgr flags, hides the sub-panels and asks whether the repair button should show.
    /// </summary>
    void UpdatePanel()
    {
        string verColor = "FFFFFF";
        try
        {
            if (ALDAREX.JSSDKMgr.isSetVerColor)
            {
                TextAsset text = AssetMgr.LoadResource<TextAsset>("verColor");
                if (text != null && !string.IsNullOrEmpty(text.text))
                {
                    verColor = text.text;
                }
            }
        }
        catch (Exception e)
        {
            EDebug.Log(e);
        }
        


        view.mTransform.Find("Texture_effect").gameObject.SetActive(!ALDAREX.JSSDKMgr.isHideLoginEff);
        view.mTransform.Find("Texture_effect/denglujiemian_texiao").gameObject.SetActive(!ALDAREX.JSSDKMgr.isShowLoginFireEff);
        view.mTransform.Find("Texture_effect/UI_denglu_effect").gameObject.SetActive(ALDAREX.JSSDKMgr.isShowLoginFireEff);
        view.mTransform.Find("Texture_effect/UI_Effect_logo_sjz").gameObject.SetActive(ALDAREX.JSSDKMgr.isShowLoginFireEff);

        // NGUI colour markup. For example, colour "FFFFFF" and a stored version "1.0" give
        // "[FFFFFF]The version number:1.0[-]"; with the new login type the label stays empty.
        string verStr = "[{0}]{1}[-]".Format(verColor, "The version number:{0}".Format(PlayerPrefs.GetString("CurrentVersion")));
        view.ClientVer_txt.text = ALDAREX.JSSDKMgr.isNewLoginType ? "" : verStr;
        if (PluginsSdkMgr.IsLoginClick)
            view.Label_tip_txt.gameObject.SetActive(false);
        view.Label_tip_txt.text = string.Empty;

        view.Label_area_name_txt.text = "";
        view.Label_area_txt.text = "";
        view.Label_cur_accounts_txt.text = locationID.ToString();

        view.change_go.SetActive(false);
        view.login_go.SetActive(false);
        view.AccountInfor_go.SetActive(false);
        view.bulltienBtn_go.SetActive(!ALDAREX.JSSDKMgr.isHideBulletin);
        view.RepairAssetBtn_go.SetActive(false);

        ZEventCenter.DispatchEvent(new ZEvent("IF_OPEN_REPAIR_ASSET"));
    }

    public void OnClickRepairAssetBtn(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("REPAIR_ASSET"));
    }

    public void OnClickBulletinBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBulletinFace();
    }

    /// <summary>
    /// The value is kept until the next event; an empty string turns the override off in EnterGame.
    /// </summary>
    private void OnGmInputIP(ZEvent ev)
    {
        gmInputIP = (string)ev.arg;
    }

    /// <summary>
    /// With a Login_area argument, the host comes from GetSerPath and is shown as the area name. A
    /// null argument redraws the name, area and state sprite from CurrentServerUnit.
    /// </summary>
    private void SeleteServerEvent(ZEvent ev)
    {
        if (ev.arg != null)
        {
            Login_area login_area = (Login_area)ev.arg;
            curSerhost = login_area.GetSerPath();
            view.Label_area_name_txt.text = curSerhost;
        }
        else
        {
            view.Label_area_name_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname;
            view.Label_area_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.name;
            view.state_sp.spriteName = ALDAREX.GameDataMgr.loginData.GetStateBgName(ALDAREX.GameDataMgr.loginData.CurrentServerUnit);
        }
    }

    private void ChangeServerNameToIp()
    {
        curSerhost = curSerhost.Replace("外网测试服", "203.0.113.10");
    }

    const string FirstVersion = "first";
    /// <summary>
    /// Ticks count 100 ns, so dividing by 10,000,000 gives seconds and then by 60 gives whole local
    /// minutes since DateTime's zero. The query built from it changes once per minute.
    /// </summary>
    public long GetMinutes
    {
        get
        {
            long t = DateTime.Now.Ticks / 10000000;
            t = t / 60;
            return t;
        }
    }

    /// <summary>
    /// Starts the server connection.
    /// </summary>
    public void StartServerConnection()
    {
        isPause = SubAssetMgr.isPause;
        SubAssetMgr.isPause = true;
        UnzipABAsset.Instance.isPause = true;
        if (VersionMgr.enabled)
        {
            var url = PathUtil.ALLVS_URL;
            // Only http and https URLs get "?<minutes>" appended; a local path is used unchanged.
            url = (url.StartsWith("http:") || url.StartsWith("https:")) ? url + "?" + GetMinutes: url;
            verRequestWWW = new WWW(url);
            isVerRequestTime = true;
            isSame = true;
            startTime = Time.realtimeSinceStartup;
            EDebug.Log("配置路径：" + url);
            AllUpdate.AddUpdate(this);
        }
        else
        {
            LoadAllVSCfg(isPause);
        }
    }

    /// <summary>
    /// Resumes unzip work and restores the saved pause state before deciding. Outside the editor,
    /// and with VersionMgr enabled, a failed CheckVersion stops the connection here.
    /// </summary>
    private void LoadAllVSCfg(bool isPause)
    {
        UnzipABAsset.Instance.isPause = false;
        SubAssetMgr.isPause = isPause;
        if (Application.isEditor || !VersionMgr.enabled ||CheckVersion())
        {
            ZEventCenter.AddEventListener("LOGIN_SERVER", EndServerConnection);
            // Attempts are counted down from 5. A call at zero logs out and resets the count
            // instead of connecting, so five attempts pass and the sixth call without a success in
            // between logs out.
            if (ConnectCount <= 0)
            {
                ALDAREX.Logout();
                ConnectCount = 5;
                return;
            }
            ConnectCount--;
            curSerhost = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.host;
            // Connects to the current unit's host on the first entry of its ports list; ports must
            // not be empty.
            port = (int)ALDAREX.GameDataMgr.loginData.CurrentServerUnit.ports[0];
            EDebug.Log("开始连接服务器:{0}\t{1}\t{2}".Format(curSerhost, port, ConnectCount));
            JsClient.instance.Run(curSerhost, port);

            // The hide-activity request time is recorded just before the request is sent.
            ALDAREX.GameDataMgr.activityData.hideReqTime = Time.time;
            ALDAREX.JSSDKMgr.ReqHttpHideActivity();
        }
    }

    /// <summary>
    /// Handles LOGIN_SERVER once the socket is up. It restores the attempt counters, enables
    /// reconnect in the connection dialog, unsubscribes itself, and sends the game login with the
    /// unit's token and uid; the third argument is 3 in SDK mode and 2 otherwise.
    /// </summary>
    private void EndServerConnection(ZEvent ev)
    {
        EDebug.Log("成功连接服务器:{0}\t{1}\t{2}".Format(curSerhost, port, ConnectCount));
        ConnectCount = 5;
        MsgConnectionDialogFaceMdt.WaitNum = 5;
        MsgConnectionDialogFaceMdt.isReconnect = true;
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", EndServerConnection);
        if (PluginsSdkMgr.IsLoginClick)
            MsgLogin.Instance.ReqLogin(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token, (uint)ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.uid, 3, PluginsSdkMgr.DeviceID);
        else
            MsgLogin.Instance.ReqLogin(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token, (uint)ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.uid, 2, PluginsSdkMgr.DeviceID);
    }

    #region update
    /// <summary>
    /// Static, so shared by every Login instance. isLogout is cleared by both HTTP handlers,
    /// isAutoLogin is used up by BulletinFace, and isLoging blocks clicks while entering the game.
    /// </summary>
    public static bool isLogout = false;
    public static bool isAutoLogin = false;
    public static bool isLoging = false;
    /// <summary>
    /// Stays true until the first OpenUserLogin of the process; it also gates the review-mode
    /// credentials in ReadLocationData.
    /// </summary>
    static bool isFirst = true;

    WWW www;
    float startTime;
    /// <summary>
    /// True while the time request in www is pending; checked by ZUpdate and by OnCLickLogin.
    /// </summary>
    bool isRequestTime = false;
    float downTime = 0;
    /// <summary>
    /// True while the verification countdown runs; set by a successful code reply and cleared when
    /// the countdown ends.
    /// </summary>
    bool isOpenTime = false;
    bool isVerRequestTime = false;
    WWW verRequestWWW;
    /// <summary>
    /// SubAssetMgr's pause state from before StartServerConnection, handed back through
    /// LoadAllVSCfg.
    /// </summary>
    bool isPause = false;
    /// <summary>
    /// Code from the last successful verification reply. 0 means none, and CheckRegNumber rejects
    /// input while it is 0.
    /// </summary>
    uint verification = 0;
    uint isBind = 0;
    bool agreeUAPP = false;
    int ConnectCount = 5;
    int uapp_id = 1;
    string uapp_cname = "";
    int firstUAPP = 1;
    /// <summary>
    /// Per-instance bulletin flag, separate from the static isFirst above.
    /// </summary>
    bool isFrist = true;
    /// <summary>
    /// Lets the first code request through even while the countdown flag is set; after that,
    /// requests are ignored while isOpenTime is true.
    /// </summary>
    bool isFirstSecurityCode = true;
    /// <summary>
    /// True for the login form and false for the registration form; it picks the branch in
    /// OnLoginClick and OnRegisterClick and the success text.
    /// </summary>
    bool isInLogin = true;

    /// <summary>
    /// Three independent pollers share this method. The time and version pollers remove this object
    /// from AllUpdate only when the other request is not pending, and the countdown removes it when
    /// it ends.
    /// </summary>
    public void ZUpdate()
    {
        if (isRequestTime)
        {
            if (www.isDone)
            {
                System.DateTime beijingTime = new System.DateTime(1970, 1, 1);

                // The reply is read as milliseconds since the Unix epoch, and 28,800,000 ms (8
                // hours) is added before the comparison.
                beijingTime = beijingTime.AddMilliseconds(long.Parse(www.text) + 28800000d);
                try
                {
                    // startTime is split on '-' into year, month, day, hour and minute, and
                    // compared at second 0. Entry happens once that time is reached; before that,
                    // the five parts are shown in UI string 30011.
                    string[] strArray = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.startTime.Split('-');
                    if (beijingTime >= new System.DateTime(int.Parse(strArray[0]), int.Parse(strArray[1]), int.Parse(strArray[2]), int.Parse(strArray[3]), int.Parse(strArray[4]), 0))
                    {
                        EnterGame(null);
                    }
                    else
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(30011, strArray[0], strArray[1], strArray[2], strArray[3], strArray[4]));
                }
                catch (Exception e)
                {
                    EnterGame(null);
                    EDebug.LogError(e.ToString());
                }
                isRequestTime = false;

                if (!isVerRequestTime)
                    AllUpdate.RemoveUpdate(this);
            }
            else if (!string.IsNullOrEmpty(www.error) || Time.realtimeSinceStartup - startTime > 5)
            {
                EnterGame(null);
                isRequestTime = false;

                if (!isVerRequestTime)
                    AllUpdate.RemoveUpdate(this);
            }
        }

        if (isOpenTime && ALDAREX.JSSDKMgr.isOpenBindPhone)
        {
            // Frame time adds up until it passes 1 second, then one tick is counted. downTime
            // restarts at 0, so the remainder is dropped and each tick takes at least a second.
            downTime += Time.deltaTime;
            if(downTime > 1f)
            {
                downTime = 0;
                securityTime--;
                view.Label_VerificationTime_txt.text = "{0}S".Format(securityTime);
                view.Label_BindVerification_txt.text = "{0}S".Format(securityTime);

                view.Label_VerificationTime_txt.fontSize = 30;
                view.Label_BindVerification_txt.fontSize = 30;

                // At zero the countdown stops, the stored code is wiped so the old code no longer
                // passes CheckRegNumber, and the labels and 25-point font come back.
                if (securityTime <= 0)
                {
                    isOpenTime = false;
                    securityTime = 60;
                    verification = 0;
                    view.Label_VerificationTime_txt.text = "获取验证码";
                    view.Label_BindVerification_txt.text = "获取验证码";

                    view.Label_VerificationTime_txt.fontSize = 25;
                    view.Label_BindVerification_txt.fontSize = 25;

                    AllUpdate.RemoveUpdate(this);
                }
            }
        }

        if (isVerRequestTime)
        {
            if (verRequestWWW.isDone)
            {
                EDebug.Log("登陆配置:" + verRequestWWW.text);
                // SetJSVersion runs only for an error-free download, and its exceptions are only
                // logged. LoadAllVSCfg continues with the saved pause state in every outcome.
                if (string.IsNullOrEmpty(verRequestWWW.error))
                {
                    try
                    {
                        SetJSVersion(verRequestWWW);
                    }
                    catch (System.Exception e)
                    {
                        EDebug.LogError(e.ToString());
                    }
                }
                isVerRequestTime = false;
                LoadAllVSCfg(isPause);
                if (!isRequestTime)
                    AllUpdate.RemoveUpdate(this);
            }
            else if (!string.IsNullOrEmpty(verRequestWWW.error) || Time.realtimeSinceStartup - startTime > 5)
            {
                EDebug.Log("登陆配置，超时或者报错");
                isVerRequestTime = false;
                LoadAllVSCfg(isPause);
                if (!isRequestTime)
                    AllUpdate.RemoveUpdate(this);
            }
        }
    }

    /// <summary>
    /// Decodes the list as UTF-8 JSON and finds the entry whose name equals the current version's
    /// name. isSame becomes true only when that entry's assetsvs equals clientVer; with no entry it
    /// is false, so CheckVersion asks for a restart.
    /// </summary>
    public void SetJSVersion(WWW www)
    {
        string json = ABCheckUpdate.BytesToString(www.bytes, System.Text.Encoding.UTF8);
        SDKData.JSVersionInfo[] jsVersionInfos = JSON.parse<SDKData.JSVersionInfo[]>(json);
        for (int i = 0; i < jsVersionInfos.Length; i++)
        {
            if (jsVersionInfos[i].name == VersionMgr.Instance.currentVS.name)
            {
                isSame = jsVersionInfos[i].assetsvs == ABCheckUpdate.Instance.clientVer;
                return;
            }
        }
        isSame = false;
    }
    #endregion

    #region 老账号登陆

    /// <summary>
    /// One flag serves both eye toggles, so clicking either flips the shared state, but each click
    /// redraws only its own input.
    /// </summary>
    bool isShowPassword = false;
    /// <summary>
    /// While true, the login button acts as Back and the register button submits the password
    /// change.
    /// </summary>
    bool isChangePassword = false;
    /// <summary>
    /// Set for registration and fast login so that OnLoginSuccess skips its float text; those flows
    /// show a dialog with the credentials instead.
    /// </summary>
    bool isCutImage = false;
    UIInput pwInput;
    UIInput userInput;

    string newPassWord;
    LoginData loginData;


    UIInput regUserNameInput, regPassWordInput, regNumberInput, regVerificationInput;
    UIInput bindPhoneNumInput, bindVerificationInput;

    /// <summary>
    /// Called only when phone binding is on; otherwise the registration and binding inputs stay
    /// null, and the handlers that read them depend on binding being enabled.
    /// </summary>
    private void InitNewInput()
    {
        regUserNameInput = view.Label_RegUserName_txt.GetComponent<UIInput>();
        regPassWordInput = view.Lable_RegPassword_txt.GetComponent<UIInput>();
        regNumberInput = view.Label_RegNumber_txt.GetComponent<UIInput>();
        regVerificationInput = view.Lable_RegVerification_txt.GetComponent<UIInput>();

        bindPhoneNumInput = view.Label_PhoneBindNum_txt.GetComponent<UIInput>();
        bindVerificationInput = view.Lable_BindVerification_txt.GetComponent<UIInput>();
    }

    /// <summary>
    /// Caches the login inputs and loginData, builds the history list and subscribes the account
    /// events that IxlarelAccountDestroy removes. Both eye toggles share isShowPassword.
    /// </summary>
    private void InitIxlarelAccount()
    {
        loginData = ALDAREX.GameDataMgr.loginData;
        userInput = view.userName_txt.GetComponent<UIInput>();
        pwInput = view.password_txt.GetComponent<UIInput>();

        if (ALDAREX.JSSDKMgr.isOpenBindPhone)
            InitNewInput();
        
        OnInitHistoryUI();

        ZEventCenter.AddEventListener("requestOpenUserLogin", OpenUserLogin);
        ZEventCenter.AddEventListener("EV_FAST_LOGIN", OnFastLoginBack);
        ZEventCenter.AddEventListener("EV_CHANGE_PASSWORD", OnChangePassWordBack);
        ZEventCenter.AddEventListener("EV_SELECTHISTORYACC", SelectHistoryAcc);

        ZEventCenter.AddEventListener("GETSECURITYCODE_FAILURE", EventRegVerificationFailure);
        ZEventCenter.AddEventListener("BINDINGIPHONE_SUCCESS", EventBindPhoneSuccess);
        ZEventCenter.AddEventListener("BINDINGIPHONE_FAILURE", EventBindPhoneFailure);

        UIEventListener.Get(view.showPw_sp.gameObject).onClick = delegate(GameObject go)
        {
            isShowPassword = !isShowPassword;
            RefreshPassword(view.showPw_sp, pwInput);
        };

        UIEventListener.Get(view.Sprite_RegShowPw_sp.gameObject).onClick = delegate (GameObject go)
        {
            isShowPassword = !isShowPassword;
            RefreshPassword(view.Sprite_RegShowPw_sp, regPassWordInput);
        };

        UIEventListener.Get(view.login_sp.gameObject).onClick = OnLoginClick;
        UIEventListener.Get(view.register_sp.gameObject).onClick = OnRegisterClick;

        UIEventListener.Get(view.change_sp.gameObject).onClick = OnChangeClick;
        UIEventListener.Get(view.fastLogin_go).onClick = OnFastLogin;

        UIEventListener.Get(view.changePassword_sp.gameObject).onClick = OnChangePassword;
        UIEventListener.Get(view.ReturnLogin_sp.gameObject).onClick = OnRegisterClick;

        UIEventListener.Get(view.NewRegistered_sp.gameObject).onClick = OnLoginClick;
        UIEventListener.Get(view.NewFastLogin_go).onClick = OnFastLogin;

        UIEventListener.Get(view.Determine_sp.gameObject).onClick = OnClickBindPhone;
        UIEventListener.Get(view.Sprite_RegVerification_sp.gameObject).onClick = OnClickRegVerification;
        UIEventListener.Get(view.Sprite_BindVerification_sp.gameObject).onClick = OnClickBindVerification;

        // For the new login type, each sprite is pointed at Atlas_login only when that atlas holds
        // a sprite of the same name. Only direct children of login_go, and of AccountInfor_go when
        // binding is on, are scanned.
        if(ALDAREX.JSSDKMgr.isNewLoginType)
        {
            UIAtlas loginAtlas = AssetMgr.LoadResource<UIAtlas>("UI/Login/Atlas_login");
            if (loginAtlas != null)
            {
                UISprite sp = view.Button_selete_area_btn.GetComponent<UISprite>();
                if (loginAtlas.GetSprite(sp.spriteName) != null)
                    sp.atlas = loginAtlas;

                sp = view.Button_login_btn.GetComponent<UISprite>();
                if (loginAtlas.GetSprite(sp.spriteName) != null)
                    sp.atlas = loginAtlas;
                for (int i = 0; i < view.login_go.transform.childCount; i++)
                {
                    UISprite childSprite = view.login_go.transform.GetChild(i).GetComponent<UISprite>();
                    if (childSprite != null && loginAtlas.GetSprite(childSprite.spriteName) != null)
                        childSprite.atlas = loginAtlas;
                }
                if (ALDAREX.JSSDKMgr.isOpenBindPhone)
                {
                    for (int i = 0; i < view.AccountInfor_go.transform.childCount; i++)
                    {
                        UISprite childSprite = view.AccountInfor_go.transform.GetChild(i).GetComponent<UISprite>();
                        if (childSprite != null && loginAtlas.GetSprite(childSprite.spriteName) != null)
                            childSprite.atlas = loginAtlas;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Stops the history coroutines, drops the cached inputs and removes the account-form
    /// listeners, including OnLoginSuccess in case no login reply ever removed it.
    /// </summary>
    private void IxlarelAccountDestroy()
    {
        OnDestoryHistoryUI();
        pwInput = null;
        userInput = null;
        regUserNameInput = null;
        regPassWordInput = null;
        regNumberInput = null;
        regVerificationInput = null;

        bindPhoneNumInput = null;
        bindVerificationInput = null;

        CEvent.ZEventCenter.RemoveEventListener(Login.USER_LOGIN_SUCCESS, OnLoginSuccess);
        CEvent.ZEventCenter.RemoveEventListener("EV_SELECTHISTORYACC", SelectHistoryAcc);
        ZEventCenter.RemoveEventListener("EV_FAST_LOGIN", OnFastLoginBack);
        ZEventCenter.RemoveEventListener("EV_CHANGE_PASSWORD", OnChangePassWordBack);

        ZEventCenter.RemoveEventListener("GETSECURITYCODE_FAILURE", EventRegVerificationFailure);
        ZEventCenter.RemoveEventListener("BINDINGIPHONE_SUCCESS", EventBindPhoneSuccess);
        ZEventCenter.RemoveEventListener("BINDINGIPHONE_FAILURE", EventBindPhoneFailure);
    }

    #region 登录历史账户
    /// <summary>
    /// History items only grow to match the cached account count and are never destroyed here;
    /// extra ones are hidden by UpdateHistoryItem.
    /// </summary>
    public List<LoginHistoryItem> _historyItemList = new List<LoginHistoryItem>();
    public Dictionary<GameObject, LoginHistoryItem> _historyItemDic = new Dictionary<GameObject, LoginHistoryItem>();
    bool isHistoryOpening;

    TweenPosition historyUITp;
    TweenScale historyUITs;
    TweenAlpha historyUITa;

    Vector3 fromP_history;
    Vector3 toP_history;

    Vector3 fromS_history;
    Vector3 toS_history;

    float fromA_history;
    float toA_history;

    List<uint> delayIDList = new List<uint>();

    /// <summary>
    /// Puts the history panel one depth above the view, fetches its three tweens, starts it closed
    /// and wires the history button and the background mask.
    /// </summary>
    private void OnInitHistoryUI()
    {
        view.history_pn.depth = view.depth + 1;
        historyUITp = view.historyui_go.GetComponent<TweenPosition>();
        historyUITs = view.historyui_go.GetComponent<TweenScale>();
        historyUITa = view.historyui_go.GetComponent<TweenAlpha>();

        fromP_history = historyUITp.from;
        toP_history = historyUITp.to;
        fromS_history = historyUITs.from;
        toS_history = historyUITs.to;
        fromA_history = historyUITa.from;
        toA_history = historyUITa.to;

        SetHistoryView(false);
        UIEventListener.Get(view.history_go).onClick = OnOpenHistoryUI;
        UIEventListener.Get(view.zhezhao_go).onClick = OnCloseHistoryUI;
    }

    /// <summary>
    /// Acts as a toggle: a click while the list is open closes it.
    /// </summary>
    private void OnOpenHistoryUI(GameObject go)
    {
        if (isHistoryOpening)
        {
            OnCloseHistoryUI(null);
            return;
        }

        SetHistoryView(true);
    }

    private void OnCloseHistoryUI(GameObject go)
    {
        SetHistoryView(false);
    }

    /// <summary>
    /// Stops every coroutine id in delayIDList before clearing it, then releases the history items.
    /// </summary>
    private void OnDestoryHistoryUI()
    {
        for (int i = 0; i < delayIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();

        UI.ItemBase.ClearItemBase(_historyItemDic);
        UI.ItemBase.ClearItemBase(_historyItemList);
    }

    /// <summary>
    /// 设置显示
    /// </summary>
    /// <param name="isOpen"></param>
    private void SetHistoryView(bool isOpen)
    {
        isHistoryOpening = isOpen;
        view.title_sp.gameObject.SetActive(!isOpen);
        if (isOpen)
        {
            CheckCreatItem();

            UpdateHistoryItem();

            view.historyui_go.SetActive(isOpen);
            view.zhezhao_go.SetActive(isOpen);

            PlayHistoryTw();

            view.history_grd.repositionNow = true;
            view.historyBackground_scrollBar.value = 0;

            JSUtil.ResetPanel(view.history_pn, view.depth + 1);
        }
        else
        {
            view.historyui_go.SetActive(isOpen);
            view.zhezhao_go.SetActive(isOpen);
        }
    }

    /// <summary>
    /// 检查创建服务器Item
    /// </summary>
    private void CheckCreatItem()
    {
        // Adds only the shortfall. For example, 2 items and 5 cached accounts create 3 new ones.
        int count = _historyItemList.Count;
        if (count < loginData._accounList.Count)
        {
            for (int i = 0; i < loginData._accounList.Count - count; i++)
            {
                GameObject tempGo = NGUITools.AddChild(view.history_grd.gameObject, view.historyItem_go);
                LoginHistoryItem item = new LoginHistoryItem();
                item.OnAwake(tempGo);
                _historyItemList.Add(item);
            }
        }
    }

    /// <summary>
    /// 刷新服务器item
    /// </summary>
    private void UpdateHistoryItem()
    {
        // Items beyond the account count are hidden. For example, 5 items and 3 accounts show
        // items 0 to 2 and hide items 3 and 4.
        for (int i = 0; i < _historyItemList.Count; i++)
        {
            _historyItemList[i].mTransform.gameObject.SetActive(i < loginData._accounList.Count);
            if (i < loginData._accounList.Count)
            {
                _historyItemList[i].SetView(loginData._accounList[i]);
            }
        }
    }

    /// <summary>
    /// 播放面板动画
    /// </summary>
    private void PlayHistoryTw()
    {
        JSUtil.PlayTw(historyUITp);
        JSUtil.PlayTw(historyUITa);
        JSUtil.PlayTw(historyUITs);
    }

    /// <summary>
    /// Copies the chosen account's name, password and host into the fields and the form, then
    /// closes the list; it does not log in by itself.
    /// </summary>
    public void SelectHistoryAcc(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            LoginAccountData data = (LoginAccountData)ev.arg;
            locationID = data.username;
            password = data.password;
            curSerhost = data.curSerhost;
            RefreshLoginOrRegister(locationID, password);
            OnCloseHistoryUI(null);
        }
    }

    /// <summary>
    /// One-shot listener added by OnLoginClick. It removes itself on the next SDKLOGINSUCCESS
    /// whatever the reply code and caches the account that was submitted.
    /// </summary>
    public void OnHttpLoginOkCacheAcc(ZEvent ev)
    { 
        ZEventCenter.RemoveEventListener("SDKLOGINSUCCESS", OnHttpLoginOkCacheAcc);

        ALDAREX.GameDataMgr.loginData.AddCacheAcc(locationID, password, curSerhost, 0, true);
    }

    #endregion

    #region Event
    private void OnFastLogin(GameObject go)
    {
        ALDAREX.JSSDKMgr.ReqHttpFastLogin();
    }

    /// <summary>
    /// Hides the account panel and sends the plugin OnLogoutSuccess with "ingame".
    /// </summary>
    private void OnChangeClick(GameObject go)
    {
        view.AccountInfor_go.SetActive(false);
        PluginsSdkMgr.Instance.SendMessage("OnLogoutSuccess", "ingame", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The button has three roles. In change-password mode it goes back to the main buttons. On the
    /// login form it validates and logs in. On the registration form it registers, either with
    /// phone verification or with the login form's fields directly.
    /// </summary>
    private void OnLoginClick(GameObject go)
    {
        if (isChangePassword)
        {
            view.login_go.SetActive(false);
            view.Button_selete_area_btn.gameObject.SetActive(true);
            view.Button_login_btn.gameObject.SetActive(true);
            isChangePassword = false;
            return;
        }

        if (isInLogin)
        {
            if (CheckInfoPass(view.userName_txt.text, pwInput))
            {
                locationID = view.userName_txt.text;
                password = pwInput.value;
                // Adds the one-shot cache listener before the request, so the submitted account is
                // cached when the reply arrives.
                ZEventCenter.AddEventListener("SDKLOGINSUCCESS", OnHttpLoginOkCacheAcc);
                ALDAREX.JSSDKMgr.ReqHttpLogin(view.userName_txt.text, pwInput.value);
            }
        }
        else
        {
            // With binding on, registration needs a valid name and password, an 11-digit phone
            // number and the matching code, and it sends the phone number along.
            if (ALDAREX.JSSDKMgr.isOpenBindPhone)
            {
                if (CheckInfoPass(view.Label_RegUserName_txt.text, regPassWordInput) && CheckRegNumber(regNumberInput, regVerificationInput))
                {
                    locationID = view.Label_RegUserName_txt.text;
                    password = regPassWordInput.value;
                    phoneNumber = regNumberInput.value;
                    isCutImage = true;
                    // One-shot listener: a successful reply shows the new credentials and caches
                    // them.
                    ZEventCenter.AddEventListener("SDKLOGINSUCCESS", OnRegisterSuccessCutImage);
                    ALDAREX.JSSDKMgr.ReqHttpRegister(view.Label_RegUserName_txt.text, password, phoneNumber);
                }
            }
            else
            {
                locationID = view.userName_txt.text;
                password = pwInput.value;
                isCutImage = true;
                ZEventCenter.AddEventListener("SDKLOGINSUCCESS", OnRegisterSuccessCutImage);
                ALDAREX.JSSDKMgr.ReqHttpRegister(view.userName_txt.text, pwInput.value, "");
            }
        }
    }

    /// <summary>
    /// In change-password mode this submits the old and new passwords when isCanChangePassWord
    /// passes, and keeps the new one for OnChangePassWordBack. Otherwise it switches forms:
    /// registration starts empty, and going back to login restores the stored account.
    /// </summary>
    private void OnRegisterClick(GameObject go)
    {
        if (isChangePassword)
        {
            if (isCanChangePassWord())
            {
                ALDAREX.JSSDKMgr.ReqHttpChangePassWord(locationID, userInput.value, pwInput.value);
                newPassWord = pwInput.value;
            }
            return;
        }

        if (isInLogin)
        {
            isInLogin = false;
            RefreshLoginOrRegister("", "");
        }
        else
        {
            isInLogin = true;
            RefreshLoginOrRegister(locationID, password);
        }
    }

    private bool CheckRegNumber(UIInput numberInput, UIInput verificationInput)
    {
        bool isPass = false;
        // The phone number must be exactly 11 digits.
        isPass = (numberInput.value.Length == 11) && Util.RegexIsMatch(@"^[0-9]*$", numberInput.value);
        if (!isPass)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "手机号格式错误");
            return isPass;
        }

        // The code must be 3 to 7 digits and must equal the stored verification, which must not be
        // 0. The comparison is numeric, so "0123" matches 123.
        isPass = (verificationInput.value.Length < 8 && verificationInput.value.Length > 2);

        isPass = isPass && Util.RegexIsMatch(@"^[0-9]*$", verificationInput.value);
        if (!isPass)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "验证码格式错误");
            return isPass;
        }
        
        if (verification == 0 || verification != uint.Parse(verificationInput.value))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "验证码错误");
            return false;
        }

        return isPass;
    }

    /// <summary>
    /// Passing isPass as true skips the username rule. Usernames are 4 to 16 ASCII letters or
    /// digits; passwords must be 6 to 16 characters matched by the regex class. Each failure shows
    /// its own message.
    /// </summary>
    private bool CheckInfoPass(string userName, UIInput input, bool isPass = false)
    {
        isPass = isPass || ((userName.Length >= 4 && userName.Length <= 16) && Util.RegexIsMatch(@"^[a-zA-Z0-9]*$", userName));
        if (isPass)
        {
            isPass = Util.RegexIsMatch(@"^([a-zA-Z0-9`~!@#$%^&*()-_=+{[}]|:;""'<,>.?/]){6,16}$", input.value);
            if (!isPass)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Your password is incorrectly formatted");
            }
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Your accounts is incorrectly formatted");
        }
        return isPass;
    }

    /// <summary>
    /// Subscribes OnLoginSuccess, clears stored accounts shorter than 4 characters, shows the login
    /// form and resets the eye toggle. On the first call of the process, stored credentials are
    /// submitted at once.
    /// </summary>
    private void OpenUserLogin(ZEvent ev)
    {
        ZEventCenter.AddEventListener(Login.USER_LOGIN_SUCCESS, OnLoginSuccess);
        if (locationID.Length < 4)
        {
            locationID = "";
            password = "";
        }
        view.Label_tip_txt.gameObject.SetActive(false);
        view.Button_selete_area_btn.gameObject.SetActive(false);
        view.Button_login_btn.gameObject.SetActive(false);
        view.change_go.SetActive(false);

        view.login_go.SetActive(true);
        SetRegisterShow();

        isShowPassword = false;
        isChangePassword = false;
        RefreshPassword(view.showPw_sp, pwInput);
        isInLogin = true;
        RefreshLoginOrRegister(locationID, password);

        if (isFirst)
        {
            view.Label_VerificationTime_txt.text = "获取验证码";
            view.Label_BindVerification_txt.text = "获取验证码";
            if (!string.IsNullOrEmpty(locationID) && !string.IsNullOrEmpty(password))
                OnLoginClick(null);
        }

        isFirst = false;
    }

    private void CloseUserLogin()
    {
        view.Button_selete_area_btn.gameObject.SetActive(true);
        view.Button_login_btn.gameObject.SetActive(true);

        view.login_go.SetActive(false);
        view.AccountInfor_go.SetActive(false);
    }

    /// <summary>
    /// One-shot handler. It shows the welcome line, passes password and account to the plugin
    /// joined by a fixed separator, skips the success text when isCutImage is set, and always
    /// clears that flag and closes the form.
    /// </summary>
    private void OnLoginSuccess(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(Login.USER_LOGIN_SUCCESS, OnLoginSuccess);
        view.change_go.SetActive(true);
        view.loginInfo_txt.text = "Dear [00FF00FF]{0}[-] Welcome back！".Format(locationID);

        PluginsSdkMgr.Instance.SendMessage("OnLoginSuccess", "{0}分{1}".Format(password, locationID), SendMessageOptions.DontRequireReceiver);

        if (!isCutImage)
        {
            if (isInLogin)
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Login successfully");
            else
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Register successfully");
        }
        isCutImage = false;
        CloseUserLogin();

    }

    /// <summary>
    /// Hides the main buttons and the login form and shows the binding panel inside the account
    /// panel.
    /// </summary>
    private void OpenPhoneBind()
    {
        view.Button_selete_area_btn.gameObject.SetActive(false);
        view.Button_login_btn.gameObject.SetActive(false);

        view.AccountInfor_go.SetActive(true);
        view.Obj_Registered_go.SetActive(false);
        view.Obj_PhoneBind_go.SetActive(true);

        view.login_go.SetActive(false);
    }

    /// <summary>
    /// Sets userInput back to Standard, because SetChangePassShow had set it to Password. The login
    /// form gets its labels; the registration form either opens the binding-style register panel or
    /// relabels the plain form.
    /// </summary>
    private void RefreshLoginOrRegister(string userName, string password)
    {
        userInput.inputType = UIInput.InputType.Standard;
        pwInput.value = password;
        userInput.value = userName;
        
        if(isInLogin)
        {
            view.login_go.SetActive(true);
            view.AccountInfor_go.SetActive(false);
            view.title_sp.spriteName = "login";
            view.loginBtn_txt.text = "login";
            view.register_txt.text = "register";

            pwInput.defaultText = "Please enter Password";
            userInput.defaultText = "Please enter Username";
        }
        else
        {
            if (ALDAREX.JSSDKMgr.isOpenBindPhone)
            {
                view.AccountInfor_go.SetActive(true);
                view.Obj_Registered_go.SetActive(true);

                view.login_go.SetActive(false);
                view.Obj_PhoneBind_go.SetActive(false);
            }
            else
            {
                view.title_sp.spriteName = "注册";
                view.loginBtn_txt.text = "注册";
                view.register_txt.text = "返回登录";

                pwInput.defaultText = "6-16位密码，区分大小写";
                userInput.defaultText = "4-16位字母或数字，首位必须为字母";
            }
            
        }
        // The history button shows only on the login form.
        view.history_go.SetActive(isInLogin);

        pwInput.UpdateLabel();
        userInput.UpdateLabel();
    }

    /// <summary>
    /// Switches the input between plain and masked text with the matching eye sprite, and redraws
    /// the label so the change shows at once.
    /// </summary>
    private void RefreshPassword(UISprite sp, UIInput uIInput)
    {
        if (isShowPassword)
        {
            uIInput.inputType = UIInput.InputType.Standard;
            sp.spriteName = "ycbt01";
        }
        else
        {
            uIInput.inputType = UIInput.InputType.Password;
            sp.spriteName = "ycbt02";
        }

        uIInput.UpdateLabel();

    }

    private string GetNewUsername()
    {
        string onlyid = Util.GetCrc32(Util.GetOnlyId());
        string newName = Util.GetRandomString(97, 123, 2) + UnityEngine.Random.Range(0, 10).ToString() + onlyid;
        return newName;
    }

    private string GetNewPassword()
    {
        return Util.GetRandomString(97, 123, 4) + Util.GetRandomString(48, 58, 4);
    }

    /// <summary>
    /// Enters change-password mode: it shows the form, hides the main buttons and relabels the
    /// inputs.
    /// </summary>
    private void OnChangePassword(GameObject go)
    {
        isChangePassword = true;
        view.login_go.SetActive(true);

        view.Button_selete_area_btn.gameObject.SetActive(false);
        view.Button_login_btn.gameObject.SetActive(false);
        SetChangePassShow();
    }

    /// <summary>
    /// In change mode userInput holds the old password and pwInput the new one. The old one must
    /// equal the stored password and the new one must differ; then only the password format rule is
    /// applied.
    /// </summary>
    private bool isCanChangePassWord()
    {
        if (password != userInput.value)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "Your password is incorrectly formatted");
            return false;
        }

        if (password == pwInput.value)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "The new password cannot be the same as the old password");
            return false;
        }

        return CheckInfoPass(view.userName_txt.text, pwInput, true);
    }

    /// <summary>
    /// One-shot listener added by registration. On code 0 it shows the credentials and caches the
    /// account; other codes only remove the listener.
    /// </summary>
    private void OnRegisterSuccessCutImage(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("SDKLOGINSUCCESS", OnRegisterSuccessCutImage);
        string json = ev.arg.ToString();
        SDKData.HTTPData httpData = JSON.parse<SDKData.HTTPData>(json);
        if (httpData.code == 0)
        {
            DialogFaceMdt.isCutImage = true;
            ALDAREX.FaceCenter.OpenDialogFace("Your account:{0},password:{1}".Format(locationID, password), DialogType.Middle_Sure, null, null);

            ALDAREX.GameDataMgr.loginData.AddCacheAcc(locationID, password, curSerhost, 0, true);
        }
    }

    /// <summary>
    /// On code 0 it stores newPassWord from the submit step, restores the main buttons, leaves
    /// change mode, persists the data and shows the new credentials.
    /// </summary>
    private void OnChangePassWordBack(ZEvent ev)
    {
        string json = ev.arg.ToString();
        SDKData.HTTPChangePassWordData httpData = JSON.parse<SDKData.HTTPChangePassWordData>(json);
        if (httpData.code == 0)
        {
            if (httpData.code == 0)
            {
                password = newPassWord;
                view.login_go.SetActive(false);
                view.Button_selete_area_btn.gameObject.SetActive(true);
                view.Button_login_btn.gameObject.SetActive(true);
                isChangePassword = false;
                WriteLocationData();
                DialogFaceMdt.isCutImage = true;
                ALDAREX.FaceCenter.OpenDialogFace("The password has been successfully changed，Your game accounts{0}，Your new password{1}".Format(locationID, password), DialogType.Middle_Sure, null, null);
            }
            else
            {
                EDebug.Log("修改密码失败  code： {0}".Format(httpData.code));
            }
        }
    }

    /// <summary>
    /// On code 0 it takes the generated account, decrypts the password, fills the form, logs in,
    /// persists the data and shows the credentials with the password unmasked.
    /// </summary>
    private void OnFastLoginBack(ZEvent ev)
    {
        string json = ev.arg.ToString();
        SDKData.HTTPFastLoginData httpData = JSON.parse<SDKData.HTTPFastLoginData>(json);
        if (httpData.code == 0)
        {
            locationID = httpData.data.username;
            password = httpData.data.password;
            password = ALDAREX.JSSDKMgr.PasswordDecrypt(password);
            isCutImage = true;
            userInput.defaultText = locationID;
            pwInput.defaultText = password;
            userInput.value = locationID;
            pwInput.value = password;
            ALDAREX.JSSDKMgr.ReqHttpLogin(locationID, password);
            WriteLocationData();
            pwInput.inputType = UIInput.InputType.Standard;

            DialogFaceMdt.isCutImage = true;
            ALDAREX.FaceCenter.OpenDialogFace("Your account:{0},password:{1}".Format(locationID, password), DialogType.Middle_Sure, null, null);
        }
        else
        {
            EDebug.Log("快速注册失败 code： {0}".Format(httpData.code == 0));
        }
    }

    /// <summary>
    /// 设置切换密码时显示
    /// </summary>
    private void SetChangePassShow()
    {
        userInput.inputType = UIInput.InputType.Password;
        pwInput.inputType = UIInput.InputType.Password;

        pwInput.defaultText = "Please enter your old password";
        userInput.defaultText = "Please enter your new password";

        userInput.value = "";
        pwInput.value = "";

        view.userName_txt.text = "Please enter your old password";
        view.password_txt.text = "Please enter your new password";

        view.register_txt.text = "Enter";
        view.loginBtn_txt.text = "Back";

        view.showPw_sp.gameObject.SetActive(false);
        view.userCurName_txt.text = locationID.ToString();
        view.fastLogin_go.SetActive(false);
        view.title_sp.gameObject.SetActive(false);

        view.AccountInfor_go.SetActive(false);
    }

    /// <summary>
    /// Undoes the parts of SetChangePassShow that hide controls when the account form opens.
    /// </summary>
    private void SetRegisterShow()
    {
        view.showPw_sp.gameObject.SetActive(true);
        view.userCurName_txt.text = "";
        view.fastLogin_go.SetActive(true);
        view.title_sp.gameObject.SetActive(true);
    }

    /// <summary>
    /// Checks for an 11-digit phone number, ignores repeat requests while the countdown runs
    /// (except the very first one), starts polling, adds the one-shot reply listener and requests a
    /// code for locationID and the phone number.
    /// </summary>
    private void RegVerification(UIInput input)
    {
        bool isPass = (input.value.Length == 11) && Util.RegexIsMatch(@"^[0-9]*$", input.value);
        if (!isPass)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "手机号格式错误");
            return;
        }

        if(isOpenTime && !isFirstSecurityCode)
            return;

        AllUpdate.AddUpdate(this);

        isFirstSecurityCode = false;

        ZEventCenter.AddEventListener("GETSECURITYCODE_SUCCESS", EventRegVerificationSuccess);
        phoneNumber = input.value;
        ALDAREX.JSSDKMgr.ReqGetSecurityCode(locationID, phoneNumber);
    }

    private void OnClickRegVerification(GameObject go)
    {
        RegVerification(regNumberInput);
    }

    private void OnClickBindVerification(GameObject go)
    {
        RegVerification(bindPhoneNumInput);
    }
  
    /// <summary>
    /// Needs the agreement and a valid phone and code pair. The extra comparison repeats
    /// CheckRegNumber's check, and the request sends the parsed code with account and phone number.
    /// </summary>
    private void OnClickBindPhone(GameObject go)
    {
        if(!agreeUAPP)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, JSUtil.FormatUIString(30033));
            return;
        }
        if (!CheckRegNumber(bindPhoneNumInput, bindVerificationInput))
            return;

        if (verification != uint.Parse(bindVerificationInput.value))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "验证码错误,请重新输入");
            return;
        }
        ALDAREX.JSSDKMgr.ReqBindingIphone(uint.Parse(bindVerificationInput.value), locationID, phoneNumber);
    }
    #endregion

    #region HttpCallBack
    /// <summary>
    /// Code 0 stores the security code and starts the countdown. Code 10031 wipes any stored code.
    /// Other codes only show a failure. The listener is removed in every case.
    /// </summary>
    private void EventRegVerificationSuccess(ZEvent e)
    {
        string json = e.arg.ToString();
        SDKData.RegVerificationData regVerificationData = JSON.parse<SDKData.RegVerificationData>(json);

        switch (regVerificationData.code)
        {
            case 0:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "获取验证码成功");
                verification = regVerificationData.data.securityCode;

                isOpenTime = true;
                break;
            case 10031:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "您已超过了获取验证码次数");
                verification = 0;
                break;
            default:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "获取验证码失败");
                break;
        }

        ZEventCenter.RemoveEventListener("GETSECURITYCODE_SUCCESS", EventRegVerificationSuccess);
    }

    private void EventRegVerificationFailure(ZEvent e)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "网络异常，请检查网络后重试");
    }

    /// <summary>
    /// Code 0 closes the account panels and restores the main buttons; any other code asks for
    /// input again.
    /// </summary>
    private void EventBindPhoneSuccess(ZEvent e)
    {
        string json = e.arg.ToString();
        SDKData.BindPhoneData httpData = JSON.parse<SDKData.BindPhoneData>(json);
        if(httpData.code == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "绑定成功");
            CloseUserLogin();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "绑定失败，请重新输入");
        }
    }

    private void EventBindPhoneFailure(ZEvent e)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.YELLOW, "网络异常，请检查网络后重试");
    }
    #endregion
    #endregion
}
