/*
 * Drives one entry in a collapsible list of upgrade choices. OnAwake must run first: it looks up
 * the child label, the red-point object, the tween, the toggle and the collider, and hooks the
 * click. Init then binds an upgrade unit, sets the label and the slide distance, and selects the
 * toggle if that unit is the current choice. A click stores the unit's id as the current upgrade
 * id. Play slides the entry one way or the other and blocks clicks until the slide finishes.
 */
using UnityEngine;
using UI;
public class EquipToggleItem : ItemBase
{
    public const string NAME = "UI/EquipUpgradeUI/EquipToggleItem.prefab";
    UIToggle toggle;
    UILabel name;
    EquipUpgradeUnit unit;
    TweenPosition tp;
    GameObject redPoint;
    uint delayID;
    bool isOpen;
    BoxCollider box;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        name = mTransform.Find("ToggleName").GetComponent<UILabel>();
        tp = this.mTransform.GetComponent<TweenPosition>();
        toggle = this.mTransform.GetComponent<UIToggle>();
        box = this.mTransform.GetComponent<BoxCollider>();
        redPoint = mTransform.Find("redPoint").gameObject;
        UIEventListener.Get(mTransform.gameObject).onClick += OnClickToggle;
        tp.ResetToBeginning();
        isOpen = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        BehaviourUtil.StopCoroutine(delayID);
        toggle = null;
        name = null;
        tp = null;
        box = null;
        redPoint = null;
    }

    public void Init(EquipUpgradeUnit unit)
    {
        this.unit = unit;
        name.text = CfgMgr.Instance.GetItemCfg(unit.itemID).name;
        // Each entry slides 85 units further than the one above it, so entry index 3 targets y =
        // -255.
        tp.to = new Vector3(0f,-unit.index*85,0f);
        // Keeps the slide speed at 1200 units per second: with from.y at 0 and index 3, the
        // duration is 255 / 1200 ≈ 0.21 s.
        tp.duration = (tp.@from.y-tp.to.y)/1200f;
        box.enabled = true;
        if(unit.id == ALDAREX.GameDataMgr.equipUpgradeData.curUpgradeID)
        {
            toggle.Set(true);
        }
    }

    public void UpdataRedPoint()
    {
        redPoint.SetActive(ALDAREX.GameDataMgr.equipUpgradeData.isCanUgrade(unit,false));
    }

    void OnClickToggle(GameObject go)
    {
        ALDAREX.GameDataMgr.equipUpgradeData.curUpgradeID = unit.id;
    }

    public void Play()
    {
        // isOpen starts true in OnAwake, so the first call plays the tween in reverse.
        if(isOpen)
        {
            tp.PlayReverse();
        }
        else
        {
            tp.PlayForward();
        }
        isOpen = !isOpen;
        // The collider stays off until the tween's delay plus duration has passed, so the entry
        // cannot be clicked while it is moving.
        box.enabled = false;
        delayID = BehaviourUtil.DelayCall(tp.delay+tp.duration,()=>{box.enabled = true;});
    }
}
