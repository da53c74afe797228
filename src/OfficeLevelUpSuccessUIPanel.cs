/*
 * Maps the office level-up result view onto fields: a confirm object, a level row and two rows of
 * attribute labels. OnAwake finds each node by path from mTransform after the base setup, and
 * OnDestroy nulls them all after the base teardown.
 */
using UnityEngine;

public class OfficeLevelUpSuccessUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Ensure_go;
    [HideInInspector]
    public GameObject LevelUpInfo_go;
    [HideInInspector]
    public UISprite OfficeIcon_sp;
    [HideInInspector]
    public UILabel OfficeLevelFont_txt;
    [HideInInspector]
    public UILabel OfficeLevelBack_txt;
    [HideInInspector]
    public UILabel OfficeNameOne_txt;
    [HideInInspector]
    public UILabel OfficeAttitudeFontOne_txt;
    [HideInInspector]
    public UILabel OfficeAttitudeBackOne_txt;
    [HideInInspector]
    public GameObject jiantouOne_go;
    [HideInInspector]
    public GameObject jiantouTwo_go;
    [HideInInspector]
    public UILabel OfficeAttitudeBackTwo_txt;
    [HideInInspector]
    public UILabel OfficeNameTwo_txt;
    [HideInInspector]
    public UILabel OfficeAttitudeFontTwo_txt;
    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake(viewGO);
        // Ensure_go is the only lookup outside Content. Every other path runs through
        // Content/LevelUpInfo_go, which is itself stored. A failed Find throws and stops the
        // remaining lookups.
        Ensure_go = mTransform.Find("Ensure_go").gameObject;
        LevelUpInfo_go = mTransform.Find("Content/LevelUpInfo_go").gameObject;
        OfficeIcon_sp = mTransform.Find("Content/LevelUpInfo_go/LevelInfo/OfficeIcon_sp").GetComponent<UISprite>();
        OfficeLevelFont_txt = mTransform.Find("Content/LevelUpInfo_go/LevelInfo/OfficeLevelFont_txt").GetComponent<UILabel>();
        OfficeLevelBack_txt = mTransform.Find("Content/LevelUpInfo_go/LevelInfo/OfficeLevelBack_txt").GetComponent<UILabel>();
        // The attribute rows come as two matching sets with the suffixes One and Two. Each set has
        // a name label, Font and Back labels and a jiantou object, all siblings under
        // OfficeAttitudeInfo.
        OfficeNameOne_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeNameOne_txt").GetComponent<UILabel>();
        OfficeAttitudeFontOne_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeAttitudeFontOne_txt").GetComponent<UILabel>();
        OfficeAttitudeBackOne_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeAttitudeBackOne_txt").GetComponent<UILabel>();
        jiantouOne_go = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/jiantouOne_go").gameObject;
        jiantouTwo_go = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/jiantouTwo_go").gameObject;
        OfficeAttitudeBackTwo_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeAttitudeBackTwo_txt").GetComponent<UILabel>();
        OfficeNameTwo_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeNameTwo_txt").GetComponent<UILabel>();
        OfficeAttitudeFontTwo_txt = mTransform.Find("Content/LevelUpInfo_go/OfficeAttitudeInfo/OfficeAttitudeFontTwo_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
		// The clearing runs after the base teardown, so every field is null from then on.
		base.OnDestroy();
        Ensure_go = null;
        LevelUpInfo_go = null;
        OfficeIcon_sp = null;
        OfficeLevelFont_txt = null;
        OfficeLevelBack_txt = null;
        OfficeNameOne_txt = null;
        OfficeAttitudeFontOne_txt = null;
        OfficeAttitudeBackOne_txt = null;
        jiantouOne_go = null;
        jiantouTwo_go = null;
        OfficeAttitudeBackTwo_txt = null;
        OfficeNameTwo_txt = null;
        OfficeAttitudeFontTwo_txt = null;
    }
}
