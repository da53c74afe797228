/*
 * Controls one row of the mailbox list. OnAwake finds the row's labels, sprites and icon.
 * setPanel, called from the list's wrap refresh, fills them from a mail and binds the click
 * handler again. Clicking opens the detail panel for the stored mail id.
 */
using UI;
using UnityEngine;

public class YouJianItem : UI.ItemBase {
    public const string NAME = "UI/YouJianUI/YouJianItem.prefab";
    [SerializeField] public UILabel biaoTi_txt;
    [SerializeField] public UILabel faJianRen_txt;
    [SerializeField] public UISprite zhuangTai_sp;
    [SerializeField] public UILabel shiJian_txt;
    [SerializeField] public InstanceIconItem icon;
    [SerializeField] public UISprite tuBiao_sp;
    [SerializeField] public UISprite suo_sp;

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        biaoTi_txt = mTransform.Find("biaoTi_txt").GetComponent<UILabel>();
        faJianRen_txt = mTransform.Find("faJianRen_txt").GetComponent<UILabel>();
        zhuangTai_sp = mTransform.Find("zhuangTai_sp").GetComponent<UISprite>();
        shiJian_txt = mTransform.Find("shiJian_txt").GetComponent<UILabel>();
        icon = new InstanceIconItem(mTransform.Find("touXiang_go/Icon"), IconType.Icon_goods);

        tuBiao_sp = mTransform.Find("tuBiao_sp").GetComponent<UISprite>();
        suo_sp = mTransform.Find("suo_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject and releases the icon, as well as clearing the references.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        biaoTi_txt = null;
        faJianRen_txt = null;
        zhuangTai_sp = null;
        shiJian_txt = null;
        icon.OnDestroy();
        icon = null;
        tuBiao_sp = null;
        suo_sp = null;
    }

    public string mailId = "";
    private YouJianData.MailList item = new YouJianData.MailList();

    public void setPanel(YouJianData.MailList _item) {
        item = _item;
        mailId = item.mailID;
        biaoTi_txt.text = item.subject.Replace("@appname", ALDAREX.JSSDKMgr.getAppName);
        faJianRen_txt.text = item.sendName;
        // State 0 shows the unread sprite; any other state shows the read one.
        zhuangTai_sp.spriteName = item.state == 0 ? "weidubiaoshi" : "yidubiaoshi";
        zhuangTai_sp.MakePixelPerfect();
        // The send time is shifted by the time zone offset before it is formatted as a date.
        shiJian_txt.text = JSUtil.GetYYMMDD((uint)(item.sendTime + JSUtil.GetTimeZoneOffset()));
        // With attachments, the first item's icon replaces the default sprite. An item id of 0 or
        // a missing item config is logged and leaves the icon hidden.
        if (item.itemList.Count > 0)
        {
            tuBiao_sp.gameObject.SetActive(false);
            if (item.itemList[0].itemID == 0 || CfgMgr.Instance.GetItemCfg((int)item.itemList[0].itemID) == null)
            {
                EDebug.LogError(EString.EFormat("邮件异常，用户类型{2}，邮件ID{0}，邮件内容{1}", item.mailID, item.content, VersionMgr.Instance.userType));
                icon.mTransform.gameObject.SetActive(false);
            }
            else
            {
                icon.mTransform.gameObject.SetActive(true);
                icon.SetIconType(() => {
                    icon.GoodsIcon.Initialize(item.itemList[0].itemID);
                });
            }
            
        }
        else
        {
            tuBiao_sp.gameObject.SetActive(true);
            icon.mTransform.gameObject.SetActive(false);
        }

        //检查版本号
        if (!JSUtil.JudgeVersion(item.version))
        {
            // The lock sprite appears when the mail needs a newer client version.
            suo_sp.gameObject.SetActive(true);
        }
        else
        {
            suo_sp.gameObject.SetActive(false);
        }

        // Set on every refresh; rows are reused for different mails, so the click reads the mailId
        // stored here.
        UIEventListener.Get(mTransform.gameObject).onClick = xiangQingClick;
    }

    void xiangQingClick(GameObject go)
    {
        ALDAREX.GameDataMgr.youJianData.dangQianYouJian = mailId;
        ALDAREX.FaceCenter.OpenYouJianChaKan(mailId);
        // Only mails without attachments send a read request when opened.
        if(item.itemList.Count <= 0)
        {
          MsgYouJian.Instance.ReqYueDuYouJian(mailId);
        } 
    }
}
