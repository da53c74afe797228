/*
 * Caches thirteen references, all found under a BuffData node, in OnAwake and clears them in
 * OnDestroy. Besides header buttons and labels, it binds Grid_go and a single entry, Item1_go,
 * with that entry's icon, name, two labels and state sprite. Only that first entry is bound by
 * fixed path; this class holds no reference to any other row in the grid.
 */
using UnityEngine;
using UI;


public class KruunuBuffInfoUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel CurrentCountStar_txt;
	[HideInInspector]
	public UISprite FinishBtn_sp;
	[HideInInspector]
	public UISprite SystemBtn_sp;
	[HideInInspector]
	public GameObject Grid_go;
	[HideInInspector]
	public GameObject Item1_go;
	[HideInInspector]
	public UISprite icon1_sp;
	[HideInInspector]
	public UILabel name1_txt;
	[HideInInspector]
	public UILabel xiaohao1_txt;
	[HideInInspector]
	public UILabel value1_txt;
	[HideInInspector]
	public UISprite state1_sp;
	[HideInInspector]
	public UISprite Close_sp;
	[HideInInspector]
	public UILabel Title_txt;
	[HideInInspector]
	public UILabel num_txt;

    public override void OnAwake(GameObject viewGO)

    {
        base.OnAwake(viewGO);
        // Every path starts at BuffData, so renaming that node breaks all thirteen lookups. The
        // first failure throws and leaves the later fields unset.
        CurrentCountStar_txt = mTransform.Find("BuffData/CurrentCountStar_txt").GetComponent<UILabel>();
        FinishBtn_sp = mTransform.Find("BuffData/TitleBG/FinishBtn_sp").GetComponent<UISprite>();
        SystemBtn_sp = mTransform.Find("BuffData/TitleBG/SystemBtn_sp").GetComponent<UISprite>();
        Grid_go = mTransform.Find("BuffData/Grid_go").gameObject;
        // Item1_go and its five children are looked up one by one. The trailing 1 in their names
        // is part of the paths.
        Item1_go = mTransform.Find("BuffData/Grid_go/Item1_go").gameObject;
        icon1_sp = mTransform.Find("BuffData/Grid_go/Item1_go/icon1_sp").GetComponent<UISprite>();
        name1_txt = mTransform.Find("BuffData/Grid_go/Item1_go/name1_txt").GetComponent<UILabel>();
        xiaohao1_txt = mTransform.Find("BuffData/Grid_go/Item1_go/xiaohao1_txt").GetComponent<UILabel>();
        value1_txt = mTransform.Find("BuffData/Grid_go/Item1_go/value1_txt").GetComponent<UILabel>();
        state1_sp = mTransform.Find("BuffData/Grid_go/Item1_go/state1_sp").GetComponent<UISprite>();
        // Close_sp, Title_txt and num_txt live under BuffData/bg, apart from the two buttons under
        // TitleBG.
        Close_sp = mTransform.Find("BuffData/bg/Close_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("BuffData/bg/Title_txt").GetComponent<UILabel>();
        num_txt = mTransform.Find("BuffData/bg/num_txt").GetComponent<UILabel>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        CurrentCountStar_txt = null;
        FinishBtn_sp = null;
        SystemBtn_sp = null;
        Grid_go = null;
        Item1_go = null;
        icon1_sp = null;
        name1_txt = null;
        xiaohao1_txt = null;
        value1_txt = null;
        state1_sp = null;
        Close_sp = null;
        Title_txt = null;
        num_txt = null;
    }



 
}
