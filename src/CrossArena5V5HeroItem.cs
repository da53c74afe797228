/*
 * Holds four list and slot wrappers, each of which finds its child widgets in OnAwake, fills them
 * in UpdateItem and drops its references in OnDestroy. The lineup slot supports click-to-remove
 * and press-and-drag by writing the dragged item, a dragging flag and a previous-slot index into
 * the shared data object; the lineup mediator's per-frame code then moves and swaps it. The
 * ranking row splits an underscore-separated ID, both to prefix the shown name and to request a
 * role's details. The reward row shows up to five items from either of two config types, and the
 * sweep row formats one record with a 1-based position.
 */
using CEvent;
using static Response16621;
using UI;
using UnityEngine;

public class CrossArena5V5HeroItem : ItemBase
{
    CrossArena5V5Data data;

    public GameObject HeroIconGo;
    public InstanceIconItem InsIcon;
    public Transform HeroIconTr;

    /// <summary>
    /// Content from the last UpdateItem call; it is null before the first call, and heroID 0 marks
    /// an empty slot.
    /// </summary>
    public Fighting fighting;

    /// <summary>
    /// Position in the mediator's ten-slot array, recorded there as the slot to swap back to.
    /// </summary>
    public int index;

    /// <summary>
    /// Gates input: 1 blocks clicks, and 2 blocks both clicks and presses.
    /// </summary>
    public int drawType;



    private UIWidget herosp;

    /// <summary>
    /// Half width of the icon after scaling, used with height as the hit box in WithinTheItem.
    /// </summary>
    private float width;

    private float height;
    /// <summary>
    /// Base depth read in OnAwake; SetDepth always adds its offset to this value.
    /// </summary>
    private int depth;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        data = ALDAREX.GameDataMgr.crossArena5V5Data;

        HeroIconGo = mTransform.Find("Icon").gameObject;
        InsIcon = new InstanceIconItem(HeroIconGo, IconType.Icon_hero);
        HeroIconTr = HeroIconGo.transform;
        herosp = HeroIconGo.GetComponent<UIWidget>();
        depth = herosp.depth;
        // Half extents in scaled size; for example, a 100-wide widget at scale 0.8 gives 40.
        width = herosp.width * herosp.transform.localScale.x * 0.5f;
        height = herosp.height * herosp.transform.localScale.y * 0.5f;
        // Assigned with '=', which replaces any earlier handler; the mediator later appends its
        // own with '+='.
        UIEventListener.Get(HeroIconGo).onClick = OnIconClick;
        UIEventListener.Get(HeroIconGo).onPress = OnIconPress;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        HeroIconGo = null;
        InsIcon.Clear();
        InsIcon = null;
        herosp = null;
        data = null;
        HeroIconTr = null;
    }

    void OnIconClick(GameObject go)
    {
        if (drawType == 1 || drawType == 2)
        {
            return;
        }
        // Heroes the data reports as signed up can be neither removed nor dragged.
        if (data.IsSign(fighting.heroID))
        {
            return;
        }
        data.RemoveHeroToFighting(fighting.heroID);
    }
    void OnIconPress(GameObject go, bool state)
    {
        if (drawType == 2)
        {
            return;
        }
        if (data.IsSign(fighting.heroID))
        {
            return;
        }
        // Cleared on both press and release, so a new drag never swaps back to a slot left over
        // from an earlier one.
        data.beforeHeroItemIndex = -1;
        if (state)
        {
            // Only one drag at a time: a press while another slot is being dragged is ignored.
            if (data.curEmbattleHeroItem == null)
            {
                data.isIconDraging = true;
                data.curEmbattleHeroItem = this;
                SetDepth(100);
            }
        }
        else
        {
            // Release snaps back whichever slot is currently dragged, which after a swap is the
            // target rather than this one, and then ends the drag.
            if (data.curEmbattleHeroItem != null)
            {
                data.curEmbattleHeroItem.ResetPosition();
                data.curEmbattleHeroItem = null;
                data.isIconDraging = false;
            }
        }
    }
    /// <summary>
    /// Adds the offset to the depth recorded in OnAwake, so SetDepth(100) raises the icon above its
    /// neighbours and SetDepth(0) restores it, then lets the icon update its own depth.
    /// </summary>
    public void SetDepth(int _depth = 0)
    {
        if (herosp.depth != _depth)
        {
            herosp.depth = depth + _depth;
            InsIcon.SetDepth();
        }
    }
    public bool WithinTheItem(Vector3 mousePos)
    {
        // Empty and signed-up slots never count as hit, so a drag can't swap into them.
        if (this.fighting == null || this.fighting.heroID == 0)
        {
            return false;
        }
        if (data.IsSign(fighting.heroID))
        {
            return false;
        }
        // Moves the point into this item's local space, so the hit test is a box centred on the
        // item's origin; with a half width of 40, a local x of -39 hits and 41 misses.
        mousePos = mTransform.InverseTransformPoint(mousePos);
        if (Mathf.Abs(mousePos.x) < width && Mathf.Abs(mousePos.y) < height)
        {
            return true;
        }
        return false;
    }

    public void UpdateItem(Fighting fighting)
    {
        // Resets first, so an icon left displaced or raised by a drag goes back to its slot before
        // the new content shows.
        ResetPosition();
        this.fighting = fighting;

        if (fighting.heroID > 0)
        {
            HeroIconGo.SetActive(true);
            // Icon setup runs through SetIconType's delegate, and a slot without a positive heroID
            // hides its icon instead.
            InsIcon.SetIconType(delegate
            {
                InsIcon.HeroIcon.InitializeLocal((uint)fighting.heroID);
                InsIcon.HeroIcon.SetQuatily(fighting.evolveLevel);
                InsIcon.HeroIcon.SetActiveStars(fighting.star, fighting.heroAwakenLv);
            });

        }
        else
        {
            HeroIconGo.SetActive(false);
        }
    }

    public void ResetPosition()
    {
        HeroIconGo.transform.localPosition = Vector3.zero;
        SetDepth(0);
    }

}

public class CrossArena5V5RankItem : ItemBase
{
    public const string PATH = "UI/CrossArena5V5UI/CrossArena5V5RankItem.prefab";

    UISprite Rank_sp;
    UILabel Rank_txt;
    GameObject Icon_go;
    UILabel Name_txt;
    UILabel Level_txt;
    UILabel Power_txt;
    UILabel UnionName_txt;
    UILabel Core_txt;
    UISprite CheckInfo_sp;

    InstanceIconItem icon;

    /// <summary>
    /// Kept so the info button reads the ID of the row currently shown.
    /// </summary>
    Response16613.Rank rankUnit = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Rank_sp = mTransform.Find("RankGO/Rank_sp").GetComponent<UISprite>();
        Rank_txt = mTransform.Find("RankGO/Rank_txt").GetComponent<UILabel>();
        Icon_go = mTransform.Find("Icon_go").gameObject;
        Name_txt = mTransform.Find("Name_txt").GetComponent<UILabel>();
        Level_txt = mTransform.Find("Level_txt").GetComponent<UILabel>();
        Power_txt = mTransform.Find("Power_txt").GetComponent<UILabel>();
        UnionName_txt = mTransform.Find("UnionName_txt").GetComponent<UILabel>();
        Core_txt = mTransform.Find("Core_txt").GetComponent<UILabel>();
        CheckInfo_sp = mTransform.Find("CheckInfo_sp").GetComponent<UISprite>();
        icon = new InstanceIconItem(Icon_go, IconType.Icon_player);
        UIEventListener.Get(CheckInfo_sp.gameObject).onClick = OnCheckInfoClick;
    }

    void OnCheckInfoClick(GameObject go)
    {
        // mixID fields are read by position: address, server ID, role ID, then chapter, with the
        // role ID also used in UpdateItem.
        string[] s = rankUnit.mixID.Split('_');
        uint address = uint.Parse(s[0]);
        uint serverId = uint.Parse(s[1]);
        string roleId = s[2];
        uint chapter = uint.Parse(s[3]);
        MsgHero.Instance.ReqCross5V5RoleInfo(ALDAREX.GameDataMgr.crossArena5V5Data.curTeamID, ALDAREX.GameDataMgr.crossArena5V5Data.curRankType, serverId, address, roleId, chapter);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();

        Rank_sp = null;
        Rank_txt = null;
        Icon_go = null;
        Name_txt = null;
        Level_txt = null;
        Power_txt = null;
        UnionName_txt = null;
        Core_txt = null;
        CheckInfo_sp = null;
    }


    public void UpdateItem(Response16613.Rank rankUnit)
    {
        this.rankUnit = rankUnit;
        // Ranks below 4 use a sprite named from the rank, so rank 2 gives "no2icon"; other ranks
        // show as text.
        if (rankUnit.rank < 4)
        {
            Rank_sp.gameObject.SetActive(true);
            Rank_sp.spriteName = EString.EFormat("no{0}icon", rankUnit.rank);
            Rank_txt.gameObject.SetActive(false);
        }
        else
        {
            Rank_sp.gameObject.SetActive(false);
            Rank_txt.gameObject.SetActive(true);
            Rank_txt.text = rankUnit.rank.ToString();
        }
        icon.SetIconType(delegate
        {
            icon.PlayerIcon.InitHeadOrFrame(rankUnit.head,rankUnit.headFrame);
        });

        string[] s = rankUnit.mixID.Split('_');
        string roleId = s[2];
        // A prefix stored under the role ID is put before the name when one exists.
        if (ALDAREX.GameDataMgr.crossArena5V5Data.cchDic.ContainsKey(roleId))
        {
            Name_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.cchDic[roleId] + rankUnit.roleName;
        }
        else
        {
            Name_txt.text = rankUnit.roleName;
        }

        Level_txt.text = EString.EFormat("Lv{0}", rankUnit.lv);
        Power_txt.text = rankUnit.power.ToString();
        UnionName_txt.text = rankUnit.unionName;
        // The score is shown unchanged for rank type 3 or when it is under 10 characters;
        // otherwise its last 10 characters are dropped, so a 13-character score keeps its first 3.
        if (ALDAREX.GameDataMgr.crossArena5V5Data.curRankType == 3 || rankUnit.score.Length < 10)
        {
            Core_txt.text = rankUnit.score;
        }
        else
        {
            string core = rankUnit.score;
            core = core.Substring(0, core.Length - 10);
            Core_txt.text = core;
        }
    }

}

public class CrossArena5V5RewardItem : ItemBase
{
    UILabel RewardNo;
    GameObject RewardPropIconGo;
    GameObject RewardPropNumGo;
    UISprite[] RewardPropIconArr;
    UILabel[] RewardPropNumArr;

    /// <summary>
    /// Five-entry buffers of item IDs and counts, refilled by either config overload before the
    /// private UpdateItem draws them.
    /// </summary>
    int[] idArr;
    int[] numArr;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        RewardNo = mTransform.Find("RewardNo").GetComponent<UILabel>();
        RewardPropIconGo = mTransform.Find("RewardPropIconGo").gameObject;
        RewardPropNumGo = mTransform.Find("RewardPropNumGo").gameObject;

        // UpdateItem pairs icons and counts by child order, reading entries 0 to 4 of both arrays.
        RewardPropIconArr = RewardPropIconGo.GetComponentsInChildren<UISprite>();
        RewardPropNumArr = RewardPropNumGo.GetComponentsInChildren<UILabel>();

        idArr = new int[5];
        numArr = new int[5];
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RewardNo = null;
        RewardPropIconGo = null;
        RewardPropNumGo = null;
        RewardPropIconArr = null;
        RewardPropNumArr = null;
        idArr = null;
        numArr = null;
    }

    public void UpdateItem(JSCCrossFiveRewardGroupCfg cfg)
    {
        RewardNo.text = cfg.Des;

        idArr[0] = cfg.itemID1;idArr[1] = cfg.itemID2;idArr[2] = cfg.itemID3; idArr[3] = cfg.itemID4;idArr[4] = cfg.itemID5;
        numArr[0] = cfg.itemNum1;numArr[1] = cfg.itemNum2;numArr[2] = cfg.itemNum3;numArr[3] = cfg.itemNum4;numArr[4] = cfg.itemNum5;

        UpdateItem();
    }
    public void UpdateItem(JSCCrossFiveRewardRankCfg cfg)
    {
        RewardNo.text = cfg.Des;

        idArr[0] = cfg.itemID1; idArr[1] = cfg.itemID2; idArr[2] = cfg.itemID3; idArr[3] = cfg.itemID4; idArr[4] = cfg.itemID5;
        numArr[0] = cfg.itemNum1; numArr[1] = cfg.itemNum2; numArr[2] = cfg.itemNum3; numArr[3] = cfg.itemNum4; numArr[4] = cfg.itemNum5;

        UpdateItem();
    }

    void UpdateItem()
    {
        for (int i = 0; i < idArr.Length; i++)
        {
            // An ID of 0 or less hides the icon and blanks the count, so a reward with three items
            // shows three cells.
            if (idArr[i] > 0)
            {
                RewardPropIconArr[i].gameObject.SetActive(true);
                RewardPropIconArr[i].spriteName = CfgMgr.Instance.GetItemCfg(idArr[i]).largeIcon;
                RewardPropNumArr[i].text = numArr[i].ToString();
            }
            else
            {
                RewardPropIconArr[i].gameObject.SetActive(false);
                RewardPropNumArr[i].text = "";
            }
        }
    }
}

public class CrossArena5V5SweepItem : ItemBase
{
    [HideInInspector]
    public UILabel time_txt;
    [HideInInspector]
    public UILabel Info_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
        Info_txt = mTransform.Find("Info_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        time_txt = null;
        Info_txt = null;
    }

    public void UpdateItem(Record unit,int index)
    {
        // Index is 0-based, so the first record is shown as 1.
        time_txt.text = JSUtil.FormatUIString(43172, index+1);
        string cn = "";
        // The prefix stays empty when the data holds no entry for the attacker's key.
        if (ALDAREX.GameDataMgr.crossArena5V5Data.cchDic.ContainsKey(unit.attackCch))
        {
            cn = ALDAREX.GameDataMgr.crossArena5V5Data.cchDic[unit.attackCch];
        }
        Info_txt.text = JSUtil.FormatUIString(43171, cn,unit.attackRoleName,unit.addScore);
    }
}
