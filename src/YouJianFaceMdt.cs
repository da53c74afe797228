/*
 * Shows the mailbox list and its bulk actions. OnInit loads the row prefab asynchronously, clones
 * five rows into a recycling wrap content and binds RefreshEquip to fill each row from the shared
 * mail list. While the list is open it listens for list updates, which re-sort and rewind it, and
 * for claim events, which turn the claimed items into a rewards display. Claim-all is sent at
 * once; delete-all waits for confirmation.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

public class YouJianFaceMdt : MediatorBase<YouJianFaceView> {
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.YouJianFace); } }

    public override int needPanelNum {
        get { return 2; }
    }

    /// <summary>
    /// Maps each cloned row GameObject to its YouJianItem so RefreshEquip can find the controller
    /// for that row.
    /// </summary>
    private Dictionary<GameObject, UI.ItemBase> itemDic = new Dictionary<GameObject, UI.ItemBase>();

    public override void OnInit() {
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.Btn_yiJianLingQu_sp.gameObject).onClick = yiJianLingQuClick;
        UIEventListener.Get(view.Btn_yiJianShanChu_sp.gameObject).onClick = yiJianShanChuClick;
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/YouJianUI/YouJianItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) => {
            // Clears any rows from an earlier load before creating new ones.
            UI.ItemBase.ClearItemBase(itemDic);
            GameObject fab = (GameObject)ao.GetAsset();

            for (int i = 0; i < 5; i++) {
                // The prefab's drag component is pointed at the list's scroll view before cloning,
                // so every clone drags the list.
                UIDragScrollView dragScrollView = fab.GetComponent<UIDragScrollView>();
                dragScrollView.scrollView = view.Panel_equip_pn.GetComponent<UIScrollView>();

                GameObject _obj = NGUITools.AddChild(view.Equipwrap.gameObject, fab.gameObject);
                YouJianItem item = new YouJianItem();
                item.OnAwake(_obj);
                itemDic.Add(_obj, item);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // Rows are indexed from 0 down to -(count-1): 12 mails give minIndex -11 and maxIndex
            // 0, and RefreshEquip uses the absolute index.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count) - 1);
            view.Equipwrap.LieShu = 1f;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }

    void yiJianLingQuClick(GameObject go) {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        MsgYouJian.Instance.ReqYiJianLingQu();
    }

    void yiJianShanChuClick(GameObject go) {
        // Delete-all is sent only after the user confirms in the dialog.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600073), DialogType.Cancel_Sure, new System.Action[] { YouJianShanChu });
    }

    void YouJianShanChu() {
        MsgYouJian.Instance.ReqYiJianShanChu();
    }

    void RefreshEquip(GameObject go, int wrapIndex, int realIndex) {
        List<YouJianData.MailList> dataList = ALDAREX.GameDataMgr.youJianData.youJianLieBiao;

        YouJianItem item = (YouJianItem)itemDic[go];
        // realIndex is zero or negative here, and its absolute value is the mail's position. Any
        // index at or past the end of the list hides the row.
        int realIndex1 = Mathf.Abs(realIndex);
        if (realIndex1 >= dataList.Count) {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf) {
            go.SetActive(true);
        }
        item.setPanel(dataList[realIndex1]);
    }

    void upDataPanel(ZEvent go = null) {
        // Shows the empty notice when there are no mails, sorts the list, then recomputes minIndex
        // and rebuilds the rows so they match the new count and order.
        view.kongYouXiang_txt.gameObject.SetActive(ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count <= 0);
        ALDAREX.GameDataMgr.youJianData.paiXu();
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.youJianData.youJianLieBiao.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.YouJianeBiao_sv.ResetPosition();
    }

    void closeClick(GameObject go) {
        ALDAREX.FaceCenter.CloseYouJian();
    }

    public override void OnDestroy()
    {
        UI.ItemBase.ClearItemBase(itemDic);
    }
    public override void OnClose() {
        // The listeners are added in OnOpen and removed here, so these events are handled only
        // while the list is open.
        ZEventCenter.RemoveEventListener(PanelEventID.EV_YOUJIAN_UPDATA, upDataPanel);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_YOUJIAN_LINGQU, lingQuFuJian);
    }

    public override void OnOpen() {
        UIPanel uipanel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_equip_pn.depth = uipanel.depth + 1;
        ZEventCenter.AddEventListener(PanelEventID.EV_YOUJIAN_UPDATA, upDataPanel);
        ZEventCenter.AddEventListener(PanelEventID.EV_YOUJIAN_LINGQU, lingQuFuJian);
        upDataPanel();
    }

    void lingQuFuJian(ZEvent go = null) {
        // Converts the claimed items held in youJianData.itemList into reward units and opens the
        // rewards display.
        List<PropUnit> propUnits = new List<PropUnit>();
        for (int i = 0; i < ALDAREX.GameDataMgr.youJianData.itemList.Count; i++) {
            PropUnit pu = new PropUnit();
            pu.id = ALDAREX.GameDataMgr.youJianData.itemList[i].itemID;
            pu.num = ALDAREX.GameDataMgr.youJianData.itemList[i].itemNum;
            propUnits.Add(pu);
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(propUnits);
        ALDAREX.FaceCenter.AutoOpenRewardsFace();
    }
}
