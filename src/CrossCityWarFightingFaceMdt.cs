/*
 * Drives a cross-city war screen that lists the player's three teams against the defending
 * player's three teams of a city, lets the player drag hero icons or whole teams to swap their
 * positions, and sends a fight or occupy request for the current city. OnInit builds twelve hero
 * slots per side and the team wrappers once, OnOpen refreshes the lineups and registers per-frame
 * updates and the challenge-state event, and OnClose removes both. ZUpdate moves the dragged icon
 * or team with the mouse and swaps positions through data.ChangeLocation. Drag state is shared
 * with the crossCityWarData object: isIconDraging, curHeroItem and beforeHeroItemIndex live there,
 * and only the team-drag state is kept here.
 */
using System.Collections.Generic;
using UnityEngine;
using ZMG;

/// <summary>
/// 攻占城市
/// </summary>
public class CrossCityWarFightingFaceMdt : UI.MediatorBase<CrossCityWarFightingFaceView>, IZUpdate
{
    /// <summary>
    /// Shared cross-city war state. It holds the current city, both players' lineups, the drag
    /// flags and the currently dragged hero slot.
    /// </summary>
    private CrossCityWarData data;

    /// <summary>
    /// Captured in OnInit and used every frame to turn the mouse's screen position into world
    /// space.
    /// </summary>
    private Camera mCamera;

    /// <summary> 玩家所有武将格子 </summary>
    private CrossCityWarHeroItem[] ourHeroItems;

    /// <summary> 敌人所有武将格子 </summary>
    private CrossCityWarHeroItem[] enemyHeroItems;

    /// <summary> 玩家左侧部队 </summary>
    private List<AISHeroInfo> ourHerolist01 = new List<AISHeroInfo>();
    /// <summary> 玩家右侧部队 </summary>
    private List<AISHeroInfo> ourHerolist02 = new List<AISHeroInfo>();
    /// <summary> 玩家后面部队 </summary>
    private List<AISHeroInfo> ourHerolist03 = new List<AISHeroInfo>();
    /// <summary>
    /// Team being dragged, or null when no team drag is active; set and cleared by SetGroupTween.
    /// </summary>
    private FightingGroupItem curGroupItem;
    /// <summary>
    /// Index of the team the dragged one last swapped with, or -1. While the pointer stays inside
    /// the swapped-to team nothing happens; leaving it swaps back with this index.
    /// </summary>
    private int beforeGroupItemIndex;

    /// <summary>
    /// Last clamped world-space mouse position, reused by SetCurHeroItem and SetCurGroupItem to
    /// place the item right after a swap.
    /// </summary>
    private Vector3 mousePos = Vector3.zero;

    private FightingGroupItem[] grouoItems;

    /// <summary>
    /// Countdown in seconds to the next data.Timer call. It starts at 0, so the first frame with a
    /// positive robTime calls the timer at once.
    /// </summary>
    private float cityTime;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossCityWarFightingFace);
        }
    }

    /// <summary>
    /// Undoes the registrations made in OnOpen so a closed panel receives no frame updates or
    /// refresh events.
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ourHerolist01.Clear();
        ourHerolist02.Clear();
        ourHerolist03.Clear();
        CEvent.ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_UPDATE_FACE", UpdataChallenge);
    }

    /// <summary>
    /// Clears any leftover icon drag, reloads both players for the current city, then draws the
    /// screen before listening for challenge updates.
    /// </summary>
    public override void OnOpen()
    {
        data.isIconDraging = false;
        data.UpdateOurPlayer(data.curCityUnit.cityID);
        data.UpdateEnemyPlayer(data.curCityUnit.cityID);
        AllUpdate.AddUpdate(this);
        UpdateFace();
        CEvent.ZEventCenter.AddEventListener("EV_CROSSCITYWAR_UPDATE_FACE", UpdataChallenge);
        // Passing false checks hero data silently, so it only starts the hero data update when
        // some hero's info has not been requested yet.
        IsRequestInfoed(false);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.data = null;
        this.mCamera = null;
        for (int i = 0; i < ourHeroItems.Length; i++)
        {
            ourHeroItems[i].OnDestroy();
        }
        ourHeroItems = null;
        for (int i = 0; i < enemyHeroItems.Length; i++)
        {
            enemyHeroItems[i].OnDestroy();
        }
        enemyHeroItems = null;
        for (int i = 0; i < grouoItems.Length; i++)
        {
            grouoItems[i].OnDestroy();
        }
        grouoItems = null;
        ourHerolist01.Clear();
        ourHerolist02.Clear();
        ourHerolist03.Clear();
    }

    /// <summary>
    /// Runs once to build the slot objects. The twelve hero slots per side are three groups of
    /// four, and group g occupies indices 4*g to 4*g+3.
    /// </summary>
    public override void OnInit()
    {
        mCamera = UICamera.currentCamera;

        data = ALDAREX.GameDataMgr.crossCityWarData;
        ourHeroItems = new CrossCityWarHeroItem[12];
        enemyHeroItems = new CrossCityWarHeroItem[12];
        // The number of team wrappers comes from the child count of LeftGroup_grd, but the next
        // lines awaken indices 0 to 2, so that container needs at least three children.
        grouoItems = new FightingGroupItem[view.LeftGroup_grd.transform.childCount];
        for (int i = 0; i < grouoItems.Length; i++)
        {
            grouoItems[i] = new FightingGroupItem();
            grouoItems[i].index = i;
        }
        grouoItems[0].OnAwake(view.LeftGroupAll01_go);
        grouoItems[1].OnAwake(view.LeftGroupAll02_go);
        grouoItems[2].OnAwake(view.LeftGroupAll03_go);

        // Each group's loop writes at an offset of 0, 4 or 8. A group with more than four children
        // would overwrite the next group's slots or run past index 11.
        for (int i = 0; i < view.LeftGroup01_go.transform.childCount; i++)
        {
            ourHeroItems[i] = new CrossCityWarHeroItem();
            ourHeroItems[i].OnAwake(view.LeftGroup01_go.transform.GetChild(i).gameObject);
            ourHeroItems[i].SetIndex(i);
            ourHeroItems[i].SetType(true);

            // The team wrapper shares the same slot objects as ourHeroItems, so a swap made
            // through either array shows in both.
            grouoItems[0].heroItems[i] = ourHeroItems[i];
        }
        for (int i = 0; i < view.LeftGroup02_go.transform.childCount; i++)
        {
            ourHeroItems[i + 4] = new CrossCityWarHeroItem();
            ourHeroItems[i + 4].OnAwake(view.LeftGroup02_go.transform.GetChild(i).gameObject);
            ourHeroItems[i + 4].SetIndex(i + 4);
            ourHeroItems[i + 4].SetType(true);

            grouoItems[1].heroItems[i] = ourHeroItems[i + 4];
        }
        for (int i = 0; i < view.LeftGroup03_go.transform.childCount; i++)
        {
            ourHeroItems[i + 8] = new CrossCityWarHeroItem();
            ourHeroItems[i + 8].OnAwake(view.LeftGroup03_go.transform.GetChild(i).gameObject);
            ourHeroItems[i + 8].SetIndex(i + 8);
            ourHeroItems[i + 8].SetType(true);

            grouoItems[2].heroItems[i] = ourHeroItems[i + 8];
        }

        // Enemy slots are built the same way but get no index, because the drag code only looks at
        // our slots.
        for (int i = 0; i < view.RightGroup01_go.transform.childCount; i++)
        {
            enemyHeroItems[i] = new CrossCityWarHeroItem();
            enemyHeroItems[i].OnAwake(view.RightGroup01_go.transform.GetChild(i).gameObject);
            enemyHeroItems[i].SetType(false);
        }
        for (int i = 0; i < view.RightGroup02_go.transform.childCount; i++)
        {
            enemyHeroItems[i + 4] = new CrossCityWarHeroItem();
            enemyHeroItems[i + 4].OnAwake(view.RightGroup02_go.transform.GetChild(i).gameObject);
            enemyHeroItems[i + 4].SetType(false);
        }
        for (int i = 0; i < view.RightGroup03_go.transform.childCount; i++)
        {
            enemyHeroItems[i + 8] = new CrossCityWarHeroItem();
            enemyHeroItems[i + 8].OnAwake(view.RightGroup03_go.transform.GetChild(i).gameObject);
            enemyHeroItems[i + 8].SetType(false);
        }

        UIEventListener.Get(view.EmbattleBtn_sp.gameObject).onClick = OnEmbattleClick;
        UIEventListener.Get(view.FightingBtn_sp.gameObject).onClick = OnFightClick;

        // Pressing a team's power label starts dragging that team, and releasing it ends the drag.
        UIEventListener.Get(view.LeftGroup01Power_txt.gameObject).onPress = OnAllGroupTween01;
        UIEventListener.Get(view.LeftGroup02Power_txt.gameObject).onPress = OnAllGroupTween02;
        UIEventListener.Get(view.LeftGroup03Power_txt.gameObject).onPress = OnAllGroupTween03;
    }
    private void OnAllGroupTween01(GameObject go, bool state)
    {
        SetGroupTween(grouoItems[0], state);
    }
    private void OnAllGroupTween02(GameObject go, bool state)
    {
        SetGroupTween(grouoItems[1], state);
    }
    private void OnAllGroupTween03(GameObject go, bool state)
    {
        SetGroupTween(grouoItems[2], state);
    }
    /// <summary> 设置选中的队伍 </summary>
    private void SetGroupTween(FightingGroupItem targetItem, bool state)
    {
        // A press starts a drag only when no team is being dragged, so a second press cannot
        // replace the current team.
        if (state)
        {
            if (curGroupItem == null)
            {
                data.isTeamDraging = true;
                curGroupItem = targetItem;
            }
        }
        else
        {
            if (curGroupItem != null)
            {
                curGroupItem.ResetPosition();
                curGroupItem = null;
                data.isTeamDraging = false;
            }
        }
        // Reset on both press and release so a new drag never swaps back to a team from an earlier
        // drag.
        beforeGroupItemIndex = -1;
    }
    private void OnEmbattleClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossCityWarEmbattleFace();
    }
    private void OnFightClick(GameObject go)
    {
        // Same condition that UpdataChallenge uses to darken the button. With a shield up, an
        // occupied city cannot be attacked.
        if (data.shieldState == 1 && data.curCityUnit.roleID > 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Warning, 0, JSUtil.FormatUIString(500227));
            return;
        }
        // Every hero must have a position before either request is sent.
        bool yes = data.ourPlayerData.IsAllLocationHero();
        if (yes == false)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Warning, 0, JSUtil.FormatUIString(40992));
            return;
        }
        // An occupied city (roleID > 0) is fought and costs an attempt. An empty city is occupied
        // directly, with no attempt or hero-info check.
        if (data.curCityUnit.roleID > 0)
        {
            // Regular and extra attempts are pooled. For example, 0 remaining plus 1 extra still
            // allows a fight.
            int attemptsLeft = data.surplusNum + data.extraRobTimes;
            if (attemptsLeft == 0)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Warning, 0, JSUtil.FormatUIString(40945));
                return;
            }

            // Passing true shows a warning and starts fetching hero data. The fight waits until
            // every hero's info has been requested.
            bool isRequestInfoed = IsRequestInfoed(true);
            if (!isRequestInfoed)
            {
                return;
            }

            // The jump and open city IDs are only recorded when this gold check passes, just
            // before the request is sent.
            bool yesNotice = ALDAREX.GameDataMgr.playerData.IsGoldFulfil(40);
            if (yesNotice)
            {
                data.jumpCityID = data.curCityUnit.cityID;
                data.openCityID = data.curCityUnit.cityID;
                MsgCrossCityWar.Instance.ReqCrossCityWarFight(data.curCityUnit.cityID);
            }
        }
        else
        {
            bool yesNotice = ALDAREX.GameDataMgr.playerData.IsGoldFulfil(40);
            if (yesNotice)
            {
                data.jumpCityID = data.curCityUnit.cityID;
                data.openCityID = data.curCityUnit.cityID;
                MsgCrossCityWar.Instance.ReqCrossCityWarOccupy(data.curCityUnit.cityID);
            }
        }
    }
    /// <summary> 是否更新了玩家武将数据 </summary>
    private bool IsRequestInfoed(bool istps)
    {
        // Stops at the first hero whose info was not requested. data.isUpdateHeroData ensures the
        // update is started only once, however many times this is called.
        List<HeroUnit> heroUnits = data.ourPlayerData.GetHeroUnits();
        for (int i = 0; i < heroUnits.Count; ++i)
        {
            if (!heroUnits[i].IsRequestInfoed)
            {
                if (istps)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Warning, 0, JSUtil.FormatUIString(40943));
                }
                if (!data.isUpdateHeroData)
                {
                    data.isUpdateHeroData = true;
                    data.AddUpdateHeroData();
                }
                return false;
            }
        }
        return true;
    }

    /// <summary> 刷新整个界面 </summary>
    private void UpdateFace()
    {
        // Order matters only for the button: UpdateEnemyGroud sets its text and UpdataChallenge
        // sets its color.
        UpdateOurGroup();
        UpdateEnemyGroud();
        UpdataChallenge(null);
    }
    /// <summary> 刷新我方阵容 </summary>
    private void UpdateOurGroup()
    {
        int power01 = 0;
        int power02 = 0;
        int power03 = 0;
        // All twelve slots are reset before filling, because the team lists may have changed since
        // the last drag or refresh.
        for (int i = 0; i < ourHeroItems.Length; i++)
            ourHeroItems[i].HideIcon(false);

        ourHerolist01 = data.ourPlayerData.GetAISHeroInfosByTeam(0);
        for (int i = 0; i < ourHerolist01.Count; i++)
        {
            // Locations run 1 to 4 inside a team. Team 0 maps to slots 0 to 3, team 1 uses
            // location+3 (slots 4 to 7) and team 2 uses location+7 (slots 8 to 11). For example,
            // team 1 at location 2 maps to slot 5.
            ourHeroItems[(int)ourHerolist01[i].fighting.location - 1].UpdateItem(ourHerolist01[i], false);
            // A team's power label shows the sum of fighting.power over its heroes, and shows 0
            // when the team is empty.
            power01 += ourHerolist01[i].fighting.power;
        }

        ourHerolist02 = data.ourPlayerData.GetAISHeroInfosByTeam(1);
        for (int i = 0; i < ourHerolist02.Count; i++)
        {
            ourHeroItems[(int)ourHerolist02[i].fighting.location + 3].UpdateItem(ourHerolist02[i], false);
            power02 += ourHerolist02[i].fighting.power;
        }

        ourHerolist03 = data.ourPlayerData.GetAISHeroInfosByTeam(2);
        for (int i = 0; i < ourHerolist03.Count; i++)
        {
            ourHeroItems[(int)ourHerolist03[i].fighting.location + 7].UpdateItem(ourHerolist03[i], false);
            power03 += ourHerolist03[i].fighting.power;
        }

        view.PlayerServerAndLv_txt.text = EString.EFormat("S{0} Lv{1}", data.ourPlayerData.serviceId, data.ourPlayerData.lv);
        view.PlayerName_txt.text = data.ourPlayerData.name;
        view.LeftGroup01Power_txt.text = power01.ToString();
        view.LeftGroup02Power_txt.text = power02.ToString();
        view.LeftGroup03Power_txt.text = power03.ToString();
    }
    /// <summary> 刷新敌方阵容 </summary>
    private void UpdateEnemyGroud()
    {
        // When the city is fogged, only the enemy's first team is shown in full.
        bool isFog = data.curCityUnit.fog == 1;

        int power01 = 0;
        int power02 = 0;
        int power03 = 0;

        for (int i = 0; i < enemyHeroItems.Length; i++)
        {
            // Under fog, slots 4 to 11 (teams 1 and 2) are hidden and the rest are shown.
            var isHidden = isFog && i >= 4;
            enemyHeroItems[i].HideIcon(isHidden);
        }

        List<AISHeroInfo> enemyHerolist01 = data.enemyPlayerData.GetAISHeroInfosByTeam(0);
        for (int i = 0; i < enemyHerolist01.Count; i++)
        {
            enemyHeroItems[(int)enemyHerolist01[i].fighting.location - 1].UpdateItem(enemyHerolist01[i], false);
            power01 += enemyHerolist01[i].fighting.power;
        }

        List<AISHeroInfo> enemyHerolist02 = data.enemyPlayerData.GetAISHeroInfosByTeam(1);
        for (int i = 0; i < enemyHerolist02.Count; i++)
        {
            // Teams 1 and 2 receive the fog flag. Their powers are still summed, but they are
            // replaced by "???" below.
            enemyHeroItems[(int)enemyHerolist02[i].fighting.location + 3].UpdateItem(enemyHerolist02[i], isFog);
            power02 += enemyHerolist02[i].fighting.power;
        }

        List<AISHeroInfo> enemyHerolist03 = data.enemyPlayerData.GetAISHeroInfosByTeam(2);
        for (int i = 0; i < enemyHerolist03.Count; i++)
        {
            enemyHeroItems[(int)enemyHerolist03[i].fighting.location + 7].UpdateItem(enemyHerolist03[i], isFog);
            power03 += enemyHerolist03[i].fighting.power;
        }

        // A positive roleId means another player holds the city, so the enemy lineup and the fight
        // label are shown. Otherwise the right side is hidden and the occupy text is used.
        if (data.enemyPlayerData.roleId > 0)
        { // 城市已被占领
            view.RightGroup_go.SetActive(true);
            view.FightingBtn_txt.text = JSUtil.FormatUIString(418);
            view.OpponentServerAndLv_txt.text = EString.EFormat("S{0} Lv{1}", data.enemyPlayerData.serviceId, isFog ? "???" : data.enemyPlayerData.lv.ToString());
        }
        else
        { // 城市未被驻守
            view.RightGroup_go.SetActive(false);
            view.FightingBtn_txt.text = JSUtil.FormatUIString(40953);
            view.OpponentServerAndLv_txt.text = JSUtil.FormatUIString(40952);
        }

        view.OpponentName_txt.text = data.enemyPlayerData.name;
        view.RightGroup01Power_txt.text = power01.ToString();
        if (isFog == true)
        {
            view.RightGroup02Power_txt.text = "???";
            view.RightGroup03Power_txt.text = "???";
        }
        else
        {
            view.RightGroup02Power_txt.text = power02.ToString();
            view.RightGroup03Power_txt.text = power03.ToString();
        }
    }

    /// <summary>
    /// Also runs as the EV_CROSSCITYWAR_UPDATE_FACE handler, so the button darkens whenever the
    /// shield state changes while the panel is open.
    /// </summary>
    private void UpdataChallenge(CEvent.ZEvent e)
    {
        bool yes = data.shieldState == 1 && data.curCityUnit.roleID > 0;
        view.FightingBtn_sp.color = yes ? Color.black : Color.white;
    }
    /// <summary> 设置一个选中的武将 </summary>
    private void SetCurHeroItem(CrossCityWarHeroItem targetItem)
    {
        // Swaps the position data of the dragged hero and the target first, then returns the old
        // slot's icon to its place. The target slot becomes the dragged one.
        data.ChangeLocation(data.curHeroItem.heroPosInfo, targetItem.heroPosInfo);
        data.curHeroItem.ResetPosition();
        data.curHeroItem = targetItem;
        // The layout is redrawn from the swapped data, so the dragged hero now appears in the
        // target slot.
        UpdateOurGroup();
        // The icon is moved under the pointer again after the redraw, and depth 100 draws it above
        // the other slots.
        data.curHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y);
        data.curHeroItem.SetDepth(100);
    }
    /// <summary> 设置一个选中的队伍 </summary>
    private void SetCurGroupItem(FightingGroupItem targetItem)
    {
        // Slots are swapped pairwise by index, so the two teams exchange all their positions.
        for (int i = 0; i < targetItem.heroItems.Length; i++)
        {
            data.ChangeLocation(curGroupItem.heroItems[i].heroPosInfo, targetItem.heroItems[i].heroPosInfo);
        }
        curGroupItem.ResetPosition();
        curGroupItem = targetItem;
        UpdateOurGroup();
        // Team drags only follow the mouse horizontally; the vertical position stays that of the
        // team's own transform.
        curGroupItem.itemTr.position = new Vector3(mousePos.x, curGroupItem.mTransform.position.y);
        curGroupItem.SetDepth(100);
    }
    /// <summary> 不允许出界 </summary>
    private Vector3 ResetPos(Vector3 pos)
    {
        // Clamps the point to the rectangle spanned by the bottom-left and top-right limit
        // objects, so a dragged item cannot leave the area.
        if (pos.x < view.DrapLimitDownLeft_go.transform.position.x)
        {
            pos.x = view.DrapLimitDownLeft_go.transform.position.x;
        }
        if (pos.y < view.DrapLimitDownLeft_go.transform.position.y)
        {
            pos.y = view.DrapLimitDownLeft_go.transform.position.y;
        }
        if (pos.x > view.DrapLimitTopRight_go.transform.position.x)
        {
            pos.x = view.DrapLimitTopRight_go.transform.position.x;
        }
        if (pos.y > view.DrapLimitTopRight_go.transform.position.y)
        {
            pos.y = view.DrapLimitTopRight_go.transform.position.y;
        }
        return pos;
    }

    public void ZUpdate()
    {
        // Icon drags are checked first, so an active icon drag takes priority over a team drag in
        // the same frame.
        if (data.isIconDraging)
        {
            // The mouse position is converted to world space and then clamped before it moves the
            // icon and is used for hit tests.
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            data.curHeroItem.HeroIconTr.position = new Vector3(mousePos.x, mousePos.y);

            // After a swap, leaving the slot the hero was moved into swaps it back with the slot
            // it came from. Then this frame ends.
            if (data.beforeHeroItemIndex >= 0 && !data.curHeroItem.WithinTheItem(mousePos))
            {
                SetCurHeroItem(ourHeroItems[data.beforeHeroItemIndex]);
                data.beforeHeroItemIndex = -1;
                return;
            }

            for (int i = 0; i < ourHeroItems.Length; i++)
            {
                if (ourHeroItems[i].heroInfo == null) continue;
                // Slots without a hero are skipped, and so is the dragged hero itself (compared by
                // heroId), so a swap happens only when the pointer enters another occupied slot.
                if (ourHeroItems[i].heroInfo.heroId != data.curHeroItem.heroInfo.heroId)
                {
                    if (ourHeroItems[i].WithinTheItem(mousePos))
                    {
                        // The dragged slot's index is recorded before the swap so the move can be
                        // undone if the pointer leaves.
                        data.beforeHeroItemIndex = data.curHeroItem.index;
                        SetCurHeroItem(ourHeroItems[i]);
                        break;
                    }
                }
            }
        }
        else if (data.isTeamDraging)
        {
            mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePos = ResetPos(mousePos);
            curGroupItem.itemTr.position = new Vector3(mousePos.x, curGroupItem.mTransform.position.y);
            // Same swap-back rule as for icons, using this class's own beforeGroupItemIndex
            // instead of the shared one.
            if (beforeGroupItemIndex>=0 &&!curGroupItem.WithinTheItem(mousePos))
            {
                SetCurGroupItem(grouoItems[beforeGroupItemIndex]);
                beforeGroupItemIndex = -1;
                return;
            }
            for (int i = 0; i < grouoItems.Length; i++)
            {
                // Teams are compared by index, so the dragged team never swaps with itself.
                if (grouoItems[i].index != curGroupItem.index)
                {
                    if (grouoItems[i].WithinTheItem(mousePos))
                    {
                        beforeGroupItemIndex = curGroupItem.index;
                        SetCurGroupItem(grouoItems[i]);
                        break;
                    }
                }
            }
        }
        // Runs every frame, drag or not, so the city's hold time keeps updating while the panel is
        // open.
        if (data.curCityUnit.robTime > 0)//刷新城市个人占领时间
        {
            // Counts down the frame time and resets to 1 when it drops below zero, so data.Timer
            // runs about once a second.
            cityTime -= Time.deltaTime;
            if (cityTime < 0)
            {
                cityTime = 1;
                data.Timer();
            }
        }
    }
}
