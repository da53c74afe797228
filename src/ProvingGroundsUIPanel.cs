/*
 * Caches references to the widgets of a panel view when it wakes and releases them when it is
 * destroyed, reading all of them from under the bg_go node.
 */
using UnityEngine;
using UI;

public class ProvingGroundsUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject bg_go;
	[HideInInspector]
	public UISprite help_sp;
	[HideInInspector]
	public UISprite FightingBtn_sp;
	[HideInInspector]
	public UILabel shengyu_txt;
	[HideInInspector]
	public UISprite add_sp;
	[HideInInspector]
	public UILabel hight_txt;
	[HideInInspector]
	public UIPanel GridScrollView_pn;
	[HideInInspector]
	public GameObject Grid_go;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.bg_go = base.mTransform.Find("bg_go").gameObject;
		this.help_sp = base.mTransform.Find("bg_go/help_sp").GetComponent<UISprite>();
		this.FightingBtn_sp = base.mTransform.Find("bg_go/FightingBtn_sp").GetComponent<UISprite>();
		// The middle path segments shengyulable, hightlable and probabilitylable get no field of
		// their own; they only lead Find to the labels and sprites beneath them.
		this.shengyu_txt = base.mTransform.Find("bg_go/shengyulable/shengyu_txt").GetComponent<UILabel>();
		this.add_sp = base.mTransform.Find("bg_go/shengyulable/add_sp").GetComponent<UISprite>();
		this.hight_txt = base.mTransform.Find("bg_go/hightlable/hight_txt").GetComponent<UILabel>();
		this.GridScrollView_pn = base.mTransform.Find("bg_go/probabilitylable/GridScrollView_pn").GetComponent<UIPanel>();
		this.Grid_go = base.mTransform.Find("bg_go/probabilitylable/GridScrollView_pn/Grid_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Clearing the fields after base.OnDestroy leaves them null, so any code that reads them
		// after destruction must check for null.
		this.bg_go = null;
		this.help_sp = null;
		this.FightingBtn_sp = null;
		this.shengyu_txt = null;
		this.add_sp = null;
		this.hight_txt = null;
		this.GridScrollView_pn = null;
		this.Grid_go = null;
	}
}
