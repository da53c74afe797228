/*
 * Mediator for an advertisement carousel. OnInit reads parallel lists of texture names and target
 * ids from activity data, sizes the scroll view to the name count and asynchronously adds one
 * textured page per name. The scroll view's Index picks the current entry in both lists. The
 * confirm button advances a page, or closes the panel on the last page. SetCurBtn shows or hides
 * the go-to button according to the current id.
 */
using CEvent;
using System.Collections.Generic;
using DRARIRO;

public class AdvertisementFaceMdt : UI.MediatorBase<AdvertisementFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.AdvertisementFace); }
    }

    /// <summary>
    /// Prefab holding the page textures. It is fetched with GetLoadedAsset, so it is expected to be
    /// loaded already when OnInit runs.
    /// </summary>
    public const string BG_ASSET_PATH = "UI/AdvertisementUI/AdvertisementAsset.prefab";
    private TexturesStaticLoad bgAsset;

    /// <summary>
    /// Texture name for each page. Index i pairs with idlist[i].
    /// </summary>
    private System.Collections.Generic.List<string> namelist;
    private int index;
    private MScrollView scroll;

    private const string PATH = "UI/AdvertisementUI/BGItem.prefab";

    /// <summary>
    /// Target id for each page, read through scroll.Index by the button handlers.
    /// </summary>
    System.Collections.Generic.List<int> idlist;

    public override void OnDestroy()
    {
        namelist.Clear();
        idlist.Clear();
        namelist = null;
        scroll = null;
        bgAsset = null;
    }


    /// <summary>
    /// 面板关闭后的逻辑处理
    /// </summary>
    public override void OnClose()
    {
    }

    /// <summary>
    /// 初始化界面内逻辑处理
    /// </summary>
    public override void OnOpen()
    {
        SetCurBtn();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void OnInit()
    {
        scroll = view.Obj_move_go.GetComponent<MScrollView>();
        bgAsset = Ixlarel.Asset.AssetMgr.GetLoadedAsset<UnityEngine.GameObject>(BG_ASSET_PATH).GetComponent<TexturesStaticLoad>();
        namelist = ALDAREX.GameDataMgr.activityData.GetADTexName();
        idlist = ALDAREX.GameDataMgr.activityData.GetADIDs();
        UIEventListener.Get(view.Sure_btn.gameObject).onClick = OnSureClick;
        UIEventListener.Get(view.Goface_btn.gameObject).onClick = OnGoFaceClick;
        // The scroll size is the page count, matching the pages the load callback adds.
        scroll.Size = namelist.Count;

        Ixlarel.Asset.AssetMgr.LoadAssetAsync(PATH, (ao) =>
        {
            var asset = (UnityEngine.GameObject)ao.GetAsset();
            for (int i = 0; i < namelist.Count; i++)
            {
                var go = NGUITools.AddChild(view.Obj_move_go, asset);
                var tex = go.GetComponent<UITexture>();
                tex.mainTexture = bgAsset.GetTexture(namelist[i]);
            }
            view.Obj_move_go.GetComponent<UIGrid>().repositionNow = true;
        });
    }

    void OnSureClick(UnityEngine.GameObject go)
    {
        // Before the last page, moves right and refreshes the buttons for the new page. On the
        // last page, where Index equals Count-1, the panel closes.
        if (scroll.Index < namelist.Count - 1)
        {
            scroll.MoveRight();
            SetCurBtn();
        }
        else
        {
            ALDAREX.FaceCenter.CloseAdvertisementFace();
        }
    }

    void SetCurBtn()
    {
        // An id of -2 shows only the confirm button, centred at x 0. Any other id shows both
        // buttons, with confirm moved to x 300.
        if (idlist[scroll.Index] == -2)
        {
            view.Goface_btn.gameObject.SetActive(false);
            view.Sure_btn.transform.localPosition = new UnityEngine.Vector3(0, -437, 0);
        }
        else
        {
            view.Goface_btn.gameObject.SetActive(true);
            view.Sure_btn.transform.localPosition = new UnityEngine.Vector3(300, -437, 0);
        }
    }

    void OnGoFaceClick(UnityEngine.GameObject go)
    {
        // With isHK set and id -1, the URL is the first '|'-separated sdkinfo field followed by
        // server id, player id and user type joined by colons. Nothing happens if VersionMgr is
        // disabled.
        if (ALDAREX.GameDataMgr.activityData.isHK && idlist[scroll.Index] == -1)
        {
            if (VersionMgr.enabled)
            {
                string[] info = VersionMgr.Instance.currentVS.sdkinfo.Split('|');
                string urlParameter = EString.EFormat("{0}:{1}:{2}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, ALDAREX.GameDataMgr.playerData.ID, VersionMgr.Instance.userType);
                string parameter = info[0] + urlParameter;
                UnityEngine.Application.OpenURL(parameter);
            }
        }
        else
        {
            // Every other id is passed to FaceGoto with an empty second argument.
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(idlist[scroll.Index], "");
        }
    }
}
