/*
 * A clickable list entry. OnAwake finds a label and a box sprite under the item and routes the
 * box's click to OnClick, which broadcasts a global event carrying this entry's index. SetContent
 * only changes the label text.
 */
using UnityEngine;
using UI;
using CEvent;

public class AreaItem : ItemBase {

	public UILabel AreaItemContent_txt;
	public UISprite AreaItemBox_sp;
	//the index of active state
	public int index;

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);

		index = 0;

		AreaItemContent_txt = mTransform.Find ("AreaItemContent_txt").GetComponent<UILabel> ();
		AreaItemBox_sp = mTransform.Find ("AreaItemBox_sp").GetComponent<UISprite> ();

		UIEventListener.Get (AreaItemBox_sp.gameObject).onClick = OnClick;
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		index = 0;

		AreaItemContent_txt = null;
		AreaItemBox_sp = null;
	}

	public void SetContent(string content)
	{
		AreaItemContent_txt.text = content;
	}

	public void OnClick (GameObject go)
	{
		ZEventCenter.DispatchEvent (new ZEvent ("EV_GVHCHANGEPOWERTOGTYPE", index));
	}
}
