/*
 * Shows one prize on the star quest board: its goods icon, a "remaining / max" draw count coloured
 * by state, and an animated streamer on first-class prizes. SetPropItemView fills the entry from a
 * StarQuestProp, and UpdataStreamer is meant to be called repeatedly to step the streamer
 * animation. The finished flag set in SetPropItemView is read again by UpdataStreamer.
 */
using UnityEngine;
using UI;


public class StarPropItem:ItemBase
{

    private UISprite liuguang_sp;
    private GameObject UIIcon_go;
    private UILabel Num_txt;
    private InstanceIconItem goodsIcon;
    public const string NAME = "UI/StarQuestUI/StarPropItem.prefab";

    /// <summary>
    /// The text gradients: grey when no draws are left, yellow-gold when the count is full or
    /// unlimited, and flat green when it is partly used.
    /// </summary>
    private Color huiColor = new Color(173f / 255, 173f / 255, 173f / 255);
    private Color normalTop = new Color(248f / 255, 237f / 255, 167f / 255);
    private Color normalBottom = new Color(255f / 255, 195f / 255, 0f / 255);

    private Color greenTop = new Color(117f / 255, 255f / 255, 4f / 255);
    private Color greenBottom = new Color(117f / 255, 255f / 255, 4f / 255);

    private Vector3 normaTxtPos;
    private Vector3 changeTxtPos;

    private StarQuestProp unit;

    private int spIndex = 0;

    /// <summary>
    /// True when the shared star point is 29; it keeps the streamer showing even after a
    /// first-class prize has no draws left.
    /// </summary>
    private bool isFininy = false;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        UIIcon_go = mTransform.Find("UIIcon_go").gameObject;

        Num_txt = mTransform.transform.Find("Num_txt").GetComponent<UILabel>();
        liuguang_sp = mTransform.transform.Find("liuguang_sp").GetComponent<UISprite>();

        liuguang_sp.gameObject.SetActive(false);
        mTransform.gameObject.SetActive(true);

        goodsIcon = new InstanceIconItem(UIIcon_go, IconType.Icon_goods);

        normaTxtPos = Num_txt.transform.localPosition;
        // A position 6 units below the label's starting place, computed here from the value
        // captured above.
        changeTxtPos = normaTxtPos - new Vector3(0, 6, 0);
    }

    public void SetPropItemView(StarQuestProp unit)
    {
        if (unit == null)
        {
            // A null prize hides the entry and leaves the previously stored prize in place.
            mTransform.gameObject.SetActive(false);
            return;
        }

        this.unit = unit;

        if (ALDAREX.GameDataMgr.starQuestData.nowStarPoint == 29)
        {
            isFininy = true;
        }
        else
        {
            isFininy = false;
        }
        

        Num_txt.text = JSUtil.FormatUIString(916, unit.remainLotteryNum, unit.maxLotteryNum);

        goodsIcon.SetIconType(
            delegate()
            {
                this.goodsIcon.GoodsIcon.Initialize(unit.prop.id);
                goodsIcon.GoodsIcon.SetGoodNum(unit.prop.num);
                goodsIcon.GoodsIcon.SetTipsFace(true);
                // -1 means unlimited draws; the icon is locked while draws remain or are
                // unlimited.
                goodsIcon.GoodsIcon.LockIcon(unit.remainLotteryNum > 0 || unit.remainLotteryNum == -1);
        });

        // The second test is always true when the first holds, so this branch is simply "exactly
        // zero left".
        if (unit.remainLotteryNum == 0 && unit.remainLotteryNum != -1)
        {

            Num_txt.gradientTop = huiColor;
            Num_txt.gradientBottom = huiColor;
        }
        else if (unit.remainLotteryNum == unit.maxLotteryNum || unit.remainLotteryNum == -1 )
        {
            Num_txt.gradientTop = normalTop;
            Num_txt.gradientBottom = normalBottom;
        }
        else
        {
            Num_txt.gradientTop = greenTop;
            Num_txt.gradientBottom = greenBottom;
        }

        // An unlimited maximum hides the count label entirely.
        if (unit.maxLotteryNum != -1)
        {
            Num_txt.gameObject.SetActive(true);
        }
        else
        {
            Num_txt.gameObject.SetActive(false);
        }

        if (unit.prizeClass == StarPropType.First && (isFininy || unit.remainLotteryNum > 0))
        {
            liuguang_sp.gameObject.SetActive(true);
        }
        else
        {
            liuguang_sp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Cycles spIndex from 0 to 44 and builds a three-digit sprite name, for example 7 gives
    /// "tx1_007" and 12 gives "tx1_012". The index keeps advancing even while the sprite is not
    /// updated.
    /// </summary>
    public void UpdataStreamer()
    {
        if (unit == null) {
            return;
        }
        if (unit.prizeClass == StarPropType.First && (isFininy || unit.remainLotteryNum > 0))
        {
            liuguang_sp.spriteName = spIndex < 10 ? "tx1_00" + spIndex : "tx1_0" + spIndex;
        }
        spIndex++;
        if (spIndex >= 45)
        {
            spIndex = 0;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
