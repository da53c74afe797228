/*
 * Drives one tab for an activity type. Init stores the ActivityUnit, then sets the toggle, label
 * style and red dot according to whether the tab's type equals activityData.curSeleteType.
 * Clicking writes the tab's type into that shared field.
 */
using UI;
using UnityEngine;

public class HolidayActivityToggleItem :ItemBase
{
    public const string NAME = "UI/HuoDongUI/HolidayActivityToggleItem.prefab";
    
    [HideInInspector] public UILabel font_txt;

    [HideInInspector] public GameObject redHint_go;

    [HideInInspector] public UIToggle toggle;

    private ActivityUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        toggle = mTransform.GetComponent<UIToggle>();
        font_txt = mTransform.Find("font_txt").GetComponent<UILabel>();
        redHint_go = mTransform.Find("redHint_go").gameObject;
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickToggle;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        toggle = null;
        font_txt = null;
        redHint_go = null;
        unit = null;
    }

    private void OnClickToggle(GameObject go)
    {
        // A click before Init leaves the selection unchanged.
        if(unit != null)
            ALDAREX.GameDataMgr.activityData.curSeleteType =  unit.activityType;
    }

    //设置
    public void Init(ActivityUnit _unit)
    {
        unit = _unit;

        SetToggle();
        SetLabel();
        SetRedPoint();
    }

    //设置Toggle
    private void SetToggle()
    {
        // Only ever turns the toggle on; a tab that does not match keeps whatever value it had.
        if(ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType)
        {
            toggle.value = true;
        }
    }

    //设置Label
    private void SetLabel()
    {
        font_txt.text = unit.name;
        // The selected tab gets size 32 and no gradient; the others get 28 with the gradient.
        font_txt.fontSize = ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType ? 32 : 28;
        font_txt.applyGradient = !(ALDAREX.GameDataMgr.activityData.curSeleteType == unit.activityType);
    }

    //设置红点
    private void SetRedPoint()
    {
        redHint_go.SetActive(unit.isRedPoint());
    }
}
