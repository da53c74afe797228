/*
 * Row for one soul jade in the slim panel, showing an icon, a name, a value, a range and a lock
 * toggle. Init computes the final value through the hallows data. After a slim click, it shows the
 * difference from the stored value as a green gain or a red loss. The lock toggle edits the shared
 * soulJadeSlimList of locked types. It flips itself back when three locks are already held or when
 * a data check refuses, and otherwise dispatches an update event.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class SoulJadeSlimItem : ItemBase
{
    public const string NAME = "UI/HallowsForgingUI/SoulJadeSlimItem.prefab";

    [HideInInspector]
    public UISprite SoulJadeIcon_sp;

    [HideInInspector]
    public UILabel soulJadeName_txt;

    [HideInInspector]
    public UILabel currentValue_txt;

    [HideInInspector]
    public UILabel range_txt;

    [HideInInspector]
    public UIToggle Lock_tog;

    [HideInInspector]
    public GameObject BG_go;

    private SoulJadeUnit soulJadeUnit;

    private SoulJadeUnit tempSoulJadeUnit;

    /// <summary>
    /// The unit's raw initial value, which is fed into CalFinalByCorrect.
    /// </summary>
    private float currentValue;

    /// <summary>
    /// The final value from the last plain Init. Slim-click Inits compare against it and leave it
    /// unchanged, so only the next plain Init sets a new baseline.
    /// </summary>
    private float finalValue;

    /// <summary>
    /// The label color captured in OnAwake and restored on plain Inits.
    /// </summary>
    private Color textOrgColor;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        SoulJadeIcon_sp = mTransform.Find("SoulJadeIcon_sp").GetComponent<UISprite>();
        soulJadeName_txt = mTransform.Find("soulJadeName_txt").GetComponent<UILabel>();
        currentValue_txt = mTransform.Find("currentValue_txt").GetComponent<UILabel>();
        range_txt = mTransform.Find("range_txt").GetComponent<UILabel>();
        Lock_tog = mTransform.Find("Lock_tog").GetComponent<UIToggle>();
        BG_go = mTransform.Find("BG_go").gameObject;
        textOrgColor = currentValue_txt.color;
        UIEventListener.Get(Lock_tog.gameObject,(int)eSoundType.COMMON_SLYDER).onClick = OnClickLockTog;
    }

    private void OnClickLockTog(GameObject go)
    {
        //已选择锁定3个或是更多
        if (ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Count >= 3 && Lock_tog.value)           
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_COMMON_TEXT,0,JSUtil.FormatUIString(400117));   //400117=    培养洗炼锁定词条数量已满，不能再解锁更多词条
            Lock_tog.value = !Lock_tog.value;
            return;
        }
        if (Lock_tog.value)
        {
            // The Contains checks keep each type in the list at most once.
            if (!ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Contains(soulJadeUnit.type))
                ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Add(soulJadeUnit.type);
        }
        else
        {
            if (ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Contains(soulJadeUnit.type))
                ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Remove(soulJadeUnit.type);
        }
        int lockNum = 0;
        // After the list is updated, IsAllowsFixed checks the new lock set for the current hallow.
        // On refusal, the toggle is flipped back and the type is removed from the list.
        if (!ALDAREX.GameDataMgr.hallowsData.IsAllowsFixed(ALDAREX.GameDataMgr.hallowsData.currentHallowsID, out lockNum))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_COMMON_TEXT, 0, JSUtil.FormatUIString(400118));       //400118=    洗练锁定失败
            Lock_tog.value = !Lock_tog.value;
            if (ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Contains(soulJadeUnit.type))
                ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Remove(soulJadeUnit.type);
            return;
        }

        // Owned GOLD must then cover NeedYuanBaoNum for the new lock set, and a shortfall rolls
        // back in the same way with the same message.
        uint stoneCnt = ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD);
        if(ALDAREX.GameDataMgr.hallowsData.NeedYuanBaoNum()>stoneCnt)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_COMMON_TEXT, 0, JSUtil.FormatUIString(400118));       //洗练锁定失败
            Lock_tog.value = !Lock_tog.value;
            if (ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Contains(soulJadeUnit.type))
                ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Remove(soulJadeUnit.type);
            return;
        }

        // Only a change that passes every check reaches this point and tells listeners to refresh
        // the hallows info.
        ZEventCenter.DispatchEvent(new ZEvent("EV_UPDATEHALLOWSINFOSHOW"));
    }

    public void Init(SoulJadeUnit unit,HALLOWS_TYPE hallowType,bool isShowBG,bool isClickSlimBtn = false)
    {
        soulJadeUnit = unit;
        if (soulJadeUnit == null)
            return;

        soulJadeName_txt.text = ALDAREX.GameDataMgr.hallowsData.GetNameByType(soulJadeUnit.type) + JSUtil.FormatUIString(400114);   //加成
        GetCurrentValue(soulJadeUnit.type);
        //计算加成
        float addNum = 0;
        if (isClickSlimBtn)
        {
            float calFinalValue = 0;
            calFinalValue = ALDAREX.GameDataMgr.hallowsData.CalFinalByCorrect(hallowType, soulJadeUnit.type, currentValue,1);
            // For example, a stored 10 and a new 12 show "+10 +2" in green, while a stored 10 and
            // a new 7 show "+10 -3" in red.
            if (finalValue <= calFinalValue)
            {
                addNum = calFinalValue - finalValue;
                currentValue_txt.text = EString.EFormat("+{0} +[00FF4BFF]{1}[-]",
                    finalValue, addNum);
            }
            else
            {
                addNum = finalValue - calFinalValue;
                currentValue_txt.text = EString.EFormat("+{0} -[FF0000FF]{1}[-]",
                    finalValue, addNum);
            }
        }
        else
        {
            finalValue = ALDAREX.GameDataMgr.hallowsData.CalFinalByCorrect(hallowType, soulJadeUnit.type, currentValue,1);
            currentValue_txt.color = textOrgColor;
            currentValue_txt.text = "+" + finalValue;
        }

        // A temporary unit holding only initValue and type is passed to CalSoulJadeOtherInfo to
        // get the small icon name without changing the shown unit.
        tempSoulJadeUnit = new SoulJadeUnit { initValue = currentValue, type = soulJadeUnit.type };
        ALDAREX.GameDataMgr.hallowsData.CalSoulJadeOtherInfo(tempSoulJadeUnit);
        SoulJadeIcon_sp.spriteName = tempSoulJadeUnit.iconSmallName;
        BG_go.SetActive(isShowBG);
        range_txt.text = ALDAREX.GameDataMgr.hallowsData.GetSlimRangeValueByType(hallowType, soulJadeUnit.type);
        // The toggle mirrors the shared lock list, so a rebuilt row shows the stored lock.
        Lock_tog.value = ALDAREX.GameDataMgr.hallowsData.soulJadeSlimList.Contains(soulJadeUnit.type);
        // While a slim is in progress, the lock button is tinted and its collider is disabled.
        SetButtonState(Lock_tog.gameObject, !ALDAREX.GameDataMgr.hallowsData.IsHallowFixing); //洗练过程中仙器洗练项的锁定按钮抛灰不可点
    }

    private void GetCurrentValue(uint type)
    {
        currentValue = soulJadeUnit.initValue;
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // The enabled state keeps white, and the disabled state sets the red channel to 0, giving
        // a cyan tint.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        SoulJadeIcon_sp = null;
        soulJadeName_txt = null;
        currentValue_txt = null;
        range_txt = null;
        Lock_tog = null;
        BG_go = null;
        soulJadeUnit = null;
        tempSoulJadeUnit = null;
    }
}
