/*
 * Displays one refine attribute row. Init draws the current and max value, the fill bar and the
 * full pulse, then colours the change from the last refine. Values of attributes with index above
 * 9 are shown as percentages of hundredths. playEffect and hideEffect drive two tween sets, green
 * for a gain and red for a loss, which are rewound on awake.
 */
using UI;
using UnityEngine;

public class GodEquipRefineItem : ItemBase
{

    private UILabel Value;
    private UILabel AddValue;
    private UISprite BarValue;
    private GameObject EffectRed;
    private GameObject EffectGreen;
    private GameObject RefineEffectAdd;
    private GameObject RefineEffectRed;
    private GameObject EffectZero;


    private GodEquipUnit unit;

    /// <summary>
    /// Set per Init from the attribute's index; when true, stored values are divided by 100 and
    /// shown with "%".
    /// </summary>
    private bool isper;

    private UILabel attname;

    private UITweener[] greenTw;
    private UITweener[] redTw;

    TweenAlpha fullTa;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        attname = mTransform.GetComponent<UILabel>();

        Value = mTransform.Find("Value").GetComponent<UILabel>();
        AddValue = mTransform.Find("AddValue").GetComponent<UILabel>();

        BarValue = mTransform.Find("BarValue").GetComponent<UISprite>();

        EffectRed = mTransform.Find("EffectRed").gameObject;
        EffectGreen = mTransform.Find("EffectGreen").gameObject;

        RefineEffectAdd = mTransform.Find("RefineEffectAdd").gameObject;
        RefineEffectRed = mTransform.Find("RefineEffectRed").gameObject;
        greenTw = RefineEffectAdd.GetComponents<UITweener>();
        redTw = RefineEffectRed.GetComponents<UITweener>();
        fullTa = mTransform.Find("EffectFull").GetComponent<TweenAlpha>();

        EffectZero = mTransform.Find("EffectZero").gameObject;

        // Both tween sets are rewound on awake so neither shows a half-played state before
        // playEffect is first called.
        for (int i=0;i<greenTw.Length;i++)
        {
            greenTw[i].ResetToBeginning();
        }

        for (int i = 0; i < redTw.Length; i++)
        {
            redTw[i].ResetToBeginning();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        attname = null;

        Value = null;
        AddValue = null;

        BarValue = null;

        EffectRed = null;
        EffectGreen = null;

        RefineEffectAdd = null;
        RefineEffectRed = null;
        greenTw = null;
        redTw = null;
        fullTa = null;

        EffectZero = null;
    }
    /// <summary>
    /// Both sets are rewound first, then only the green set (isAdd true) or the red set is enabled.
    /// Enabling an NGUI tweener starts it playing from the rewound state.
    /// </summary>
    public void playEffect(bool isAdd)
    {
        for (int i = 0; i < greenTw.Length; i++)
        {
            greenTw[i].ResetToBeginning();
        }

        for (int i = 0; i < redTw.Length; i++)
        {
            redTw[i].ResetToBeginning();
        }

        if (isAdd)
        {
            for (int i = 0; i < greenTw.Length; i++)
            {
                greenTw[i].enabled =true;
            }
        }
        else
        {
            for (int i = 0; i < redTw.Length; i++)
            {
                redTw[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// Only rewinds both sets; unlike playEffect it enables neither.
    /// </summary>
    public void hideEffect()
    {
        for (int i = 0; i < greenTw.Length; i++)
        {
            greenTw[i].ResetToBeginning();
        }

        for (int i = 0; i < redTw.Length; i++)
        {
            redTw[i].ResetToBeginning();
        }
    }


    public void Init(GodEquipUnit unit, int index)
    {

        // For example, index 12 is a percent attribute: a value of 1550 with a max of 3000 shows
        // "15.5%/30%".
        isper = unit.refineAttList[index].index > 9;

        if (isper)
        {
            Value.text = EString.EFormat("{0}%/{1}%", unit.refineAttList[index].refineAttValue / 100f, unit.refineAttList[index].refineAttMax / 100f);
        }
        else
        {
            Value.text = EString.EFormat("{0}/{1}", unit.refineAttList[index].refineAttValue, unit.refineAttList[index].refineAttMax);
        }
       

        attname.text = unit.refineAttList[index].attName;

        // Multiplying by 1f forces float division, so 1550/3000 gives a fill of about 0.517
        // instead of 0. A max of 0 gives a non-finite fill rather than an exception.
        BarValue.fillAmount = unit.refineAttList[index].refineAttValue * 1f / unit.refineAttList[index].refineAttMax;

        // At or above max, the full-state fade is shown and restarted from the beginning on every
        // Init.
        if (unit.refineAttList[index].refineAttValue >= unit.refineAttList[index].refineAttMax)
        {
            fullTa.gameObject.SetActive(true);
            fullTa.ResetToBeginning();
            fullTa.enabled =true;
        }
        else
        {
            fullTa.gameObject.SetActive(false);
        }

        // All three change effects are switched off first so that at most one branch below turns
        // its own on.
        EffectRed.SetActive(false);
        EffectGreen.SetActive(false);
        EffectZero.SetActive(false);

        // A refineAddValue of exactly 10000 leaves the change label empty and shows no change
        // effect.
        if (unit.refineAttList[index].refineAddValue == 10000)
        {
            AddValue.text = "";
        }
        else if (unit.refineAttList[index].refineAddValue == 0)
        {
            EffectZero.SetActive(true);
            AddValue.text = "[00ff00]+0[-]";
        }
        else if (unit.refineAttList[index].refineAddValue < 0)
        {
            EffectRed.SetActive(true);


            if (isper)
            {
                AddValue.text = EString.EFormat("[ff0000]{0}%[-]", unit.refineAttList[index].refineAddValue / 100f);
            }
            else
            {
                AddValue.text = EString.EFormat("[ff0000]{0}[-]", unit.refineAttList[index].refineAddValue);
            }
        }
        else
        {
            EffectGreen.SetActive(true);
            if (isper)
            {
                AddValue.text = EString.EFormat("[00ff00]+{0}%[-]", unit.refineAttList[index].refineAddValue / 100f);
            }
            else
            {
                AddValue.text = EString.EFormat("[00ff00]+{0}[-]", unit.refineAttList[index].refineAddValue);
            }
        }


    }
}
