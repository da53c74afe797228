/*
 * One difficulty toggle in a difficulty selector. ResetTogView picks which of three child objects
 * shows: the active look when this toggle's difficuteType equals the current one, the clickable
 * inactive look when the type is allowed, or the disabled look when it is not allowed or the
 * selector is hidden. A type is allowed when it is at most one above the difficult_type of the
 * config returned by GetMaxCustomsCfgByType for curFBType. Clicking an inactive toggle raises an
 * event with its type, and clicking a disabled one shows a tip naming the type below it. The owner
 * sets difficuteType before calling ResetTogView.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class GveTogItem : UI.ItemBase
{
    [HideInInspector]
    public GameObject TogDisEnable_go;
    [HideInInspector]
    public UILabel DisEnableDes_txt;
    [HideInInspector]
    public GameObject TogDisActive_go;
    [HideInInspector]
    public UILabel DisActiveDes_txt;
    [HideInInspector]
    public GameObject TogActive_go;
    [HideInInspector]
    public UILabel ActiveDes_txt;

    [HideInInspector]
    public BoxCollider box;
    public BoxCollider TogDisEnableBox;

    public int difficuteType = 0;

    public int curFBType = 0;
    public int curDifficuteType = 0;

    bool isSelectTog = false;
    bool isCanSelect = false;

    GveData _data;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        isSelectTog = false;

        TogDisEnable_go = mTransform.Find("TogDisEnable_go").gameObject;
        DisEnableDes_txt = mTransform.Find("TogDisEnable_go/DisEnableDes_txt").gameObject.GetComponent<UILabel>();
        TogDisActive_go = mTransform.Find("TogDisActive_go").gameObject;
        TogActive_go = mTransform.Find("TogActive_go").gameObject;
        DisActiveDes_txt = mTransform.Find("TogDisActive_go/DisActiveDes_txt").GetComponent<UILabel>();
        ActiveDes_txt = mTransform.Find("TogActive_go/ActiveDes_txt").GetComponent<UILabel>();

        box = TogDisActive_go.GetComponent<BoxCollider>();
        TogDisEnableBox = TogDisEnable_go.GetComponent<BoxCollider>();

        _data = ALDAREX.GameDataMgr.gveData;

        UIEventListener.Get(TogDisActive_go).onClick = SelectDisActiveTog;
        UIEventListener.Get(TogDisEnable_go).onClick = SelectDisEnableTog;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TogDisEnable_go = null;
        DisEnableDes_txt = null;
        TogDisActive_go = null;
        DisActiveDes_txt = null;
        TogActive_go = null;
        ActiveDes_txt = null;
        box = null;
        TogDisEnableBox = null;
        difficuteType = 0;

        curFBType = 0;
        curDifficuteType = 0;
        isSelectTog = false;
        isCanSelect = false;
    }

    public void ResetTogView(int curFBType, int curDifficuteType, bool isHide = false)
    {
        this.curFBType = curFBType;
        this.curDifficuteType = curDifficuteType;

        JSCGVEChapterCfg maxCustomsCfg = _data.GetMaxCustomsCfgByType(curFBType);
        // With no config the ceiling counts as 0, so only types 0 and 1 are allowed.
        int maxCustomsDifType = maxCustomsCfg == null ? 0 : maxCustomsCfg.difficult_type;

        // Example: with a config of difficult_type 2, types up to 3 are allowed and type 4 is not.
        isCanSelect = (difficuteType <= maxCustomsDifType + 1);
        isSelectTog = difficuteType == curDifficuteType;

        TogActive_go.SetActive(isSelectTog && isCanSelect);
        // When hidden, a toggle that isn't selected shows the disabled look; a toggle that is
        // selected and allowed still shows the active look.
        TogDisActive_go.SetActive(!isSelectTog && !isHide && isCanSelect);
        TogDisEnable_go.SetActive((isHide && !isSelectTog) || !isCanSelect);

        // Turning both colliders off while hidden keeps either click handler from firing.
        TogDisEnableBox.enabled = box.enabled = !isHide;

        ActiveDes_txt.text = DisActiveDes_txt.text = DisEnableDes_txt.text = ALDAREX.GameDataMgr.gveData.GetTogName(this.difficuteType, this.curFBType);
    }

    public void SelectDisActiveTog(GameObject go)
    {
        if (!isSelectTog)
        {
            // The listener receives the difficulty type; this toggle's own look changes only when
            // ResetTogView runs again.
            ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVHCHANGESELECTTOGTYPE", difficuteType));
        }
    }

    public void SelectDisEnableTog(GameObject go)
    {
        JSCGVEChapterCfg maxCustomsCfg = _data.GetMaxCustomsCfgByType(curFBType);
        int maxCustomsDifType = maxCustomsCfg == null ? 0 : maxCustomsCfg.difficult_type;

        // The tip names the type one below this toggle, for the same curFBType.
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_TIP, FLOAT_TEXT_TYPE.NORMAL, JSUtil.FormatUIString(200263, ALDAREX.GameDataMgr.gveData.GetTogName(difficuteType - 1, curFBType)));
    }
}
