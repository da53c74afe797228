/*
 * Shows one ranking reward row: a rank label with a colour gradient and up to four goods icons,
 * all filled from a JSCCrossdigBonusCfg passed to SetData. OnAwake must run first, because it
 * finds the label and builds the four icon slots that SetData writes into. OnDestroy releases each
 * icon and drops the references.
 */
using UnityEngine;
using Ixlarel.Asset;
using Net;

public class GrabInterServiceRewardItem : UI.ItemBase
{
    public const string NAME = "UI/GrabInterServiceUI/RewardItem.prefab";

    public UILabel rank_txt;
    public InstanceIconItem[] icons;

    /// <summary>
    /// Holds the config from the latest SetData call. The icon setup callbacks read this field, so
    /// they see whichever config is current when they run.
    /// </summary>
    JSCCrossdigBonusCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        rank_txt = mTransform.Find("rank_txt").GetComponent<UILabel>();
        // Exactly four slots, matching reward1..reward4 of the config; a slot whose reward id is
        // zero or less is hidden.
        icons = new InstanceIconItem[4]
        {
            new InstanceIconItem(mTransform.Find("Icons/Icon1"),IconType.Icon_goods),
            new InstanceIconItem(mTransform.Find("Icons/Icon2"),IconType.Icon_goods),
            new InstanceIconItem(mTransform.Find("Icons/Icon3"),IconType.Icon_goods),
            new InstanceIconItem(mTransform.Find("Icons/Icon4"),IconType.Icon_goods)
        };
    }

    public override void SetData(params object[] datas)
    {
        base.SetData(datas);
        // datas[0] must be a JSCCrossdigBonusCfg; any other type throws an InvalidCastException on
        // this cast.
        cfg = (JSCCrossdigBonusCfg)datas[0];
        // A slot is visible only when its reward id is positive. For example, a config with
        // reward1 and reward2 set and the other two at zero shows two icons.
        icons[0].gameObject.SetActive(cfg.reward1_id > 0);
        icons[1].gameObject.SetActive(cfg.reward2_id > 0);
        icons[2].gameObject.SetActive(cfg.reward3_id > 0);
        icons[3].gameObject.SetActive(cfg.reward4_id > 0);
        if (cfg.reward1_id > 0)
        {
            // Id and count are cast to uint only inside the positive-id branch, so a zero or
            // negative id never reaches Initialize.
            icons[0].SetIconType(() => {
                icons[0].GoodsIcon.Initialize((uint)cfg.reward1_id);
                icons[0].GoodsIcon.SetGoodNum((uint)cfg.reward1_nb);
                icons[0].GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.reward2_id > 0)
        {
            icons[1].SetIconType(() => {
                icons[1].GoodsIcon.Initialize((uint)cfg.reward2_id);
                icons[1].GoodsIcon.SetGoodNum((uint)cfg.reward2_nb);
                icons[1].GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.reward3_id > 0)
        {
            icons[2].SetIconType(() => {
                icons[2].GoodsIcon.Initialize((uint)cfg.reward3_id);
                icons[2].GoodsIcon.SetGoodNum((uint)cfg.reward3_nb);
                icons[2].GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.reward4_id > 0)
        {
            icons[3].SetIconType(() => {
                icons[3].GoodsIcon.Initialize((uint)cfg.reward4_id);
                icons[3].GoodsIcon.SetGoodNum((uint)cfg.reward4_nb);
                icons[3].GoodsIcon.SetTipsFace(true);
            });
        }

        // Three cases choose the rank text. Equal start and end pass that single rank. An end of
        // -1 or lower passes only the start, to a different UI string. Otherwise the range is
        // passed as text, so start 4 and end 10 gives "4~10".
        string rank = "";
        if(cfg.rank_start == cfg.rank_end)
            rank = JSUtil.FormatUIString(50619, cfg.rank_start);
        else if (cfg.rank_end <= -1)
            rank = JSUtil.FormatUIString(50620, cfg.rank_start);
        else
            rank = JSUtil.FormatUIString(50619, cfg.rank_start+"~"+cfg.rank_end);

        Color ArgbLight = Color.white;
        Color ArgbDark = Color.white;

        // Only rank_start chooses the colours, so a row covering ranks 1 to 3 uses the rank 1
        // pair. Any start other than 1, 2 or 3 gets the last pair.
        if (cfg.rank_start == 1)
        {
            ArgbLight = new Color(0.96862745f, 0.9098039f, 0.15294118f, 1f);
            ArgbDark = new Color(1f, 0.28627452f, 0.019607844f, 1f);
        }
        else if(cfg.rank_start == 2)
        {
            ArgbLight = new Color(0.9882353f, 0.972549f, 0.57254905f, 1f);
            ArgbDark = new Color(0.99215686f, 0.6392157f, 0.019607844f, 1f);
        }
        else if(cfg.rank_start == 3)
        {
            ArgbLight = new Color(0.95686275f, 9.227451f, 0.6f, 1f);
            ArgbDark = new Color(0.4745098f, 1f, 0.07450981f, 1f);
        }
        else
        {
            ArgbLight = new Color(0.99607843f, 0.96862745f, 0.9372549f, 1f);
            ArgbDark = new Color(0.99215686f, 0.7254902f, 0.25882354f, 1f);
        }

        // The text and both gradient ends are set on every call, so a reused row drops the
        // previous row's colours.
        rank_txt.text = rank;
        rank_txt.gradientTop = ArgbLight;
        rank_txt.gradientBottom = ArgbDark;

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        rank_txt = null;
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].OnDestroy();
        }
        icons = null;
    }
}
