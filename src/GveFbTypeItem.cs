/*
 * A selector entry for one fbType. Its label shows the chapter name of the first start chapter of
 * that type, and clicking the sprite broadcasts a global event carrying fbType.
 */
using UnityEngine;
using UI;
using CEvent;

public class GveFbTypeItem : UI.ItemBase
{

	[HideInInspector]
	public UISprite FBType_sp;
	[HideInInspector]
	public UILabel FBNameDes_txt;

	public int fbType = 0;
	private GveData _data;

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		//find
		FBType_sp = mTransform.Find ("FBType_sp").GetComponent<UISprite> ();
		FBNameDes_txt = mTransform.Find ("FBType_sp/FBNameDes_txt").GetComponent<UILabel> ();
		_data = ALDAREX.GameDataMgr.gveData;

		//add liston
		UIEventListener.Get (FBType_sp.gameObject).onClick = SelectFBType;
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		FBType_sp = null;
		FBNameDes_txt = null;
	}

	public void ResetFbTypeView ()
	{

		// Index 0 is read here, so the list for fbType needs at least one chapter.
		FBNameDes_txt.text = _data.GetStartChapterListByType (fbType)[0].cfg.chapter_name;
	}

	public void SelectFBType (GameObject go)
	{
		ZEventCenter.DispatchEvent (new ZEvent ("EV_GVHCHANGESELECTFBTYPE", fbType));
	}
}
