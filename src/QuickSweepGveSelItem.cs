/*
 * One row of the GVE selection list. OnAwake looks up the child widgets and hooks the button, and
 * Init binds a QuickSweepGveSelUnit and redraws. A click either requests layer info for the unit's
 * difficulty or shows one of two error messages.
 */
using UI;
using UnityEngine;
using ZMG;

public class QuickSweepGveSelItem : ItemBase
{
    public const string NAME = "UI/QuickSweepUI/QuickSweepGveSelItem.prefab";

    public UISprite FunctionIcon_sp;
    public UILabel state_txt;
    public UILabel power_txt;
    public UISprite Function_sp;
    public UILabel Function_txt;

    QuickSweepGveSelUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        state_txt = mTransform.Find("state_txt").GetComponent<UILabel>();
        power_txt = mTransform.Find("power_txt").GetComponent<UILabel>();
        Function_sp = mTransform.Find("Function_sp").GetComponent<UISprite>();
        Function_txt = mTransform.Find("Function_sp/Function_txt").GetComponent<UILabel>();
        FunctionIcon_sp = mTransform.Find("FunctionIcon_sp").GetComponent<UISprite>();

        UIEventListener.Get(Function_sp.gameObject).onClick = OnFunctionClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Function_sp = null;
        Function_txt = null;
        state_txt = null;
        power_txt = null;
        FunctionIcon_sp = null;

    }

    public void Init(QuickSweepGveSelUnit _unit)
    {
        unit = _unit;
        UpdateFace();
    }

    private void OnFunctionClick(GameObject go)
    {
        // A positive state with a sweepable difficulty sends the request. A positive state that is
        // not sweepable shows M600509, and a state of 0 or below shows M600510.
        if (unit.state > 0)
        {
            if (ALDAREX.GameDataMgr.quickSweepData.IsSweepGve(unit.difficult))
            {
                MsgQuickSweep.Instance.ReqCurLayerInfo(1, unit.difficult);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_ID_JAVA_ERROR, 0, JSUtil.FormatUIString(UIMsgCMD.M600509));
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_ID_JAVA_ERROR, 0, JSUtil.FormatUIString(UIMsgCMD.M600510));
        }
    }


    private void UpdateFace()
    {
        FunctionIcon_sp.spriteName = unit.spritename;
        // The button tint uses the same test as the click handler, so the tint matches whether a
        // click will send the request.
        SetBtnColor(Function_sp.gameObject, unit.state > 0 && ALDAREX.GameDataMgr.quickSweepData.IsSweepGve(unit.difficult));
        power_txt.text = JSUtil.FormatUIString(UIMsgCMD.M600508, unit.power);
        // Only state 1 picks M600506. Any other value picks M600507, including 2, which still
        // enables the button.
        state_txt.text = unit.state == 1 ? JSUtil.FormatUIString(UIMsgCMD.M600506) : JSUtil.FormatUIString(UIMsgCMD.M600507);
    }


    private void SetBtnColor(GameObject go, bool state)
    {
        // The red channel is 0 when disabled, giving cyan (0, 1, 1); enabled gives white.
        go.transform.GetComponent<UISprite>().color = new Color(state ? 1 : 0, 1, 1);
    }

}
