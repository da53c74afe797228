/*
 * Shows one mail in detail and drives its claim, delete, share and link actions. setData picks the
 * mail by id from the shared mail list and reads the share cooldown from config. OnOpen sets panel
 * depths, calls setPanel to fill the text, attachment icons and button states, then seeds the
 * share countdown. Claim, delete and share clicks send requests or record the share time, and the
 * claim event runs setPanel again. While the panel is open, ZUpdate ticks the share countdown
 * every frame and re-enables the share button when it reaches zero.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class YouJianChaKanFaceMdt : MediatorBase<YouJianChaKanFaceView>, IZUpdate
{
    public enum JumpType
    {
        none = 0,
        normol = 1,
        CrossCityWar = 2,
    }

    private bool isHaveShareParams;
    /// <summary>
    /// True while the share button is cooling down; setPanel sets it from the recorded share time
    /// and ZUpdate clears it when shareCD runs out.
    /// </summary>
    private bool isShareCDTime;
    /// <summary>
    /// Seconds left on the share countdown. OnOpen seeds it, ZUpdate lowers it by frame time, and
    /// it is reset to the full cooldown when it expires.
    /// </summary>
    private float shareCD;
    /// <summary>
    /// Full share cooldown in seconds, taken from the share config's cool_down in setData; mails
    /// that are not share mails leave the previous value in place.
    /// </summary>
    private float shareCDValue;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.YouJianChaKanFace); }
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    private string mailId = "";
    /// <summary>
    /// setData replaces this with the matching list entry; until then it is an empty MailList.
    /// </summary>
    private YouJianData.MailList mail = new YouJianData.MailList();
    /// <summary>
    /// Pooled attachment icons. setPanel grows the pool as needed and hides surplus icons rather
    /// than removing them.
    /// </summary>
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_lingQu_sp.gameObject).onClick = lingQuClick;
        UIEventListener.Get(view.Btn_ShanChu_sp.gameObject).onClick = ShanChuClick;
        // The claim event refreshes this panel so the buttons show the new state; the listener
        // stays until OnDestroy.
        ZEventCenter.AddEventListener(PanelEventID.EV_YOUJIAN_LINGQU, setPanel);
        UIEventListener.Get(view.Back_btn.gameObject).onClick = closeClick;
        // Clicks on the content label are resolved to the hyperlink under the pointer; setPanel
        // sizes the label's BoxCollider so the whole text can receive them.
        UIEventListener.Get(view.neiRong_txt.gameObject).onClick = HyperlinkClick;
        UIEventListener.Get(view.Btn_Share_sp.gameObject).onClick = OnClickShare;
    }

    private void HyperlinkClick(GameObject go)
    {
        // Link ids take the form "type|argument": "1|205" calls FaceGoto(205), and "2|17" jumps to
        // city 17. An empty id means no link was hit, and nothing happens.
        var id = view.neiRong_txt.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (!string.IsNullOrEmpty(id))
        {
            string[] getArgs = id.Split('|');
            JumpType mJumpType = (JumpType)int.Parse(getArgs[0]);
            switch (mJumpType)
            {
                case JumpType.normol:
                    ALDAREX.GameDataMgr.faceGotoData.FaceGoto(int.Parse(getArgs[1]), "");
                    break;
                case JumpType.CrossCityWar:
                    // The target city is stored as both the jump city and the open city. If the
                    // city war face is already open, the mail panels close and that face is told
                    // to jump; otherwise the server is asked to enter the war.
                    ALDAREX.GameDataMgr.crossCityWarData.jumpCityID = int.Parse(getArgs[1]);
                    ALDAREX.GameDataMgr.crossCityWarData.openCityID = ALDAREX.GameDataMgr.crossCityWarData.jumpCityID;
                    ALDAREX.GameDataMgr.haremData.openMethod = 1;

                    if (ALDAREX.UIMgr.isOpenFace(PanelID.CrossCityWarFace))
                    {
                        ALDAREX.FaceCenter.CloseYouJian();
                        ALDAREX.FaceCenter.CloseYouJianChaKan();
                        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_CROSSCITYWAR_JUMP));
                    }
                    else
                    {                
                        MsgCrossCityWar.Instance.ReqCrossCityWarInto();
                    }
                    break;
            }
        }
    }

    private void OnClickShare(GameObject go)
    {
        // The first field of the parameter, split on "$@&", is the share config id, which gives
        // the chat channel to check.
        string[] mailParams = mail.parameter.Split(new string[] { "$@&" }, System.StringSplitOptions.None);
        JSCChatShareCfg cfg = CfgMgr.Instance.GetChatShareCfg(int.Parse(mailParams[0]));
        // When the channel is limited the share is dropped and no cooldown is recorded.
        if (ALDAREX.GameDataMgr.liaoTianData.IsChatLimit((ChatType)cfg.channel, true))
        {
            return;
        }
        ALDAREX.GameDataMgr.liaoTianData.SendShare(mail.parameter);
        // Recording the share time under this mail id and then calling setPanel starts the
        // cooldown: setPanel sees the fresh time and disables the button.
        ALDAREX.GameDataMgr.liaoTianData.AddCDToShareDic(mailId, TimeMgr.serverTime);
        setPanel();
    }

    private void lingQuClick(GameObject go)
    {
        // If the mail needs a newer client, the claim button opens the update package link instead
        // of requesting the attachments.
        if (!JSUtil.JudgeVersion(mail.version))
        {
            VersionInfo cuobj = VersionMgr.Instance.GetvsInfoByName("CheckUpdate");
            Application.OpenURL(cuobj.pkgurl);
            return;
        }

        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        MsgYouJian.Instance.ReqLingQuFuJian(mailId);
    }

    private void ShanChuClick(GameObject go)
    {
        MsgYouJian.Instance.ReqOneShanChu(mailId);
    }

    /// <summary>
    /// Scans the whole list without stopping, so with duplicate ids the last match wins. If no mail
    /// matches, mail and shareCDValue keep their previous values. Call it before the panel opens,
    /// since OnOpen's setPanel reads mail.
    /// </summary>
    public void setData(string _mailId)
    {
        mailId = _mailId;
        foreach (YouJianData.MailList item in ALDAREX.GameDataMgr.youJianData.youJianLieBiao)
        {
            if (item.mailID == mailId)
            {
                mail = item;

                if (!string.IsNullOrEmpty(mail.parameter) && mail.mailType == MailType.Share)
                {
                    var mailParams = mail.parameter.Split(new string[] {"$@&"}, System.StringSplitOptions.None);
                    shareCDValue = CfgMgr.Instance.GetChatShareCfg(int.Parse(mailParams[0])).cool_down;
                }
            }
        }
    }

    //刷新界面
    private void setPanel(ZEvent et = null)
    {
        // Called on open, after a share and on the claim event. It puts the app name into the
        // subject and content, sets the buttons from the attachment state, and ends by setting the
        // share button from the cooldown.
        view.biaoTi_txt.text = mail.subject.Replace("@appname", ALDAREX.JSSDKMgr.getAppName);
        view.neiRong_txt.text = mail.content.Replace("@appname", ALDAREX.JSSDKMgr.getAppName);
        isHaveShareParams = !string.IsNullOrEmpty(mail.parameter);
        view.share_go.SetActive(isHaveShareParams && mail.mailType == MailType.Share);
        // The collider is resized to the label's current size so a hyperlink click registers
        // anywhere in the text.
        view.neiRong_txt.gameObject.GetComponent<BoxCollider>().size = new Vector3(view.neiRong_txt.localSize.x, view.neiRong_txt.localSize.y, 0);
        view.neiRong_pn.GetComponent<UIScrollView>().ResetPosition();
        // With no attachment list the method stops here, leaving the buttons and the share
        // cooldown state as they were.
        if(null == mail.itemList)
        {
            return;
        }
        if (mail.itemList.Count > 0)
        {
            // State 0 (unclaimed) enables claim and disables delete; state 1 (claimed) swaps them.
            // Any other state value leaves both buttons as they were.
            if (mail.state == 0)
            {
                view.Btn_lingQu_sp.GetComponent<UIButton>().isEnabled = true;
                view.Btn_ShanChu_sp.GetComponent<UIButton>().isEnabled = false;
                view.Btn_lingQu_txt.text = JSUtil.FormatUIString(27);
                //检查版本号
                if (!JSUtil.JudgeVersion(mail.version))
                {
                    // On an older client the claim label changes and the version notice appears;
                    // lingQuClick then opens the update link.
                    view.Btn_lingQu_txt.text = JSUtil.FormatUIString(900003);
                    view.version_txt.gameObject.SetActive(true);
                }
            }
            else if (mail.state == 1)
            {
                view.Btn_lingQu_sp.GetComponent<UIButton>().isEnabled = false;
                view.Btn_ShanChu_sp.GetComponent<UIButton>().isEnabled = true;
                view.Btn_lingQu_txt.text = JSUtil.FormatUIString(28);
            }

            view.hanFuJian_go.SetActive(true);
            view.ItemList_go.SetActive(true);
            GameObject itemObj = view.jiangLi_go.gameObject;
            // Adds cells until the pool matches the attachment count: with 2 icons and 5 items the
            // loop runs 5 - 2 = 3 times. Each new icon starts hidden.
            if (iconList.Count < mail.itemList.Count)
            {
                for (int i = iconList.Count, j = 0; j < mail.itemList.Count - i; j++)
                {
                    GameObject cell = NGUITools.AddChild(view.wrapContent.gameObject, itemObj);
                    cell.SetActive(true);
                    InstanceIconItem icon = new InstanceIconItem(cell.transform.Find("JiangLi_inicon"), IconType.Icon_goods);
                    icon.mTransform.gameObject.SetActive(false);
                    iconList.Add(icon);
                }
            }
            // Every pooled icon is hidden first, so icons left over from a mail with more
            // attachments stay off.
            for (int i = 0; i < iconList.Count; i++)
            {
                iconList[i].mTransform.gameObject.SetActive(false);
            }

            for (int i = 0; i < mail.itemList.Count; i++)
            {
                // Each icon is filled in its type callback using the index passed back. An item
                // with id 0 or with no item config is logged and left hidden.
                iconList[i].SetIconType(i, (int ii) => {
            if (mail.itemList[ii].itemID == 0 || CfgMgr.Instance.GetItemCfg((int)mail.itemList[ii].itemID) == null)
            {
                EDebug.LogError(EString.EFormat("邮件异常，用户类型{2}，邮件ID{0}，邮件内容{1}", mail.mailID, mail.content, VersionMgr.Instance.userType));
                iconList[ii].mTransform.gameObject.SetActive(false);
            }
            else
            {
                iconList[ii].GoodsIcon.Initialize(mail.itemList[ii].itemID);
                iconList[ii].GoodsIcon.SetGoodNum(mail.itemList[ii].itemNum);
                iconList[ii].GoodsIcon.SetTipsFace(true);
                iconList[ii].mTransform.gameObject.SetActive(true);
            }

            // When the callback for the last pooled icon runs, the grid is laid out again so icons
            // filled late are positioned.
            if (ii == iconList.Count - 1)
            {
                view.wrapContent.repositionNow = true;
                view.wrapContent.SelectItem(0);
                view.scrollView.ResetPosition();
            }
                });
            }
            view.wrapContent.repositionNow = true;
            view.wrapContent.SelectItem(0);
            view.scrollView.ResetPosition();
        }
        else
        {
            // With no attachments only delete is available, and the attachment area is hidden.
            view.Btn_lingQu_txt.text = JSUtil.FormatUIString(27);
            view.Btn_lingQu_sp.GetComponent<UIButton>().isEnabled = false;
            view.Btn_ShanChu_sp.GetComponent<UIButton>().isEnabled = true;
            view.ItemList_go.SetActive(false);
            view.hanFuJian_go.SetActive(false);
        }

        // The button is cooling while less than the full cooldown has passed since the recorded
        // share. With cool_down 60, a share at 1000 and server time 1030, 30 < 60, so the button
        // is disabled.
        isShareCDTime = TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(mailId) < shareCDValue;
        SetButtonState(view.Btn_Share_sp.gameObject, !isShareCDTime);
    }

    void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseYouJianChaKan();
    }

    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_YOUJIAN_LINGQU, setPanel);
        // Releases the pooled attachment icons.
        UI.ItemBase.ClearItemBase(iconList);
    }

    public override void OnClose()
    {
        isHaveShareParams = false;
        // Stops ZUpdate ticking; OnOpen registers it again.
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnOpen()
    {
        UIPanel uipanel = view.mTransform.GetComponent<UIPanel>();
        // The content and item panels sit one and two depths above the root panel so they draw
        // over it.
        view.neiRong_pn.depth = uipanel.depth + 1;
        view.Item_pn.depth = uipanel.depth + 2;
        AllUpdate.AddUpdate(this);
        // The attachment area and version notice start hidden; setPanel turns them on as needed.
        view.hanFuJian_go.SetActive(false);
        view.ItemList_go.SetActive(false);
        view.version_txt.gameObject.SetActive(false);
        setPanel();

        double cdDiffTime = TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(mailId);
        // Seeds the countdown with the remaining cooldown, capped at the full value. With
        // cool_down 60 and 30 s elapsed it is 30; with 90 s elapsed the button is not cooling and
        // shareCD is 60.
        shareCD = Mathf.Min(cdDiffTime < shareCDValue ? (float)(shareCDValue - cdDiffTime) : shareCDValue, shareCDValue);
    }

    void splitContent()
    {
    }

    public void ZUpdate()
    {
        // Shows whole seconds left, so 29.7 shows "29s". At zero the countdown resets to the full
        // cooldown and the share button is re-enabled.
        if (isShareCDTime && mail.mailType == MailType.Share)
        {
            shareCD -= Time.deltaTime;
            view.Btn_Share_txt.text = string.Format("{0}s", (int)shareCD);
            if (shareCD <= 0)
            {
                shareCD = shareCDValue;
                isShareCDTime = false;
                SetButtonState(view.Btn_Share_sp.gameObject, !isShareCDTime);
            }
        }
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // Restores the share label that ZUpdate overwrote with the countdown, then enables or
        // disables the button.
        view.Btn_Share_txt.text = JSUtil.FormatUIString(400267);
        go.GetComponent<UIButton>().isEnabled = isState;
    }
}
