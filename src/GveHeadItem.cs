/*
 * A clickable player head. SetIconView stores the role name, loads the head and frame through the
 * icon helper, and shows green or red status text depending on isWin. A click floats a text
 * containing the stored name, and Hide sets the row's active state.
 */
using UnityEngine;
using ZMG;

public class GveHeadItem : UI.ItemBase
{
	private GameObject icon_go;
	private UILabel headstate_txt;
	private InstanceIconItem headicon;
	private string roleName = "";

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);

		// Find
		icon_go = mTransform.Find ("icon_go").gameObject;
		headstate_txt = mTransform.Find ("headstate_txt").GetComponent<UILabel> ();
		headicon = new InstanceIconItem (icon_go,IconType.Icon_player);

		//add liston
		UIEventListener.Get (mTransform.gameObject).onClick = OnClick;
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		this.icon_go = null;
		this.headstate_txt = null;
		this.headicon.Clear ();
		this.roleName = "";
	}

	public void SetIconView(uint headID,uint headFrameID, bool isWin,string roleName)
	{
		this.roleName = roleName;
		headicon.SetIconType (() => {
			headicon.PlayerIcon.InitHeadOrFrame(headID,headFrameID);
		});
		headstate_txt.text = isWin ? JSUtil.GetGreenTxt(JSUtil.FormatUIString(50834)) : JSUtil.GetRedTxt(JSUtil.FormatUIString(200311));
	}

	public void OnClick (GameObject go)
	{
		ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)1, 0, new object[]{ this.roleName });
	}
	//whetherhide
	public void  Hide(bool isNormal)
	{
		// Passing true makes the row active, and passing false hides it.
		this.mTransform.gameObject.SetActive (isNormal);
	}
}
