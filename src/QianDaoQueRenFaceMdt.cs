/*
 * Shows a prompt naming a VIP level, with a confirm button that opens the VIP face and a close
 * button.
 */
using UnityEngine;
using UI;
using CEvent;

public class QianDaoQueRenFaceMdt : UI.MediatorBase<QianDaoQueRenFaceView>
{

	/// <summary>
	/// ui配置信息
	/// </summary>
	public override PanelVO uiData { 
		get { return PanelData.GetPanelVO(PanelID.QianDaoQueRenFace); } 
	}
	
	public override int needPanelNum {
		get { return 1; }
	}

	private int vipLv = 0;
	public override void OnInit ()
	{
		UIEventListener.Get(view.Btn_queRen_sp.gameObject).onClick = queRenClick;
		UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;

		
	}

	private void queRenClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenVipFace (1, false, 0u);
	}
	/// <summary>
	/// Must be called before OnOpen, which formats vipLv into the text; otherwise the text shows 0
	/// or the last level set.
	/// </summary>
	public void setPanel(int _vipLv)
	{
		vipLv = _vipLv;
	}
	
	private void closeClick(GameObject go)
	{
		ALDAREX.FaceCenter.CloseQianDaoQueRen ();
	}
	
	public override void OnDestroy() 
	{
	}


	public override void OnClose() 
	{
	}

	public override void OnOpen() 
	{
		view.neiRong_txt.text = JSUtil.FormatUIString (60107, vipLv);
	}
}
