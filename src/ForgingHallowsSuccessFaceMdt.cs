/*
 * Mediator for the panel shown after a hallows forge succeeds: it compares the hallows data's old
 * and new level info side by side, with the old values on the front widgets and the new values on
 * the back widgets. OnInit wires the confirm button to close the face, caches the shared hallows
 * data and wraps the large-jade icon. OnOpen stretches the background and then fills the widgets
 * through UpdateShow. The data therefore has to hold both level-info snapshots before the panel
 * opens. OnDestroy clears the icon wrapper that OnInit created.
 */
using UI;
using UnityEngine;

public class ForgingHallowsSuccessFaceMdt : MediatorBase<ForgingHallowsSuccessView>
{
    /// <summary>
    /// Shared game data, cached in OnInit and read on each open. Its OldHallowsLevelInfo and
    /// NewHallowsLevelInfo drive every widget.
    /// </summary>
    private HallowsData hallowsData;
    private InstanceIconItem largeSoulJadeIcon;

    #region 重载函数

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ForgingHallowsSuccessFaceMdt);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    public override void OnInit()
    {
        // Pressing the confirm button only asks the face center to close this face. No data is
        // changed here.
        UIEventListener.Get(this.view.Ensure_go, 0xe1).onClick = ((GameObject value) =>
        {
            ALDAREX.FaceCenter.CloseForgingHallowsSuccessFace();
            return;
        });
        this.hallowsData = ALDAREX.GameDataMgr.hallowsData;
        this.largeSoulJadeIcon = new InstanceIconItem(this.view.LargeSoulJadeIcon_go, IconType.Icon_hallows);
    }

    public override void OnOpen()
    {
        // NGUITools.GetSides returns the camera edges as left, top, right and bottom, relative to
        // the panel transform. Adding the absolute x of left and right gives the full visible
        // width, for example -640 and 640 give a 1280-wide background.
        Vector3[] sides = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0f, this.view.mTransform);
        this.view.mTransform.Find("BG").GetComponent<UITexture>().width = (int)(Mathf.Abs(sides[0].x) + Mathf.Abs(sides[2].x));
        this.UpdateShow();
    }

    private void UpdateShow()
    {
        // Exactly one of the two info groups is shown, chosen by whether the old level was a large
        // soul jade. The branch below fills only the group that is visible.
        this.view.LargeSoulJadeInfo_go.SetActive(this.hallowsData.OldHallowsLevelInfo.isLargeSoulJade);
        this.view.SoulJadeInfo_go.SetActive(!this.hallowsData.OldHallowsLevelInfo.isLargeSoulJade);
        if (this.hallowsData.OldHallowsLevelInfo.isLargeSoulJade)
        {
            // The icon is filled inside the SetIconType callback, using the reward unit of the
            // currently selected hallows. Its level is set to 0.
            this.largeSoulJadeIcon.SetIconType(delegate
            {
                this.largeSoulJadeIcon.HallowsIcon.Initialize(this.hallowsData.GetHallowsUnit(this.hallowsData.currentHallowsID).hallowsRewardUnit);
                this.largeSoulJadeIcon.HallowsIcon.SetLevel(0, true);
            });
            this.view.LargeLevelFont_txt.text = JSUtil.FormatUIString(400098, this.hallowsData.OldHallowsLevelInfo.largeSoulJadeLevel.ToString());
            this.view.LargeLevelBack_txt.text = JSUtil.FormatUIString(400098, this.hallowsData.NewHallowsLevelInfo.largeSoulJadeLevel.ToString());
            this.view.LargeSoulJadeName_txt.text = this.hallowsData.OldHallowsLevelInfo.largeAttitudeName;
            this.view.LargeSoulJadeAttitudeFont_txt.text = this.hallowsData.OldHallowsLevelInfo.largeAttitudeValue;
            this.view.LargeSoulJadeAttitudeBack_txt.text = this.hallowsData.NewHallowsLevelInfo.largeAttitudeValue;
        }
        else
        {
            this.view.SoulJadeFront_sp.spriteName = this.hallowsData.OldHallowsLevelInfo.soulJadeIconName;
            this.view.SoulJadeLightingFront_sp.spriteName = this.hallowsData.OldHallowsLevelInfo.lightingIconName;
            this.view.SoulJadeLightingFront_sp.gameObject.SetActive(this.hallowsData.OldHallowsLevelInfo.IsLighting);
            this.view.SoulJadeBack_sp.spriteName = this.hallowsData.NewHallowsLevelInfo.soulJadeIconName;
            this.view.SoulJadeLightingBack_sp.spriteName = this.hallowsData.NewHallowsLevelInfo.lightingIconName;
            this.view.SoulJadeLightingBack_sp.gameObject.SetActive(this.hallowsData.NewHallowsLevelInfo.IsLighting);
            // When the forge turns lighting on (old off, new on), the name lines use the rate
            // format, with 0 on the old side and the new rate on the other. Every other case shows
            // each side's soul-jade level instead.
            if (!this.hallowsData.OldHallowsLevelInfo.IsLighting && this.hallowsData.NewHallowsLevelInfo.IsLighting)
            {
                this.view.SoulJadeFrontName_txt.text = JSUtil.FormatUIString(400099, this.hallowsData.OldHallowsLevelInfo.soulJadeName, 0);
                this.view.SoulJadeBackName_txt.text = JSUtil.FormatUIString(400099, this.hallowsData.NewHallowsLevelInfo.soulJadeName, this.hallowsData.NewHallowsLevelInfo.rate);
            }
            else
            {
                this.view.SoulJadeFrontName_txt.text = JSUtil.FormatUIString(400100, this.hallowsData.OldHallowsLevelInfo.soulJadeName, this.hallowsData.OldHallowsLevelInfo.soulJadeLevel);
                this.view.SoulJadeBackName_txt.text = JSUtil.FormatUIString(400100, this.hallowsData.NewHallowsLevelInfo.soulJadeName, this.hallowsData.NewHallowsLevelInfo.soulJadeLevel);
            }
            this.view.SoulJadeValueName_txt.text = this.hallowsData.OldHallowsLevelInfo.soulJadeAttitudeName;
            this.view.SoulJadeFontValue_txt.text = this.hallowsData.OldHallowsLevelInfo.soulJadeValue.ToString();
            this.view.SoulJadeBackValue_txt.text = this.hallowsData.NewHallowsLevelInfo.soulJadeValue.ToString();
        }
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.hallowsData = null;
        this.largeSoulJadeIcon.Clear();
    }

    #endregion
}
