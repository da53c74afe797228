/*
 * Builds the login server picker, where a column of section buttons decides which server list is
 * shown: the recommended list, the previously logged-in list, or a slice of the full list.
 * Clicking a server stores it as the current login server and closes the picker. The mediator
 * loads three item prefabs asynchronously, builds a fixed pool of item objects for each wrap list,
 * and maps each pooled object to its item class through a dictionary keyed by GameObject. Section
 * clicks write curSectionUnit into the shared login data and raise LOGIN_SELETE_NEW, which the
 * mediator hears only between OnOpen and OnClose and answers with SetSection. The file also holds
 * a simpler area picker that lists a fixed string array, and the mediator for the level-failed
 * panel, whose shortcut buttons leave the level toward another panel.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;

/// <summary>
/// Mediator for the new server picker. OnInit builds the item pools once; after that, OnOpen and
/// section events only reassign data and reset the wrap lists.
/// </summary>
public class LoginSeletAreaNewMdt : MediatorBase<SeleteAreaNewUIPanel>
{
    UIScrollView AllServerList_sv;
    UIScrollView LoginedServerList_sv;
    UIScrollView ServerList_sv;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoginSeleteNewFace);
        }
    }

    /// <summary>
    /// Each map ties a pooled item GameObject to its item class. The wrap callbacks receive only
    /// the GameObject, so they use these maps to find the class to fill. The keys are exactly the
    /// objects created by the prefab loaders in OnInit.
    /// </summary>
    Dictionary<GameObject, ServerSectionItem> serverSectionItemDic = new Dictionary<GameObject, ServerSectionItem>();
    Dictionary<GameObject, LoginedServerItem> loginedServerItemDic = new Dictionary<GameObject, LoginedServerItem>();
    Dictionary<GameObject, ServerItem> serverItemDic = new Dictionary<GameObject, ServerItem>();

    /// <summary>
    /// Backing list for the ordinary-section branch of SetSection. It is cleared and refilled on
    /// every call, so serverList may point at it.
    /// </summary>
    List<ServerUnit> _curServerList = new List<ServerUnit>();
    private bool isRecommend = false;
    /// <summary>
    /// Points at the list currently shown: the recommended list, the logged-in list, or
    /// _curServerList. It is sorted in place, so the first two branches reorder the shared login
    /// data lists themselves.
    /// </summary>
    private List<ServerUnit> serverList;
    private int maxAreaNum = 10;
    public override void OnInit()
    {
        // The scroll views are fetched once here so that OnOpen and SetSection can reset their
        // scroll position later.
        AllServerList_sv = view.AllServerList_pn.GetComponent<UIScrollView>();
        LoginedServerList_sv = view.LoginedServerList_pn.GetComponent<UIScrollView>();
        ServerList_sv = view.ServerList_pn.GetComponent<UIScrollView>();

        // The wrap lists stay disabled until their prefab has loaded and the pool is built; each
        // loader then turns its own list back on.
        view.AllServerList_warp.enabled = false;
        view.LoginedServerList_warp.enabled = false;
        view.ServerList_warp.enabled = false;

        // Each loader first clears any existing pool, then adds a fixed number of children. The
        // section list gets 16 items and each server list gets 14, and these are reused as the
        // list scrolls.
        AssetMgr.LoadAssetAsync("UI/LoadingUI/ServerSectionItem.prefab", delegate (AssetOperation ao)
        {
            ItemBase.ClearItemBase(serverSectionItemDic);
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            int itemNum = 16;
            for (int i = 0; i < itemNum; i++)
            {
                GameObject goItem = NGUITools.AddChild(view.AllServerList_warp.gameObject, itemPrefab);
                ServerSectionItem cls = new ServerSectionItem();
                cls.OnAwake(goItem);
                serverSectionItemDic.Add(goItem, cls);
            }
            // Rows run from minIndex up to maxIndex 0, one section per row. With 5 sections,
            // CeilToInt(5) - 1 = 4, so minIndex is -4 and realIndex takes the values 0, -1 ... -4.
            view.AllServerList_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.loginData.sectionUnitList.Count) - 1);
            view.AllServerList_warp.LieShu = 1;
            // RefreshSection is assigned before the list is enabled and reset, so the very first
            // layout already fills the items.
            view.AllServerList_warp.onInitializeItem = RefreshSection;
            view.AllServerList_warp.maxIndex = 0;
            view.AllServerList_warp.enabled = true;
            view.AllServerList_warp.cullContent = false;
            view.AllServerList_warp.ResetAllItem(false);
            AllServerList_sv.ResetPosition();
        });
        // Pool for the logged-in list. It is built under LoginedServerList_warp and filled by
        // RefreshLoginedServer.
        AssetMgr.LoadAssetAsync("UI/LoadingUI/LoginedServerItem.prefab", delegate (AssetOperation ao)
        {
            ItemBase.ClearItemBase(loginedServerItemDic);
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            int itemNum = 14;
            for (int i = 0; i < itemNum; i++)
            {
                GameObject goItem = NGUITools.AddChild(view.LoginedServerList_warp.gameObject, itemPrefab);
                LoginedServerItem cls = new LoginedServerItem();
                cls.OnAwake(goItem);
                loginedServerItemDic.Add(goItem, cls);
            }
            // LieShu is 2 here, and RefreshLoginedServer reads two list entries per row by
            // doubling the row and adding wrapIndex % 2.
            view.LoginedServerList_warp.LieShu = 2;
            view.LoginedServerList_warp.onInitializeItem = RefreshLoginedServer;
            view.LoginedServerList_warp.maxIndex = 0;
            view.LoginedServerList_warp.enabled = true;
            view.LoginedServerList_warp.cullContent = false;

            // The load is asynchronous, so it may complete after OnOpen has already called
            // SetSection. SetSection therefore runs again here once this pool exists; the
            // ServerItem loader does the same.
            SetSection();
        });

        // Pool for the recommended and per-section list. It is built under ServerList_warp and
        // filled by RefreshServer.
        AssetMgr.LoadAssetAsync("UI/LoadingUI/ServerItem.prefab", delegate (AssetOperation ao)
        {
            ItemBase.ClearItemBase(serverItemDic);
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            int itemNum = 14;
            for (int i = 0; i < itemNum; i++)
            {
                GameObject goItem = NGUITools.AddChild(view.ServerList_warp.gameObject, itemPrefab);
                ServerItem cls = new ServerItem();
                cls.OnAwake(goItem);
                serverItemDic.Add(goItem, cls);
            }
            view.ServerList_warp.LieShu = 2;
            view.ServerList_warp.onInitializeItem = RefreshServer;
            view.ServerList_warp.maxIndex = 0;
            view.ServerList_warp.enabled = true;
            view.ServerList_warp.cullContent = false;

            SetSection();
        });

        // The back button closes the picker without changing the current server.
        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnbackClick;
    }

    private void OnbackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLoginSeleAreaNewFace();
    }

    public override int needPanelNum
    {
        get { return 4; }
    }
    /// <summary>
    /// Fills the header from the current server, shows the list for the current section, and
    /// subscribes to section changes. OnClose removes the same listener, so open and close must
    /// stay paired.
    /// </summary>
    public override void OnOpen()
    {
        // The list panels get depths above the view, with the two server lists one above the
        // section list, so they draw on top of it.
        view.AllServerList_pn.depth = view.depth + 1;
        view.LoginedServerList_pn.depth = view.depth + 2;
        view.ServerList_pn.depth = view.depth + 2;
        // The header reads name, showname and state from CurrentServerUnit, which the server items
        // overwrite when clicked.
        view.title_servername_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.name;
        view.title_servershowname_txt.text = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname;
        SetState(ALDAREX.GameDataMgr.loginData.CurrentServerUnit.state);
        SetSection();
        view.AllServerList_warp.ResetAllItem(false);
        AllServerList_sv.ResetPosition();
        ZEventCenter.AddEventListener(Login.LOGIN_SELETE_NEW, SetSection);
    }

    /// <summary>
    /// Sets the header state label's colour and text for the four known state constants. Any other
    /// value leaves the label's previous text and colour in place.
    /// </summary>
    void SetState(int state)
    {
        if (state == ServerUnit.SERVERSTATE_REPAIR)
        {
            view.state_txt.color = Color.gray;
            view.state_txt.text = JSUtil.FormatUIString(47);
        }
        else if (state == ServerUnit.SERVERSTATE_GOOD)
        {
            view.state_txt.color = Color.green;
            view.state_txt.text = JSUtil.FormatUIString(44);
        }
        else if (state == ServerUnit.SERVERSTATE_MISSON)
        {
            view.state_txt.color = Color.yellow;
            view.state_txt.text = JSUtil.FormatUIString(46);
        }
        else if(state == ServerUnit.SERVERSTATE_FULL)
        {
            view.state_txt.color = Color.red;
            view.state_txt.text = JSUtil.FormatUIString(52);
        }
    }

    /// <summary>
    /// Unsubscribes the handler added in OnOpen so that a closed picker no longer reacts to section
    /// clicks.
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener(Login.LOGIN_SELETE_NEW, SetSection);
    }

    /// <summary>
    /// Drops the scroll view references and clears the section copy and all three pools before the
    /// base teardown.
    /// </summary>
    public override void OnDestroy()
    {
        AllServerList_sv = null;
        LoginedServerList_sv = null;
        ServerList_sv = null;
        _curServerList.Clear();
        ItemBase.ClearItemBase(serverSectionItemDic);
        ItemBase.ClearItemBase(loginedServerItemDic);
        ItemBase.ClearItemBase(serverItemDic);
        base.OnDestroy();
    }

    /// <summary>
    /// Wrap callback for the section column. realIndex is 0 or negative, so its absolute value is
    /// both the row and the section index. Rows at or past the end of sectionUnitList are hidden
    /// rather than filled, and hidden objects are reactivated when they scroll back into range.
    /// </summary>
    void RefreshSection(GameObject go, int wrapIndex, int realIndex)
    {
        List<ServerSectionUnit> _list = ALDAREX.GameDataMgr.loginData.sectionUnitList;
        // The indexer throws if go is not one of the pooled objects added by the section loader.
        ServerSectionItem itemCls = serverSectionItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= _list.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        itemCls.Init(_list[index]);
    }

    /// <summary>
    /// Maps a row and column to a list entry. For example, row realIndex -2 and wrapIndex 5 give
    /// |-4| + 5 % 2 = 5, which is the sixth server. Slots at or past serverList.Count are hidden.
    /// </summary>
    void RefreshLoginedServer(GameObject go, int wrapIndex, int realIndex)
    {
        LoginedServerItem itemCls = loginedServerItemDic[go];
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        if (index >= serverList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        itemCls.Init(serverList[index]);
    }

    /// <summary>
    /// Uses the same mapping as RefreshLoginedServer, for the server pool. serverList must be set
    /// by SetSection before this list is reset, since this method indexes it directly.
    /// </summary>
    void RefreshServer(GameObject go, int wrapIndex, int realIndex)
    {
        ServerItem itemCls = serverItemDic[go];
        int index = Mathf.Abs(realIndex  * 2) + wrapIndex % 2;
        if (index >= serverList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        itemCls.Init(serverList[index]);
    }

    /// <summary>
    /// Switches the shown list by curSectionUnit.index: 0 shows the recommended list, 1 shows the
    /// logged-in list, and any other index shows a slice of the full list. Each branch sets
    /// serverList, sorts it, sizes the wrap list, then resets the list and its scroll view. The
    /// optional argument lets it serve both as an event handler and as a direct call.
    /// </summary>
    void SetSection(ZEvent ev = null)
    {
        ServerSectionUnit curUnit = ALDAREX.GameDataMgr.loginData.curSectionUnit;
        if (curUnit.index == 0)//推荐
        {
            isRecommend = true;
            view.LoginedServerList_pn.gameObject.SetActive(false);
            view.ServerList_pn.gameObject.SetActive(true);
            serverList = ALDAREX.GameDataMgr.loginData._serRecommendList;
            ServerListSort();
            // Two servers share a row, so rows = ceil(count / 2). For example, 7 recommended
            // servers give CeilToInt(3.5) = 4 rows and minIndex -3.
            view.ServerList_warp.minIndex = -((Mathf.CeilToInt(ALDAREX.GameDataMgr.loginData._serRecommendList.Count * 0.5f) - 1));
            // The row count is recovered from minIndex: -3 gives 4.
            int itemStateGONum = Mathf.Abs(view.ServerList_warp.minIndex) + 1;
            SetStateGoShow(itemStateGONum);
            view.ServerList_warp.ResetAllItem();
            ServerList_sv.ResetPosition();
        }
        else if (curUnit.index == 1)//已经选择过了
        {
            isRecommend = false;
            view.LoginedServerList_pn.gameObject.SetActive(true);
            view.ServerList_pn.gameObject.SetActive(false);
            serverList = ALDAREX.GameDataMgr.loginData._serHasList;
            ServerListSort();
            // Here the count is not halved, so 6 logged-in servers give minIndex -(6 - 1) = -5.
            view.LoginedServerList_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.loginData._serHasList.Count) - 1);
            int itemStateGONum = Mathf.Abs(view.LoginedServerList_warp.minIndex) + 1;
            SetStateGoShow(itemStateGONum);
            view.LoginedServerList_warp.ResetAllItem();
            LoginedServerList_sv.ResetPosition();
        }
        else//其余
        {
            isRecommend = false;
            // Cleared first so that servers from a previously chosen section are not kept.
            _curServerList.Clear();
            view.LoginedServerList_pn.gameObject.SetActive(false);
            view.ServerList_pn.gameObject.SetActive(true);
            // Copies the half-open range startIndex to endIndex - 1 from the full list. For
            // example, startIndex 10 and endIndex 20 copy 10 servers, giving CeilToInt(5) - 1 = 4
            // and minIndex -4.
            for (int i = curUnit.startIndex; i < curUnit.endIndex; i++)
            { 
                _curServerList.Add(ALDAREX.GameDataMgr.loginData._serList[i]);
            }
            serverList = _curServerList;
            ServerListSort();
            view.ServerList_warp.minIndex = -((Mathf.CeilToInt(_curServerList.Count * 0.5f) - 1));
            int itemStateGONum = Mathf.Abs(view.ServerList_warp.minIndex) + 1;
            SetStateGoShow(itemStateGONum);
            view.ServerList_warp.ResetAllItem();
            ServerList_sv.ResetPosition();
        }
        // Redraws the section column with the new curSectionUnit, so only the chosen section uses
        // the selected sprite and size.
        view.AllServerList_warp.ResetAllItem(true);
    }

    private void ServerListSort()
    {
        serverList.Sort(ServerListSort);
    }
    /// <summary>
    /// Passes the arguments swapped (b before a), which reverses whatever order JSUtil.CompareTo
    /// gives for server_id.
    /// </summary>
    private int ServerListSort(ServerUnit a, ServerUnit b)
    {
        return JSUtil.CompareTo(b.server_id, a.server_id);
    }
    void SetStateGoShow(int itemNum)
    {
    }
}

#region 区域列表
/// <summary>
/// One item in the simple area picker. It shows one string and, when clicked, raises SELETE_AREA
/// with itself as the argument so the picker can move its highlight onto it.
/// </summary>
public class Login_area : ItemBase
{
    private string _serPath = "192.168.1.127";
    private UILabel _lab_name;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The label must be found here before SetSerPath is called, because SetSerPath writes to
        // it.
        _lab_name = mTransform.Find("Label_name").GetComponent<UILabel>();

        UIEventListener.Get(viewGO).onClick = OnClickSeleteBtn;
    }
    /// <summary>
    /// Stores the string and displays it on the item's label.
    /// </summary>
    public void SetSerPath(string serPath)
    {
        _serPath = serPath;
        _lab_name.text = _serPath;
    }

    public string GetSerPath()
    {
        return _serPath;
    }
    public void OnClickSeleteBtn(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent(Login.SELETE_AREA, this));
    }
    public override void OnDestroy()
    {
        _lab_name = null;
        base.OnDestroy();
    }
}
#endregion

/// <summary>
/// Area picker that builds one Login_area per entry of serPathArr, in array order. It moves a
/// highlight to the clicked entry and closes on its close button.
/// </summary>
public class Login_selete_area : MediatorBase<SeleteAreaUIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoginSeleteFace);
        }
    }
    List<Login_area> _itemList = new List<Login_area>();
    private string[] serPathArr = { "127.0.0.1", "192.168.1.160", "外网测试服", "192.168.1.127", "192.168.0.132", "192.168.0.137", "192.168.0.144", "192.168.0.136", "192.168.0.104", "192.168.0.114", "192.168.0.107", "192.168.0.102" };

    public override void OnInit()
    {
        for (int i = 0; i < serPathArr.Length; i++)
        {
            // The template item is cloned for each entry and placed under the grid. The template's
            // own collider is switched off afterwards, so only the clones take clicks.
            GameObject go = GameObject.Instantiate(view.item_area_sp.gameObject);
            go.ChangeParent(view.Grid_area_grd.gameObject, true);

            Login_area area = new Login_area();
            area.OnAwake(go);
            area.SetSerPath(serPathArr[i]);
            _itemList.Add(area);
        }
        // Asks the grid to lay out the newly added children.
        view.Grid_area_grd.repositionNow = true;
        view.item_area_sp.transform.GetComponent<BoxCollider>().enabled = false;
        UIEventListener.Get(view.Sprite_close_sp.gameObject).onClick = OnClickCloseBtn;
        // Simulates a click on the first item, so a selection event is raised for it at startup.
        _itemList[0].OnClickSeleteBtn(_itemList[0].mTransform.gameObject);
    }

    /// <summary>
    /// Listens for area selections only while the picker is open; OnClose removes the same handler.
    /// </summary>
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener(Login.SELETE_AREA, SetSeleteSpritePos);
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener(Login.SELETE_AREA, SetSeleteSpritePos);
    }

    /// <summary>
    /// Runs the base teardown first, then clears the area items.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(_itemList);
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseSeleteAreaFace();
    }

    /// <summary>
    /// Moves the highlight sprite onto the clicked item. The event argument is expected to be the
    /// Login_area that raised it.
    /// </summary>
    private void SetSeleteSpritePos(ZEvent ev)
    {
        Login_area area = (Login_area)ev.arg;
        view.Sprite_selete_sp.transform.position = area.mTransform.position;
    }
}


#region LoginedServerItem
/// <summary>
/// Pooled row in the logged-in list. Init copies one ServerUnit into its labels and state sprite,
/// and a click on the background selects that server.
/// </summary>
public class LoginedServerItem : ItemBase
{
    uint id;
    ServerUnit unit;

    //窗体控件
    //状态
    /**背景 */
    [HideInInspector]
    public UISprite BG_sp;
    /**图标 */
    [HideInInspector]
    public UISprite Icon_sp;
    /**等级 */
    [HideInInspector]
    public UILabel LV_txt;
    /**服务器名 */
    [HideInInspector]
    public UILabel ServerName_txt;
    /**状态背景 */
    [HideInInspector]
    public UISprite ServerState_sp;
    /**状态文本 */
    [HideInInspector]
    public UILabel ServerState_txt;

    /// NGUI脚本
    public const string NAME = "UI/LoadingUI/LoginedServerItem.prefab";

    //============================================================================================
    /// 脚本控制
    public override void OnAwake(GameObject viewGO)
    {
        // These child paths must match the prefab hierarchy. Find returns null for a missing
        // child, and calling GetComponent on it then throws.
        base.OnAwake(viewGO);
        BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
        Icon_sp = mTransform.Find("Icon_sp").GetComponent<UISprite>();
        LV_txt = mTransform.Find("LV_txt").GetComponent<UILabel>();
        ServerName_txt = mTransform.Find("ServerName/ServerName_txt").GetComponent<UILabel>();
        ServerState_sp = mTransform.Find("ServerState_sp").GetComponent<UISprite>();
        ServerState_txt = mTransform.Find("ServerState_txt").GetComponent<UILabel>();

        UIEventListener.Get(BG_sp.gameObject).onClick = ClickEvent;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        BG_sp = null;
        Icon_sp = null;
        LV_txt = null;
        ServerName_txt = null;
        ServerState_sp = null;
        ServerState_txt = null;

    }
    /// 脚本控制
    //============================================================================================

    public void Init(ServerUnit _unit)
    {
        // Keeps the unit for ClickEvent, shows name and showname, then picks colour, text and
        // sprite by state. State 9 gets its own grey label, and any other unlisted state keeps
        // whatever the pooled object showed before.
        unit = _unit;
        id = unit.server_id;
        ServerName_txt.text = EString.EFormat("{0}  {1}", unit.name, unit.showname);

        if (unit.state == ServerUnit.SERVERSTATE_REPAIR)
        {
            ServerState_txt.color = Color.gray;
            ServerState_txt.text = JSUtil.FormatUIString(47);
            ServerState_sp.spriteName = "zhuangtaihui";
        }
        else if (unit.state == ServerUnit.SERVERSTATE_GOOD)
        {
            ServerState_txt.color = Color.green;
            ServerState_txt.text = JSUtil.FormatUIString(44);
            ServerState_sp.spriteName = "zhuangtailv";
        }
        else if (unit.state == ServerUnit.SERVERSTATE_MISSON)
        {
            ServerState_txt.color = Color.yellow;
            ServerState_txt.text = JSUtil.FormatUIString(46);
            ServerState_sp.spriteName = "zhuangtaihuang";
        }
        else if (unit.state == ServerUnit.SERVERSTATE_FULL)
        {
            ServerState_txt.color = Color.red;
            ServerState_txt.text = JSUtil.FormatUIString(52);
            ServerState_sp.spriteName = "zhuangtaihong";
        } 
        else if (unit.state == 9)
        {
            ServerState_txt.color = Color.gray;
            ServerState_txt.text = JSUtil.FormatUIString(40646);
            ServerState_sp.spriteName = "zhuangtaihui";
        }
    }

    /// <summary>
    /// Clicks on servers whose state is 0 are ignored. Otherwise the server becomes the current
    /// login server, a SELETE_AREA event with no argument is raised, and the picker closes.
    /// </summary>
    void ClickEvent(GameObject go)
    {
        if(unit.state != 0)
        {
            ALDAREX.GameDataMgr.loginData.CurrentServerUnit = unit;
            ZEventCenter.DispatchEvent(new ZEvent(Login.SELETE_AREA));
            ALDAREX.FaceCenter.CloseLoginSeleAreaNewFace();
        }
    }
}
#endregion

#region  ServerItem
/// <summary>
/// Pooled entry in the server list. It works like LoginedServerItem but adds a new-server badge and
/// checks the states in a different order.
/// </summary>
public class ServerItem : ItemBase
{ 

    //窗体控件
    //状态
    /**背景 */
    [HideInInspector]
    public UISprite BG_sp;
    /**服务器名 */
    [HideInInspector]
    public UILabel ServerName_txt;
    /**状态背景 */
    [HideInInspector]
    public UISprite ServerState_sp;
    /**状态文本 */
    [HideInInspector]
    public UILabel ServerState_txt;
    [HideInInspector]
    public UISprite isNew_sp;

    /// NGUI脚本
    public const string NAME = "UI/LoadingUI/ServerItem.prefab";

    //============================================================================================
    /// 脚本控制
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
        ServerName_txt = mTransform.Find("ServerName/ServerName_txt").GetComponent<UILabel>();
        ServerState_sp = mTransform.Find("ServerState_sp").GetComponent<UISprite>();
        ServerState_txt = mTransform.Find("ServerState_txt").GetComponent<UILabel>();
        isNew_sp = mTransform.Find("isNew_sp").GetComponent<UISprite>();

        UIEventListener.Get(BG_sp.gameObject).onClick = ClickEvent;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        BG_sp = null;
        ServerName_txt = null;
        ServerState_sp = null;
        ServerState_txt = null;
        isNew_sp = null;
    }
    /// 脚本控制
    //============================================================================================
    uint id;
    ServerUnit unit;
    public void Init(ServerUnit _unit)
    {
        // Shows the badge only when isNew is 1. Repair is checked first. A full server, or any
        // unit with isRecommend 1, then gets the red full label even if its state is good, before
        // the good, mission and 9 cases are tried.
        unit = _unit;
        id = unit.server_id;
        ServerName_txt.text = EString.EFormat("{0} {1}", unit.name, unit.showname);
        isNew_sp.gameObject.SetActive(unit.isNew == 1);

        if (unit.state == ServerUnit.SERVERSTATE_REPAIR)
        {
            ServerState_txt.color = Color.gray;
            ServerState_txt.text = JSUtil.FormatUIString(47);
            ServerState_sp.spriteName = "zhuangtaihui";
        }else   if (unit.state == ServerUnit.SERVERSTATE_FULL
            ||unit.isRecommend==1)
        {
            ServerState_txt.color = Color.red;
            ServerState_txt.text = JSUtil.FormatUIString(52);
            ServerState_sp.spriteName = "zhuangtaihong";
        }
        else if (unit.state == ServerUnit.SERVERSTATE_GOOD)
        {
            ServerState_txt.color = Color.green;
            ServerState_txt.text = JSUtil.FormatUIString(44);
            ServerState_sp.spriteName = "zhuangtailv";
        }
        else if (unit.state == ServerUnit.SERVERSTATE_MISSON)
        {
            ServerState_txt.color = Color.yellow;
            ServerState_txt.text = JSUtil.FormatUIString(46);
            ServerState_sp.spriteName = "zhuangtaihuang";
        }
        else if (unit.state == 9)
        {
            ServerState_txt.color = Color.gray;
            ServerState_txt.text = JSUtil.FormatUIString(40646);
            ServerState_sp.spriteName = "zhuangtaihui";
        }
    }

    /// <summary>
    /// Same selection rule as LoginedServerItem.ClickEvent: state 0 is ignored, and any other state
    /// selects the server and closes the picker.
    /// </summary>
    void ClickEvent(GameObject go)
    {
        if (unit.state != 0)
        {
            ALDAREX.GameDataMgr.loginData.CurrentServerUnit = unit;
            ZEventCenter.DispatchEvent(new ZEvent(Login.SELETE_AREA));
            ALDAREX.FaceCenter.CloseLoginSeleAreaNewFace();
        }
    }
}
#endregion

#region ServerSectionItem
/// <summary>
/// Button for one server section. The selected section is drawn with a different sprite and the
/// larger selectSize; all others use unSelectSize.
/// </summary>
public class ServerSectionItem : ItemBase
{
    Vector2 selectSize = new Vector2(379, 110);
    Vector2 unSelectSize = new Vector2(366, 92);

    ServerSectionUnit unit;

    /**分区图片 */
    [HideInInspector]
    public UISprite ServerSection_sp;
    /**分区名字 */
    [HideInInspector]
    public UILabel ServerSectionName_txt;

    /// NGUI脚本
    public const string NAME = "UI/LoadingUI/ServerSectionItem.prefab";

    //============================================================================================
    /// 脚本控制
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ServerSection_sp = mTransform.Find("ServerSection_sp").GetComponent<UISprite>();
        ServerSectionName_txt = mTransform.Find("ServerSection_sp/ServerSectionName_txt").GetComponent<UILabel>();

        UIEventListener.Get(ServerSection_sp.gameObject).onClick = ClickSection;
    }

    /// <summary>
    /// Makes this section current and raises LOGIN_SELETE_NEW. The open picker answers with
    /// SetSection, which refills the server list and redraws these buttons.
    /// </summary>
    private void ClickSection(GameObject go)
    {
        ALDAREX.GameDataMgr.loginData.curSectionUnit = unit;
        ZEventCenter.DispatchEvent(new ZEvent(Login.LOGIN_SELETE_NEW));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ServerSection_sp = null;
        ServerSectionName_txt = null;
    }
    /// 脚本控制
    //============================================================================================
    public void Init(ServerSectionUnit unit)
    {
        // Selection is decided by comparing index with curSectionUnit rather than by object
        // identity, so it stays correct after the pool is reused for other rows.
        this.unit = unit;
        ServerSectionName_txt.text = unit.showName;

        if (unit.index == ALDAREX.GameDataMgr.loginData.curSectionUnit.index)
        {
            ServerSection_sp.spriteName = "anniuxuanze";
            ServerSection_sp.width = (int)selectSize.x;
            ServerSection_sp.height = (int)selectSize.y;
        }
        else
        {
            ServerSection_sp.spriteName = "anniuweixuanze";
            ServerSection_sp.width = (int)unSelectSize.x;
            ServerSection_sp.height = (int)unSelectSize.y;
        }
    }
}
#endregion

/// <summary>
/// Mediator for the level-failed panel. Back leaves the level, and three shortcut buttons leave it
/// toward the hero, team or equipment panel unless the current map is a Gve check point.
/// </summary>
public class LoseFaceMdt : MediatorBase<LoseUIPanel>
{
    bool isGveCheckPointFail;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoseFace);
        }
    }

    public override void OnInit()
    {
        UITexture tex = view.mTransform.Find("Texture_LoseBG").GetComponent<UITexture>();

        JSUtil.SetAnchor(tex, 295, -579, -2, 2, go, 2);

        UIEventListener.Get(view.Button_back_btn.gameObject).onClick = OnClickBackBtn;
        UIEventListener.Get(view.Sprite_Hero_sp.gameObject).onClick = OnClickGotoHeroPanelBtn;
        UIEventListener.Get(view.Sprite_mingge_sp.gameObject).onClick = OnClickGotoMinggePanelBtn;
        UIEventListener.Get(view.Sprite_equip_sp.gameObject).onClick = OnClickGotoEquipPanelBtn;
    }

    public override void OnClose()
    {
        isGveCheckPointFail = false;
    }

    /// <summary>
    /// Recomputed from the current map id each time the panel opens; OnClose resets it to false.
    /// </summary>
    public override void OnOpen()
    {
        isGveCheckPointFail = GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID);
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// Turns the mingge button's input on or off together and tints it: inactive sets the red
    /// channel to 0, giving Color(0, 1, 1).
    /// </summary>
    void SetMinggeBtnState(bool isactive)
    {
        view.Sprite_mingge_sp.transform.GetComponent<UIButton>().enabled = isactive;
        view.Sprite_mingge_sp.transform.GetComponent<BoxCollider>().enabled = isactive;

        view.Sprite_mingge_sp.color = new Color(isactive ? 1 : 0, 1, 1);
    }

    private void OnClickBackBtn(GameObject go) 
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    /// <summary>
    /// Selects the first entry of the player's Fighting list as the current hero, sets
    /// CurIndexTogger to hpt_jinhua, stores HeroInfoFace as the exit target, then exits. Nothing
    /// happens on a Gve check point.
    /// </summary>
    private void OnClickGotoHeroPanelBtn(GameObject go) 
    {
        if (!isGveCheckPointFail) 
        {
            ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID;
            ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.HeroInfoFace;
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
    }
    /// <summary>
    /// Stores TeamFace as the exit target before exiting. Like the other shortcuts, it is blocked
    /// on a Gve check point.
    /// </summary>
    private void OnClickGotoMinggePanelBtn(GameObject go)
    {
        if (!isGveCheckPointFail)
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.TeamFace;
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
    }
    /// <summary>
    /// Stores EquipFace as the exit target before exiting; this too does nothing on a Gve check
    /// point.
    /// </summary>
    private void OnClickGotoEquipPanelBtn(GameObject go)
    {
        if (!isGveCheckPointFail)
        {
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.EquipFace;
            ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        }
    }
}
