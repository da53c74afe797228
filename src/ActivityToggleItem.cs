/*
 * A selectable tab for one activity: Init copies an ActivityUnit's name, icon, red-point and
 * new-badge state onto child widgets found in OnAwake. A click records that activity as the shared
 * current selection in activityData and clears its new badge.
 */
using UnityEngine;
using UI;

public class ActivityToggleItem : ItemBase {
	
	[HideInInspector]
	public UILabel font_txt;
	
	[HideInInspector]
	public GameObject redHint_go;
	[HideInInspector]
	public UIToggle toggle;
	[HideInInspector]
	public UISprite new_sp;
	[HideInInspector]
	public UISprite Tips_sp;
	/// <summary>
	/// Set by Init and null until then, so a click before Init does nothing.
	/// </summary>
	private ActivityUnit unit;
	public const string NAME = "UI/HuoDongUI/ActivityToggleItem.prefab";

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		toggle = mTransform.GetComponent<UIToggle>();
		font_txt = mTransform.Find("font_txt").GetComponent<UILabel>();
		redHint_go = mTransform.Find("redHint_go").gameObject;
        new_sp = mTransform.Find("new_sp").GetComponent<UISprite>();
        Tips_sp = mTransform.Find("Tips_sp").GetComponent<UISprite>();
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickToggle;
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        toggle = null;
        font_txt = null;
        redHint_go = null;
        new_sp = null;
        Tips_sp = null;
        unit = null;
    }

    void OnClickToggle(GameObject go)
    {
        if(unit != null)
        {
            // Writes the shared selection that SetToggle and SetLabel compare against whenever a
            // tab is next initialised.
            ALDAREX.GameDataMgr.activityData.curSeleteType = unit.activityType;
            new_sp.gameObject.SetActive(false);
            ALDAREX.GameDataMgr.activityData.SetNewTips(unit.activityType);
        }
    }

    public void Init(ActivityUnit _unit)
    {
        unit = _unit;
        Tips_sp.spriteName = unit.toggleIconName;
        SetToggle();
        SetLabel();
        SetRedPoint();
        SetNewTips();
    }

    private void SetToggle()
    {
        if(ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType)
        {
            toggle.Set(true);
        }
        else
            toggle.Set(false);
    }

    private void SetLabel()
    {
        font_txt.text = unit.name;
        // The selected tab gets font size 32 without gradient; any other tab gets 28 with
        // gradient.
        font_txt.fontSize = ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType ? 32 : 28;
        font_txt.applyGradient = ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType ? false : true;
    }

    void SetRedPoint()
    {
        redHint_go.SetActive(unit.isRedPoint());
    }

    void SetNewTips()
    {
        // Only the exact value 1 shows the new badge; any other value hides it.
        new_sp.gameObject.SetActive(unit.isNewTips == 1);
    }

}
