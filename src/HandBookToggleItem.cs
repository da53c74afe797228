/*
 * One handbook tab button: Init binds it to the first unit of the given handbook type and sets its
 * label and on-state from the shared selection. A click stores that unit's type as the selected
 * tab.
 */
using UnityEngine;
using UI;

public class HandBookToggleItem : ItemBase
{
    public const string NAME = "UI/HandBookUI/HandBookToggleItem.prefab";

    [HideInInspector]
    public UILabel font_txt;
    [HideInInspector]
    public UIToggle toggle;
    [HideInInspector]
    public UISprite red;

    private HandBookUnit unit;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        toggle = mTransform.GetComponent<UIToggle>();
        font_txt = mTransform.Find("font_txt").GetComponent<UILabel>();
        red = mTransform.Find("red").GetComponent<UISprite>();
        UIEventListener.Get(this.mTransform.gameObject).onClick = OnClickToggle;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        toggle = null;
        font_txt = null;
        red = null;
        unit = null;
    }


    /// <summary>
    /// The red marker is hidden on every click, even before Init has set a unit.
    /// </summary>
    private void OnClickToggle(GameObject go)
    {
        if (unit != null)
        {
            ALDAREX.GameDataMgr.handBookData.curSeleteToggle = (HandBookToggle)unit.type;
        }
        red.gameObject.SetActive(false);
    }
    public void Init(int id)
    {
        // The type list must hold at least one entry; only its first element supplies the type and
        // the name.
        unit = ALDAREX.GameDataMgr.handBookData.GetHBTypeList(id)[0];
        SetToggle();
        SetLabel();
    }
    private void SetToggle()
    {
        if ((int)ALDAREX.GameDataMgr.handBookData.curSeleteToggle == unit.type)
        {
            toggle.Set(true);
        }
        else
        {
            toggle.Set(false);
        }
    }
    private void SetLabel()
    {
        font_txt.text = unit.type_name;
    }
}
