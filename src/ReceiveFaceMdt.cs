/*
 * Drives the panel that shows a received red envelope: the amount, the sender name, the config
 * show_name for data.lmID and the sender's head icon and frame, all read from the shared
 * redEnvelopesData. OnInit wires the two clicks and builds the icon, then OnOpen listens for
 * "EV_RECEIVEUIINFO" and refreshes at once. Each click on Button_again_sp requests the first entry
 * of canGrabList, removes it locally and marks it robbed. OnClose repeats that removal for the
 * last requested id before dropping the listener, and the button is disabled whenever canGrabList
 * is null or empty.
 */
using CEvent;
using UI;
using UnityEngine;

public class ReceiveFaceMdt : MediatorBase<ReceiveFaceView>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenReceiveFace); } }

    /// <summary>
    /// Shared with other red envelope code, so removing entries from canGrabList here also changes
    /// the count RedEnvelopesFaceMdt uses for its grab badge.
    /// </summary>
    RedEnvelopesData data;
    InstanceIconItem Inicon_head_inicon;
    /// <summary>
    /// lmUID of the envelope last requested from this panel; it stays null until the first click.
    /// </summary>
    string hongBaoId;

    public override void OnClose()
    {
        // The loop condition rechecks the list for null and its count on every pass; each matching
        // entry is removed and its _grabRedEnvelopesPersonalDic entry is set to robbed.
        for (int i = 0; data.canGrabList != null && i < data.canGrabList.Count; i++)
        {
            if (data.canGrabList[i].lmUID == hongBaoId)
            {
                data.canGrabList.Remove(data.canGrabList[i]);
                data._grabRedEnvelopesPersonalDic[hongBaoId].isRobbed = 1;
            }
        }
        ZEventCenter.RemoveEventListener("EV_RECEIVEUIINFO", this.UpdateFace);
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.redEnvelopesData;
        UIEventListener.Get(view.Button_again_sp.gameObject).onClick = GrabRedEnvelopesClick;
        UIEventListener.Get(view.Mask_sp.gameObject).onClick = CloseThisFaceClick;
        Inicon_head_inicon = new InstanceIconItem(view.ManIcon_go.transform, IconType.Icon_player);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_RECEIVEUIINFO", this.UpdateFace);
        UpdateFace(null);

        // When isEffectOpen is 1 the effect object plays for 0.8 seconds with the amount sprite
        // and button hidden, then the delayed callback swaps them back.
        if (ALDAREX.GameDataMgr.redEnvelopesData.isEffectOpen == 1)
        {
            view.Receive_sp.gameObject.SetActive(false);
            view.Button_again_sp.gameObject.SetActive(false);
            view.UI_jiemianhongbao_go.SetActive(true);
            BehaviourUtil.DelayCall(0.8f, () =>
            {
                view.UI_jiemianhongbao_go.SetActive(false);
                view.Receive_sp.gameObject.SetActive(true);
                view.Button_again_sp.gameObject.SetActive(true);
            });
        }
    }

    public void UpdateFace(ZEvent ev)
    {
        view.ReceiveNum_txt.text = data.itemNum.ToString();
        view.ReceiveName_txt.text = ALDAREX.GameDataMgr.redEnvelopesData.roleName;
        view.ReceiveVIP_txt.text = CfgMgr.Instance.GetLuckyMoneyNormalCfg((int)data.lmID).show_name;
        Inicon_head_inicon.SetIconType(delegate
        {
            Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(data.roleHead, data.roleHeadFrame);
        });

        if (data.canGrabList == null || data.canGrabList.Count <= 0)
        {
            // Disabling the BoxCollider stops clicks from reaching GrabRedEnvelopesClick, and the
            // sprite is tinted black.
            view.Button_again_sp.gameObject.GetComponent<BoxCollider>().enabled = false;
            view.Button_again_sp.color = new Color(0, 0, 0);
        }
        else
        {
            view.Button_again_sp.gameObject.GetComponent<BoxCollider>().enabled = true;
            view.Button_again_sp.color = new Color(255, 255, 255);
        }
    }

    public void GrabRedEnvelopesClick(GameObject go)
    {
        if (data.canGrabList != null && data.canGrabList.Count > 0)
        {
            view.UI_jiemianhongbao_go.SetActive(true);
            view.Receive_sp.gameObject.SetActive(false);
            view.Button_again_sp.gameObject.SetActive(false);
            // The request is sent before the local list is trimmed, so the id is read from index 0
            // first and kept in hongBaoId for OnClose.
            MsgRedEnvelopes.Instance.ReqGrabRedEnvelopes(data.canGrabList[0].lmUID);
            hongBaoId = data.canGrabList[0].lmUID;
            data.canGrabList.Remove(data.canGrabList[0]);
            data._grabRedEnvelopesPersonalDic[hongBaoId].isRobbed = 1;

            BehaviourUtil.DelayCall(0.8f, () =>
            {
                view.UI_jiemianhongbao_go.SetActive(false);
                view.Receive_sp.gameObject.SetActive(true);
                view.Button_again_sp.gameObject.SetActive(true);
            });
        }
    }

    public void CloseThisFaceClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseReceiveFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        Inicon_head_inicon.Clear();
        Inicon_head_inicon = null;
        data = null;
    }
}
