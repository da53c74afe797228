/*
 * Drives one reward-box slot on the activity main panel. OnAwake binds the label, the sprite and
 * the effect object, and routes sprite clicks to LookBoxReward. UpdateBoxView must run with a
 * NationalBox before a click can open the box panel, because LookBoxReward reads the stored
 * boxData and only shows an error text while it is null.
 */
using UnityEngine;
using UI;
using ZMG;

public class NationalBoxItem : ItemBase
{
    public UILabel boxDes;
    public UISprite boxSp;
    public GameObject effgo;

    NationalBox boxData = null;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        boxDes = mTransform.Find("boxDes").GetComponent<UILabel>();
        boxSp = mTransform.transform.Find("boxSprite").GetComponent<UISprite>();
        effgo = mTransform.transform.Find("boxEff").gameObject;

        UIEventListener.Get(boxSp.gameObject).onClick = LookBoxReward;
    }

    public void UpdateBoxView(NationalBox unit, int index)
    {
        boxData = unit;
        string str = "";
        // Each of the three slot indexes has its own pair of sprite names, and the second name of
        // the pair is used when the state is OK. An index above 2 only logs an error and leaves
        // str empty, so the sprite name is set to an empty string.
        switch (index)
        {
            case 0:
                str = unit.state == NationalBoxState.OK ? "zjbx02" : "zjbx01";
                break;
            case 1:
                str = unit.state == NationalBoxState.OK ? "zjbx04" : "zjbx03";
                break;
            case 2:
                str = unit.state == NationalBoxState.OK ? "zjbx06" : "zjbx05";
                break;
            default:
                EDebug.LogError(EString.EFormat("NationalBoxItem:{0}.十一活动积分宝箱数量超过三", unit.boxID));
                break;
        }
        boxSp.spriteName = str;
        boxDes.text = JSUtil.FormatUIString(200091, unit.intger);

        // The effect object is visible only while the box is in the Wait state; OK and other
        // states hide it.
        effgo.SetActive(unit.state == NationalBoxState.Wait);
    }

    public void LookBoxReward(GameObject go)
    {
        if (boxData == null)
        {
            FLOAT_TEXT_ID ft = FLOAT_TEXT_ID.ERROR_INFO;     //自定义错误提示信息
            FloatTextMgr.FloatText(ft, 0, JSUtil.FormatUIString(200023));
            return;
        }

        ALDAREX.FaceCenter.OpenNationalBoxFace(new BoxUnitNational(boxData));
    }

    public override void OnDestroy()
    {
        boxData = null;
        base.OnDestroy();
    }
}
