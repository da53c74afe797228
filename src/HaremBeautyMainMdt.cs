/*
 * Drives the beauty overview page: a scrolling wrap grid of beauties, plus the portrait, stars,
 * quality, title and action buttons for the selected beauty. OnInit prepares the shared HaremData,
 * then asynchronously loads the item prefab and builds six pooled items; BeautyWrapUpdata refills
 * these with list entries as the grid scrolls. It also loads two portrait atlases. OnOpen selects
 * the first beauty, listens for HAREM_UPDATABEAUTYMAIN, requests beauty info and renders the
 * cached data at once. Clicking an item writes data.beautyUnit, which the detail page reads when
 * it opens.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using Ixlarel.Asset;
using UI;

/// <summary>
/// 后宫界面_美女个别信息界面
/// </summary>
public partial class HaremBeautyMainMdt : MediatorBase<HaremBeautyMainView>
{
	///<summary> 美女界面数据信息 </summary>
	private HaremData                                 data;
    /// <summary> 当前选中美女单位 </summary>
    private HaremBeautyAttUnit                        unit;
    private int                                       beautyId;
    /// <summary>
    /// Tint for the portrait of a beauty that is not owned.
    /// </summary>
    Color blackColor = new Color(0f, 0f, 0.42352942f);
    //界面打开时，所有图集的数组
    public  List<UIAtlas>                               atlasPrefabList     = new List<UIAtlas>();
    //特效图集名称
    public List<string>                                 atlasNameList       = new List<string>();
    //克隆的美女头像ItemBase列表
    private Dictionary<GameObject, HaremBeautyItem>     goBeautyDic         = new Dictionary<GameObject, HaremBeautyItem>();


    /// <summary>
    /// 获取面板UIData数据
    /// </summary>
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremBeautyMain); }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    /// <summary>
    /// 所有滑动美女Item的update方法
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="wrapIndex">Wrap index.</param>
    /// <param name="realIndex">Real index.</param>
    void BeautyWrapUpdata(GameObject go, int wrapIndex, int realIndex)
    {
        HaremBeautyItem item = goBeautyDic[go];

        int index = Mathf.Abs(realIndex);

        if (index >= data.beautyList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdataBeautyItem(data.beautyList[index]);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public override void OnInit()
    {
        //PC&移动端UI适配
        JSUtil.SetAnchor(view.MainBG_go.GetComponent<UIWidget>(), 540, -540, -260, 260, go);
        JSUtil.AddUIAnchorByPixel(view.left_go, UIAnchor.Side.Left, new Vector2(959, -5), go);
        JSUtil.AddUIAnchorByPixel(view.BG01_go, UIAnchor.Side.Right, new Vector2(-85f, -345), go);

        data = ALDAREX.GameDataMgr.haremData;
        // Prepares the beauty list before the callbacks below index into it.
        data.OnInitBeauty();

        AssetMgr.LoadAssetAsync("UI/HaremUI/HaremBeautyItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            // Clears any items left from an earlier run of this callback before the pool is
            // rebuilt.
            ItemBase.ClearItemBase(goBeautyDic);

            GameObject child = (GameObject)ao.GetAsset();
    
            // Only six item objects are created; the wrap grid reuses them for every entry.
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(view.grid_Beauty_warp.gameObject, child);
                HaremBeautyItem item = new HaremBeautyItem();
                item.OnAwake(go);
                goBeautyDic.Add(go, item);
                UIEventListener.Get(go).onClick = OnClickBeauty;
            }
            view.grid_Beauty_warp.LieShu = 1;
            view.grid_Beauty_warp.onInitializeItem = BeautyWrapUpdata;
            view.grid_Beauty_warp.maxIndex = 0;
            // Covers exactly one index per beauty; for example, 10 beauties give the range -9 to
            // 0.
            view.grid_Beauty_warp.minIndex = -data.beautyList.Count + 1;
            view.grid_Beauty_warp.enabled = true;
            view.grid_Beauty_warp.cullContent = false;
            view.grid_Beauty_warp.ResetAllItem();
            view.panel_Beauty_sv.ResetPosition();
        });

        atlasNameList.Add("HaremBeautyAtlas01");
        atlasNameList.Add("HaremBeautyAtlas02");
        for (int i = 0; i < atlasNameList.Count; i++)
        {
            AssetMgr.LoadAssetAsync(EString.EFormat("Assets/Res/UI/HaremUI/{0}.prefab", atlasNameList[i]), delegate (ABLoadOperation.AssetOperation ao)
            {
                atlasPrefabList.Add(((GameObject)ao.GetAsset()).GetComponent<UIAtlas>());
                // Points the portrait at the first beauty, which assumes the list is not empty.
                UpdateBgIcon(data.beautyList[0]);
            });
        }

        UIEventListener.Get(view.Sprite_BookCover_sp.gameObject).onClick = OnClickTitle;
        UIEventListener.Get(view.Sprite_Details_sp.gameObject).onClick = OnClickDetails;
        UIEventListener.Get(view.Sprite_Obtain_sp.gameObject).onClick = OnClickObtain;
    }

    /// <summary>
    /// 界面打开
    /// </summary>
    public override void OnOpen()
    {
        // The selection resets to the first beauty on every open.
        data.beautyUnit = data.beautyList[0];

        // Places the list panel and the background panel one and two levels above this view's
        // depth.
        view.Panel_Beauty_pn.depth = view.depth + 1;
        view.Panel_BG_pn.depth = view.depth + 2;
        ZEventCenter.AddEventListener("HAREM_UPDATABEAUTYMAIN", UpdataMain);
        // Renders the cached data at once; the event listener renders again when the server's
        // reply arrives.
        MsgHarem.Instance.ReqBeautyInfo();
        UpdataMain(null);
    }

    private void UpdataMain(ZEvent e)
    {
        unit = data.beautyUnit;

        UpdateBgIcon(unit);

        // Same three tiers of 7 stars as the level-up page; for example, star 9 shows 2 red stars.
        if (unit.star > 14)
        {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star07";
                view.starArray[i].SetActive(i < unit.star - 14);
            }
        }
        else if(unit.star > 7)
        {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star(red)";
                view.starArray[i].SetActive(i < unit.star - 7);
            }
        }
        else {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star";
                view.starArray[i].SetActive(i < unit.star);
            }
        }

        view.Grid_StarLv_go.GetComponent<UIGrid>().Reposition();
        view.Grid_StarLv_go.GetComponent<UIGrid>().repositionNow = true;

        view.Sprite_BookCover_sp.gameObject.SetActive(true);
        // The details button and the normal portrait colour appear only for an owned beauty.
        view.Sprite_Details_sp.gameObject.SetActive(unit.IsHave);
        view.Sprite_Beauty_sp.color = unit.IsHave ? Color.white : blackColor;
        view.Label_BeautyName_txt.text = unit.BeautyName;
        data.SetGrade(view.Sprite_intel_sp, null, unit.BeautyQuality);
        if (unit.IsHave)
            view.Label_TitleName_txt.text = unit.TitleName == null ? JSUtil.FormatUIString(500172) : unit.TitleName;
        else
            view.Label_TitleName_txt.text = JSUtil.FormatUIString(500173);
        UpdataRedPoint();
        // Only the server refresh path resets the grid, because that is when the list length can
        // change.
        if (e != null)//强制刷新位置
        {
            view.grid_Beauty_warp.minIndex = -data.beautyList.Count + 1;
            view.grid_Beauty_warp.ResetAllItem();
            view.panel_Beauty_sv.ResetPosition();
        }
    }
    /// <summary>
    /// Takes the first loaded atlas that contains the unit's sprite name. If none has loaded yet,
    /// the atlas is left unchanged and later load callbacks retry.
    /// </summary>
    void UpdateBgIcon(HaremBeautyAttUnit unit)
    {
        view.Sprite_Beauty_sp.spriteName = unit.beautyImage;
        for (int i = 0; i < atlasPrefabList.Count; i++)
        {
            UISpriteData find = atlasPrefabList[i].spriteList.Find(delegate (UISpriteData sp) {
                if (sp.name == unit.beautyImage)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
            if (find != null)
            {
                view.Sprite_Beauty_sp.atlas = atlasPrefabList[i];
                break;
            }
        }
    }
    /// <summary>
    /// 刷新红点
    /// </summary>
    public void UpdataRedPoint()
    {
        view.Sprite_DetailsRed_sp.gameObject.SetActive(data.NowBeautyIsCanDetails());
        view.Sprite_TitleRed_sp.gameObject.SetActive(data.IsCanBookCover());
    }

    public void OnClickBeauty(GameObject go)
    {
        // Writes the shared selection that the level-up page reads in its OnOpen.
        ALDAREX.GameDataMgr.haremData.beautyUnit = goBeautyDic[go].unit;
        UpdataMain(null);
    }

    private void OnClickTitle(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHaremTitleFace();
    }

    private void OnClickDetails(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHaremBeautyInfoFace();
        if (data.beautyUnit.IsHave)
        {
            ALDAREX.FaceCenter.OpenHaremBeautyInfoFace();
        }
        else
        {
            // A beauty that is not owned gets only a floating message.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(500161));
        }
    }

    private void OnClickObtain(GameObject go)
    {
        // Without a unit from RetrunNewBossUnit, only a message is shown; otherwise openMethod is
        // set and the cross-city war entry is requested.
        if (data.RetrunNewBossUnit() == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(500218));
            return;
        }
        data.openMethod = 1;
        MsgCrossCityWar.Instance.ReqCrossCityWarInto();
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    public override void OnClose()
    {
        unit = null;
        // Stops refreshes while the page is closed; OnOpen registers the listener again.
        ZEventCenter.RemoveEventListener("HAREM_UPDATABEAUTYMAIN", UpdataMain);
    }

    /// <summary>
    /// 销毁调用
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        unit = null;
        atlasPrefabList.Clear();
        atlasNameList.Clear();
        // Releases the pooled item objects that were built in the prefab callback.
        ItemBase.ClearItemBase(goBeautyDic);
    }
}
