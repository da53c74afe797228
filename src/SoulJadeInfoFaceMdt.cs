/*
 * Mediator for the soul jade tooltip, placed at a fixed offset from the stored tip position.
 * UpdateShow branches on the hallows data flag for a large-jade click. For a small jade it shows
 * the level and value, adding a growth bonus when the total rate exceeds 1. For a large jade it
 * shows the current hallow's name and the jade's rate.
 */
using UnityEngine;
using UI;

public class SoulJadeInfoFaceMdt : MediatorBase<SoulJadeInfoUIPanel>
{

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.SoulJadeInfoFace); } }

    public override int needPanelNum { get { return 1; } }

    private SoulJadeUnit soulJadeUnit;
    private LargeSoulJadeUnit largeSoulJadeUnit;

    public override void OnInit()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        soulJadeUnit = null;
        largeSoulJadeUnit = null;
    }

    public override void OnOpen()
    {
        UpdateShow();
    }

    private void UpdateShow()
    {
        // The position is set before any early return, so the tip moves even when the data is
        // missing.
        view.mTransform.position = GetTipPos();
        if (!ALDAREX.GameDataMgr.hallowsData.IsClickLargeSoulJade)
        {
            if (ALDAREX.GameDataMgr.hallowsData.currentSoulJade == null)
            {
                return;
            }
            if (ALDAREX.GameDataMgr.hallowsData.currentLargeSoulJade == null)
            {
                return;
            }
            soulJadeUnit = ALDAREX.GameDataMgr.hallowsData.currentSoulJade;
            view.soulJadeName_txt.text = soulJadeUnit.soulJadeName + ":";
            float totalRate = 0;
            if (soulJadeUnit.IsLight) //处于点亮状态
            {
                // A lit jade adds its own rate to the large jade's rate plus 1. For example, rates
                // 0.2 and 0.1 give 1.3, which is above 1, so the bonus format is used.
                totalRate = soulJadeUnit.rate + ALDAREX.GameDataMgr.hallowsData.currentLargeSoulJade.rate+1f;
                // A total of 1 or less uses the shorter format without the growth figure.
                if (totalRate <= 1)
                {
                    view.soulJadeInfo_txt.text = JSUtil.FormatUIString(400081, soulJadeUnit.soulJadeLevel, soulJadeUnit.value);   //400081=Lv.[b]{0}[-]\n当前数值:[b]{1}[-]
                }
                else
                {
                    view.soulJadeInfo_txt.text = JSUtil.FormatUIString(400080, soulJadeUnit.soulJadeLevel, soulJadeUnit.value, totalRate);  //400080=Lv.[b]{0}[-]\n当前数值:[b]{1}[-](成长加成[ff8400]{2}[-])
                }
            }
            else
            {
                // An unlit jade counts only the large jade's rate. For example, a rate of 0 gives
                // 1 and the plain format.
                totalRate = ALDAREX.GameDataMgr.hallowsData.currentLargeSoulJade.rate + 1f;
                if (totalRate <= 1)
                {
                    view.soulJadeInfo_txt.text = JSUtil.FormatUIString(400081, soulJadeUnit.soulJadeLevel, soulJadeUnit.value);
                }
                else
                {
                    view.soulJadeInfo_txt.text = JSUtil.FormatUIString(400080, soulJadeUnit.soulJadeLevel, soulJadeUnit.value, totalRate);
                }
            }
        }
        else
        {
            if (ALDAREX.GameDataMgr.hallowsData.currentLargeSoulJade == null)
            {
                return;
            }
            largeSoulJadeUnit = ALDAREX.GameDataMgr.hallowsData.currentLargeSoulJade;
            view.soulJadeName_txt.text = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(ALDAREX.GameDataMgr.hallowsData.currentHallowsID).hallowsRewardUnit.hallowsName;
            view.soulJadeInfo_txt.text = JSUtil.FormatUIString(400083, largeSoulJadeUnit.rate);     //400083=(成长加成[ff8400]{0}[-])
        }
    }

    public override void OnClose()
    {

    }

    private Vector3 GetTipPos()
    {
        // Offsets the tip to the right of and below the stored point.
        return ALDAREX.GameDataMgr.hallowsData.curTipPos + new Vector3(0.5f, -0.15f, 0f);
    }

}
