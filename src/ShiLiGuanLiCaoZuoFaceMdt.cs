/*
 * Mediator for a panel that shows one member's name, level, VIP badge, head icon and rank frame,
 * with actions on that member. OnInit wires the buttons and builds playerIcon. OnOpen then passes
 * the public fields to setPanel and, last, greys out chat if the member is on the black list.
 * setPanel stores the member id, name and position that every click handler reads, so it must run
 * before any button is used. Which of the permission and kick buttons appear depends on both your
 * own rank and the member's rank.
 */
using UnityEngine;
using ZMG;
using UI;

public class ShiLiGuanLiCaoZuoFaceMdt : MediatorBase<ShiLiGuanLiCaoZuoFaceView>
{
    /// <summary>
    /// Public inputs read by OnOpen: uid becomes chengYuanId and positionId becomes position inside
    /// setPanel.
    /// </summary>
    public uint uid;
    public uint positionId;
    public string uName;
    public uint uLevel;
    public string banner;
    public uint head;
    public uint headFrame;
    public uint vipLv;
    private string chengYuanName = "";
    private uint chengYuanId;
    /// <summary>
    /// Stays 1 until setPanel overwrites it with the type argument; quanXieGuanLiClick passes it
    /// on.
    /// </summary>
    private uint position = 1;//职位
    private uint lv = 1;//玩家等级

    public InstanceIconItem playerIcon;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiGuanLiCaoZuoFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.Btn_chaKan_sp.gameObject).onClick = chaKanClick;
        UIEventListener.Get(view.Btn_liaoTian_sp.gameObject).onClick = liaoTianClick;
        UIEventListener.Get(view.Btn_quanXieGuanLi_sp.gameObject).onClick = quanXieGuanLiClick;
        UIEventListener.Get(view.Btn_TianJiaHaoYou_sp.gameObject).onClick = tianJiaHaoYouClick;
        UIEventListener.Get(view.Btn_tiChuGongHui_sp.gameObject).onClick = tiChuGongHuiClick;

        // playerIcon is created here and is used by setPanel, so OnInit has to run before the
        // first setPanel; OnDestroy clears it.
        playerIcon = new InstanceIconItem(view.Player_go, IconType.Icon_player);
    }
    /// <summary>
    /// 查看战阵
    /// </summary>
    /// <param name="go"></param>
    private void chaKanClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamFace(chengYuanId, false);
    }
    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="go"></param>
    private void liaoTianClick(GameObject go)
    {
        // Marks the chat data as a private chat with this member before the chat panel opens.
        // AddPrivatePlayer receives a ChatUnit stamped with the current server time.
        ALDAREX.GameDataMgr.liaoTianData.IsChatWithPlayer = true;
        ALDAREX.GameDataMgr.liaoTianData.sendID = (int)chengYuanId;
        ALDAREX.GameDataMgr.liaoTianData.sendName = chengYuanName;
        ALDAREX.GameDataMgr.liaoTianData.AddPrivatePlayer(new ChatUnit() { sendID = chengYuanId, sendName = chengYuanName, sendVipLv = vipLv, headFrame = headFrame, head = head, chatTime = (uint)TimeMgr.serverTime });

        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.privateChat);
        ALDAREX.FaceCenter.CloseWanJiaXinXi();
    }
    /// <summary>
    /// 权限管理
    /// </summary>
    /// <param name="go"></param>
    private void quanXieGuanLiClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShiLiQuanXianSheZhi(chengYuanId, position);
    }
    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="go"></param>
    private void tianJiaHaoYouClick(GameObject go)
    {
        // The add request is sent only when CanAddBuddy approves this member id.
        bool isAdd = ALDAREX.GameDataMgr.buddyData.CanAddBuddy(chengYuanId, true);
        if (!isAdd)
        {
            return;
        }
        MsgBuddy.Instance.ReqAddBuddy(chengYuanId);
    }
    /// <summary>
    /// 踢出公会
    /// </summary>
    /// <param name="go"></param>
    private void tiChuGongHuiClick(GameObject go)
    {
        // The kick request and the closing of both panels run only from the confirm action of a
        // Cancel_Sure dialog. Cancelling leaves everything open.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(60049), DialogType.Cancel_Sure, new System.Action[] { () => {
            MsgShiLi.Instance.ReqtiChuGongHui(chengYuanId);
            ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
            ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
        } }, isCloseBtn: false);

    }
    /// <summary>
    /// type is the member's rank (1, 2 or 3). It is compared with your own myZhiWei to pick the
    /// visible buttons, and it also picks the frame sprite.
    /// </summary>
    public void setPanel(uint id, uint type, string uName, uint uLevel, string banner, uint head, uint headFrame,uint viplv)
    {
        view.name_txt.text = uName;
        // string.Concat turns the number into text, so a level of 12 shows as "12".
        view.dengJi_txt.text =string.Concat(uLevel);
        

        // Head and frame are applied inside the callback handed to SetIconType, not right away.
        playerIcon.SetIconType(() => {
            playerIcon.PlayerIcon.InitHeadOrFrame(head, headFrame);
        });
        
        chengYuanId = id;
        MsgHero.Instance.ReqCheckPlayerInfo(chengYuanId);
        chengYuanName = uName;
        position = type;
        lv = uLevel;
        // The sprite name is built from the VIP level, so viplv 5 gives "vip5".
        view.Vip_sp.spriteName = string.Concat("vip", viplv);
        // A leader (1) gets the permission button and no kick button. A vice leader (2) gets only
        // the kick button, and only on a rank-3 member. Anyone else gets neither button.
        if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 1)//自己是会长
        {
            view.Btn_quanXieGuanLi_sp.gameObject.SetActive(true);
            view.Btn_tiChuGongHui_sp.gameObject.SetActive(false);
            view.button_go.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 2)//自己是副会长
        {
            if (position == 3)//玩家职位是成员
            {
                view.Btn_quanXieGuanLi_sp.gameObject.SetActive(false);
                view.Btn_tiChuGongHui_sp.gameObject.SetActive(true);
                view.button_go.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                view.Btn_quanXieGuanLi_sp.gameObject.SetActive(false);
                view.Btn_tiChuGongHui_sp.gameObject.SetActive(false);
                // With both buttons hidden, the button row moves down 40 units. The layout code
                // treats (0,0,0) as the row's spot when a button shows.
                view.button_go.transform.localPosition = new Vector3(0, -40, 0);
            }
        }
        else if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 3)
        {
            view.Btn_quanXieGuanLi_sp.gameObject.SetActive(false);
            view.Btn_tiChuGongHui_sp.gameObject.SetActive(false);
            view.button_go.transform.localPosition = new Vector3(0, -40, 0);
        }
        //设置职位边框
        if (position == 1)
        {
            view.waiKuang_sp.spriteName = "kuangzijin";
        }
        else if (position == 2)
        {
            view.waiKuang_sp.spriteName = "kuangziyin";
        }
        else if (position == 3)
        {
            view.waiKuang_sp.spriteName = "kuangzipt";
        }
    }
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
    }


    public override void OnDestroy()
    {

        playerIcon.Clear();
        playerIcon = null;
       
    }

    public override void OnClose()
    {

    }

    public override void OnOpen()
    {
        setPanel(uid, positionId, uName, uLevel,banner, head, headFrame, vipLv);
        uint id = chengYuanId;
        var isHeiMeng = false;
        // Linear scan of the black list by id; a match stops the loop and disables the chat
        // button.
        var blackDataList = ALDAREX.GameDataMgr.buddyData.GetBlackList();
        for (int i = 0; i < blackDataList.Count; i++)
        {
            if (blackDataList[i].id == id)
            {
                isHeiMeng = true;
                break;
            }
        }
        SetButtonState(view.Btn_liaoTian_sp.gameObject, !isHeiMeng);
    }

    void SetButtonState(GameObject go, bool isState)
    {
        // false turns the disabled colour black and turns off the BoxCollider so clicks stop
        // reaching the button; true restores white and the collider.
        go.GetComponent<UIButton>().disabledColor = isState ? Color.white : Color.black;
        go.GetComponent<BoxCollider>().enabled = isState;
    }
}
