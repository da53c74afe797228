/*
 * Runs a dialog for adding a friend by name. OnInit wires the confirm, cancel and close buttons
 * and puts localized string 40222 into the name label; OnSureClick checks the entered name against
 * the buddy data before sending the request; OnClose empties the input's value.
 */
using UnityEngine;
using ZMG;

/// <summary>
/// 添加好友界面
/// </summary>
public class AddBuddyFaceMdt : UI.MediatorBase<AddBuddyFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.AddBuddyFace); }
    }

    public override int needPanelNum { get { return 1; } }

    public override void OnDestroy()
    {
    }

    public override void OnClose()
    {
        view.NameInput_ip.value = "";
    }

    public override void OnOpen()
    {
        
    }

    public override void OnInit()
    {
        //确定按钮监听
        UIEventListener.Get(view.ButtonSure_btn.gameObject).onClick += OnSureClick;
        //取消按钮监听
        UIEventListener.Get(view.ButtonCancel_btn.gameObject).onClick += OnCancelClick;
        // The close button shares the cancel handler, so both only close the face.
        UIEventListener.Get(view.Close_btn.gameObject).onClick += OnCancelClick;
		view.NameInput_txt.text = JSUtil.FormatUIString(40222);
    }

    /// <summary>
    /// An empty name, or text still equal to string 40222, shows float text 40223; a name already
    /// in the buddy list shows 40247; only otherwise is the request sent and the face closed.
    /// </summary>
    void OnSureClick(GameObject go)
    {
        //名字不能为空
		if (!string.IsNullOrEmpty(view.NameInput_txt.text) && view.NameInput_txt.text != JSUtil.FormatUIString(40222))
        {
            //判断是否已经是好友
            if (!ALDAREX.GameDataMgr.buddyData.IsHaveBuddy(view.NameInput_txt.text))
            {
                //发送添加好友请求
                MsgBuddy.Instance.ReqAddBuddyByName(view.NameInput_txt.text);
                //关闭界面
                ALDAREX.FaceCenter.CloseAddBuddyFace();
            }
            else 
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_NORMAL, 0, JSUtil.FormatUIString(40247));
            }
        }
        else
        {
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_NORMAL, 0, JSUtil.FormatUIString(40223));
        }
    }
    void OnCancelClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseAddBuddyFace();
    }
}
