/*
 * Progress row for one hallow: its icon, its name, and its level against a given suit level, shown
 * as text and as a slider. Init stores the unit and suit level and then redraws.
 */
using UI;
using UnityEngine;

public class HallowsForgingJinduItem : ItemBase
{
    /// <summary>
    /// Prefab path; the master mediator loads the same string.
    /// </summary>
    public const string NAME = "UI/HallowsForgingUI/HallowsForgingJinduItem.prefab";

    [HideInInspector]
    public GameObject icon_go;

    [HideInInspector]
    public UILabel name_txt;

    [HideInInspector]
    public UILabel Label_jindu_txt;

    public UISlider Slider_jindu;

    private InstanceIconItem insIcon;
    private HallowsUnit unit;
    private uint curSuitLevel;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        icon_go = mTransform.Find("icon_go").gameObject;
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        Label_jindu_txt = mTransform.Find("Slider_jindu/Label_jindu_txt").GetComponent<UILabel>();
        Slider_jindu = mTransform.Find("Slider_jindu").GetComponent<UISlider>();
        this.insIcon = new InstanceIconItem(icon_go, IconType.Icon_goods);
    }

    public void Init(HallowsUnit unit, uint curSuitLevel)
    {
        this.unit = unit;
        this.curSuitLevel = curSuitLevel;
        updateShow();
    }

    private void updateShow()
    {
        insIcon.SetIconType(() =>
        {
            insIcon.GoodsIcon.Initialize(unit.hallowsRewardUnit);
        });
        name_txt.text = unit.hallowsRewardUnit.hallowsName;
        Label_jindu_txt.text = EString.EFormat("{0}/{1}", unit.hallowsRewardUnit.Level, curSuitLevel);
        // Fraction of the suit level reached. For example, level 3 against suit level 6 gives 0.5,
        // and a suit level of 0 gives 0 instead of dividing by zero.
        Slider_jindu.value = curSuitLevel == 0 ? 0 : unit.hallowsRewardUnit.Level / (float)curSuitLevel * 1.0f;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        icon_go = null;
        name_txt = null;
        Label_jindu_txt = null;
        unit = null;
        // The icon helper is cleared before its reference is released.
        this.insIcon.Clear();
        insIcon = null;
        Slider_jindu = null;
    }
}
