/*
 * One row in a join-request list. OnAwake finds the row's child widgets by path, builds a
 * player-icon helper and hooks up the accept and reject buttons. ResetTogView stores a request and
 * fills in name, level, power and head. Both buttons send the stored request's role id to MsgGve,
 * with 1 for accept and 0 for reject, and they do nothing while no request is stored.
 */
using UnityEngine;
using UI;

public class GveAuditItem : ItemBase
{

	[HideInInspector]
	public GameObject playerIcon_go;
	[HideInInspector]
	public GameObject OkBtn_go;
	[HideInInspector]
	public UILabel OkDes_txt;
	[HideInInspector]
	public GameObject DontBtn_go;
	[HideInInspector]
	public UILabel DontDes_txt;
	[HideInInspector]
	public UISprite different_sp;
	[HideInInspector]
	public UILabel differentDes_txt;
	[HideInInspector]
	public UILabel ChaperNameDes_txt;
	[HideInInspector]
	public UILabel powerDes_txt;
	[HideInInspector]
	public UILabel PowerNum_txt;
	[HideInInspector]
	public UILabel LV_txt;
	[HideInInspector]
	public UILabel RoleName_txt;

	/// <summary>
	/// This is null before the first ResetTogView call and after a call with null, and in that
	/// state both buttons do nothing.
	/// </summary>
	private GveReqJoinInfo AuditInfo;
	private InstanceIconItem AuditPlayerIcon;

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);

		// Find
		playerIcon_go = mTransform.Find ("playerIcon_go").gameObject;
		OkBtn_go = mTransform.Find ("OkBtn_go").gameObject;
		OkDes_txt = mTransform.Find ("OkBtn_go/OkDes_txt").GetComponent<UILabel> ();
		DontBtn_go = mTransform.Find ("DontBtn_go").gameObject;
		DontDes_txt = mTransform.Find ("DontBtn_go/DontDes_txt").GetComponent<UILabel> ();
		different_sp = mTransform.Find ("different_sp").GetComponent<UISprite> ();
		differentDes_txt = mTransform.Find ("different_sp/differentDes_txt").GetComponent<UILabel> ();
		ChaperNameDes_txt = mTransform.Find ("ChaperNameDes_txt").GetComponent<UILabel> ();
		powerDes_txt = mTransform.Find ("powerDes_txt").GetComponent<UILabel> ();
		PowerNum_txt = mTransform.Find ("powerDes_txt/PowerNum_txt").GetComponent<UILabel> ();
		LV_txt = mTransform.Find ("LV_txt").GetComponent<UILabel> ();
		RoleName_txt = mTransform.Find ("LV_txt/RoleName_txt").GetComponent<UILabel> ();
		// The icon helper is built once per row and reused for each request. OnDestroy clears it
		// after the base teardown.
		AuditPlayerIcon = new InstanceIconItem (playerIcon_go,IconType.Icon_player);

		//add liston
		UIEventListener.Get (OkBtn_go).onClick = OnClickOKBtn;
		UIEventListener.Get (DontBtn_go).onClick = OnClickDontBtn;
		UIEventListener.Get (mTransform.gameObject).onClick = OnClickItem;
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		playerIcon_go = null;
		OkBtn_go = null;
		OkDes_txt = null;
		DontBtn_go = null;
		DontDes_txt = null;
		different_sp = null;
		differentDes_txt = null;
		ChaperNameDes_txt = null;
		powerDes_txt = null;
		PowerNum_txt = null;
		LV_txt = null;
		RoleName_txt = null;
		AuditInfo = null;
		AuditPlayerIcon.Clear ();
	}

	//resetview
	public void ResetTogView (GveReqJoinInfo AuditInfo)
	{
		this.AuditInfo = AuditInfo;
		// A null request clears the stored one but leaves the previous texts and icon on screen.
		if (AuditInfo != null) {
			// InvokeHeadOrFrame is not called here directly: it runs inside the callback handed to
			// SetIconType, so the icon helper decides when it runs.
			AuditPlayerIcon.SetIconType (() => {
				AuditPlayerIcon.PlayerIcon.InitHeadOrFrame(AuditInfo.headID,AuditInfo.headFrameID);
			});
			LV_txt.text = JSUtil.FormatUIString (200290, AuditInfo.roleLv);
			RoleName_txt.text = AuditInfo.roleName;
			PowerNum_txt.text = AuditInfo.power.ToString ();
		}
	}

	//Ack
	public void OnClickOKBtn (GameObject go)
	{
		if (AuditInfo != null)
			MsgGve.Instance.ReqAudioPlayer (AuditInfo.roleID, 1);
	}

	//Refbtn
	public void OnClickDontBtn (GameObject go)
	{
		if (AuditInfo != null)
			MsgGve.Instance.ReqAudioPlayer (AuditInfo.roleID, 0);
	}

	public void OnClickItem (GameObject go)
	{
	}
}
