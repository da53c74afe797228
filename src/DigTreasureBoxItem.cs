/*
 * Shows one dig-treasure points box in a list. ResetBoxView colours and animates it from the box's
 * state and the player's current points, and a click opens the reward window with the box wrapped
 * as BoxUnitDig.
 */
using UnityEngine;
using UI;

public class DigTreasureBoxItem : ItemBase
{
    public UISprite IntegralBox_sp;
    UILabel IntegralBox_txt;
    UnityEngine.GameObject effect_go;
    public DigBoxUnit unit;
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        IntegralBox_sp = this.mTransform.Find("IntegralBox_sp").GetComponent<UISprite>();
        IntegralBox_txt = this.mTransform.Find("IntegralBox_txt").GetComponent<UILabel>();
        effect_go = this.mTransform.Find("effect_go").gameObject;
        UIEventListener.Get(IntegralBox_sp.gameObject).onClick = LookBoxReward;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        IntegralBox_sp = null;
        IntegralBox_txt = null;
        effect_go = null;
    }

    public void ResetBoxView(DigBoxUnit unit)
    {
        this.unit = unit;
        if (unit != null && unit.cfg != null)
        {
            // Reaching the threshold turns the text green. The effect shows only when the
            // threshold is reached and the box is not yet received, e.g. 150 points against 100 on
            // an unclaimed box.
            bool bIntegralok = ALDAREX.GameDataMgr.digTreasureData.curIntger >= unit.cfg.needIntegral;
            bool bIsGet = unit.boxState == DigBoxState.Get;
            IntegralBox_txt.color = bIntegralok ? Color.green : Color.white;
            IntegralBox_sp.spriteName = bIsGet ? "baoxiang03K" : "baoxiang03";
            effect_go.SetActive(bIntegralok && !bIsGet);
            IntegralBox_txt.text = unit.cfg.needIntegral.ToString();
        }
        else
        {
            // A box without a unit or config is hidden.
            mTransform.gameObject.SetActive(false);
        }

    }

    void LookBoxReward(GameObject go)
    {
        if (unit != null && unit.cfg != null)
        {
            ALDAREX.FaceCenter.OpenNationalBoxFace(new BoxUnitDig(unit));
        }
    }
}
