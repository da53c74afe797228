/*
 * A tab item in the quick-sweep type list. Init binds a QuickSweepToggleUnit and styles the label
 * by whether its type is the selected one. A click makes this unit's type the selected one and
 * asks quickSweepData for fresh data.
 */
using UI;
using UnityEngine;

public class QuickSweepToggleItem : ItemBase
{
    public const string NAME = "UI/QuickSweepUI/QuickSweepToggleItem.prefab";

    [HideInInspector]
    public UILabel font_txt;
    [HideInInspector]
    public GameObject redHint_go;
    [HideInInspector]
    public UIToggle toggle;

    QuickSweepToggleUnit unit;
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
        ALDAREX.GameDataMgr.quickSweepData.curSelType = unit.type;
        ALDAREX.GameDataMgr.quickSweepData.ReqData();
    }

    public void Init(QuickSweepToggleUnit _unit)
    {
        unit = _unit;
        SetToggle();
        SetLabel();
    }

    private void SetToggle()
    {
        // Only turns the toggle on for the selected type; nothing here turns it off.
        if (ALDAREX.GameDataMgr.quickSweepData.curSelType == unit.type)
        {
            toggle.value = true;
        }
      
    }

    private void SetLabel()
    {
        font_txt.text = unit.name;
        // The selected tab gets size 42 with no gradient, and every other tab gets size 38 with a
        // gradient.
        font_txt.fontSize = ALDAREX.GameDataMgr.quickSweepData.curSelType == unit.type ? 42 : 38;

        font_txt.applyGradient = ALDAREX.GameDataMgr.quickSweepData.curSelType != unit.type;

    }

}
