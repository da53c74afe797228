/*
 * Adapters that let one reward-box window serve two kinds of box: a dig-treasure box and a
 * national points box. Each subclass supplies the event names to register, the reward list, the
 * claim request and the look of the claim button. BoxUnitDig caches the shared dig data in OnOpen,
 * and ResetReceiveBtn and OnClickReceive read that cache. BoxUnitNational reads only its own box.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 箱子单元
/// </summary>
public abstract class BoxUnitBase
{
    public virtual string titleName { get { return JSUtil.FormatUIString(50069); } }
    /// <summary>
    /// Returns event names for the caller to register; each subclass builds a fresh one-entry list
    /// on every call.
    /// </summary>
    public abstract List<string> RegistCloseEvent();
    public abstract List<PropUnit> GetReward();
    public abstract void ResetReceiveBtn(GameObject btnGo, UILabel btnTxt);
    public abstract void OnClickReceive();
    public abstract void OnOpen();
    public abstract void OnClose();
}

public class BoxUnitDig : BoxUnitBase
{
    DigTreasureData data;
    public DigBoxUnit unit;
    public BoxUnitDig(DigBoxUnit unit)
    {
        this.unit = unit;
    }

    public override string titleName
    {
        get
        {
            return base.titleName;
        }
    }
    public override List<string> RegistCloseEvent()
    {
        List<string> strList = new List<string>();
        strList.Add("EV_DIGGETBOX");
        return strList;
    }

    public override void OnOpen()
    {
        // ResetReceiveBtn and OnClickReceive read data, so OnOpen must run before them or they hit
        // a null reference.
        data = ALDAREX.GameDataMgr.digTreasureData;
    }
    public override void OnClose()
    {

    }

    public override void OnClickReceive()
    {
        MsgDigTreasure.Instance.ReqGetBox(data.activityID, unit.boxID);
    }

    public override void ResetReceiveBtn(GameObject btnGo, UILabel btnTxt)
    {
        // The button is clickable and white only when the box is still NoGet and the current
        // points reach needIntegral. For example, 120 points against 100 qualifies. Otherwise the
        // collider is off and the sprite is black. The label uses UI string 28 for Get and 27 for
        // any other state.
        bool bIntegralok = data.curIntger >= unit.cfg.needIntegral;
        btnGo.transform.GetComponent<BoxCollider>().enabled = unit.boxState == DigBoxState.NoGet && bIntegralok;
        btnGo.transform.GetComponent<UISprite>().color = unit.boxState == DigBoxState.NoGet && bIntegralok ? Color.white : Color.black;
        btnTxt.text = JSUtil.FormatUIString(unit.boxState == DigBoxState.Get ? 28 : 27);
    }

    public override List<PropUnit> GetReward()
    {
        return unit.rewardList;
    }
}

public class BoxUnitNational : BoxUnitBase
{
    public NationalBox unit;
    public BoxUnitNational(NationalBox unit)
    {
        this.unit = unit;
    }

    public override List<string> RegistCloseEvent()
    {
        List<string> strList = new List<string>();
        strList.Add("EV_NATIONALJIFENBAOXIANG");
        return strList;
    }

    public override string titleName
    {
        get
        {
            return base.titleName;
        }
    }

    public override void OnOpen()
    {

    }
    public override void OnClose()
    {

    }
    public override void OnClickReceive()
    {
        MsgNational.Instance.ReqGetJiFenBaoXiang((uint)unit.boxID);
    }
    public override void ResetReceiveBtn(GameObject btnGo, UILabel btnTxt)
    {
        // A national box needs only the Wait state to be claimable, and its label uses UI string
        // 28 only for OK.
        btnGo.transform.GetComponent<BoxCollider>().enabled = unit.state == NationalBoxState.Wait;
        btnGo.transform.GetComponent<UISprite>().color = unit.state == NationalBoxState.Wait ? Color.white : Color.black;
        btnTxt.text = JSUtil.FormatUIString(unit.state == NationalBoxState.OK ? 28 : 27);
    }

    public override List<PropUnit> GetReward()
    {
        return unit.GetPropList();
    }
}
