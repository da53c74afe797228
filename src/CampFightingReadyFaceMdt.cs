/*
 * Shows a pre-battle comparison between the local player and one opponent, one row per hero slot,
 * and lets the player reorder their own heroes by dragging before starting the fight. SetDate must
 * be called before opening, because it fixes the own and enemy player units that UpdatePanel
 * reads. Own heroes come from the saved lineup. Enemy heroes come either from the robot
 * configuration or from an asynchronous other-player request answered through an event, and for
 * the lineup-built lists the power not carried by heroes is shared equally among the fielded
 * heroes. Dragging is tracked every frame through ZUpdate, and a successful drop swaps two entries
 * of ownHeroList and animates both icons. The start button saves a changed lineup first and enters
 * the stage only once the hero-online event arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CampFightingReadyFaceMdt: UI.MediatorBase<CampFightingReadyUIPanel>,IZUpdate
{
    /// <summary>
    /// One comparison row: own hero on one side, enemy hero on the other, two fill bars showing
    /// each side's share of their combined power, and a divider line at the boundary between the
    /// bars.
    /// </summary>
    private class CFRUI_powerContrastItem: UI.ItemBase
    {
        /// <summary>
        /// Rest position of the own hero block inside its row; the drag code tweens the block back
        /// to this point, or to this point plus the row's position while the block is parented
        /// under the grid.
        /// </summary>
        public static Vector3 InitPos_heroIcon = new Vector3(-664f,12f,0f);
        /// <summary>
        /// Own hero block, also used as the drag handle; it is found by the same path as objOwn, so
        /// both refer to the same object.
        /// </summary>
        public GameObject ObjMoveBtn;
        UISprite spriteLine;
        GameObject objOwn;
        InstanceIconItem iconOwn;
        UILabel labelNameOwn;
        UILabel labelPowerOwn;
        UISprite spritePowerOwn;
        UILabel labelSkillDesOwn;
        GameObject objEnemy;
        InstanceIconItem iconEnemy;
        UILabel labelNameEnemy;
        UILabel labelPowerEnemy;
        UISprite spritePowerEnemy;
        UILabel labelSkillDesEnemy;
        /// <summary>
        /// Both halves of the row are found by child path and share the same inner layout: head
        /// icon, name, power label and leader-skill text.
        /// </summary>
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            spriteLine = mTransform.Find("Sprite_line").GetComponent<UISprite>();
            objOwn = mTransform.Find("Obj_own_info").gameObject;
            iconOwn = new InstanceIconItem(objOwn.transform.Find("Inicon_head"),IconType.Icon_hero);
            labelNameOwn = objOwn.transform.Find("Label_name").GetComponent<UILabel>();
            labelPowerOwn = objOwn.transform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
            labelSkillDesOwn = objOwn.transform.Find("Label_skillDes").GetComponent<UILabel>();
            spritePowerOwn = mTransform.Find("Sprite_own_power").GetComponent<UISprite>();
            ObjMoveBtn = mTransform.Find("Obj_own_info").gameObject;

            objEnemy = mTransform.Find("Obj_enemy_info").gameObject;
            iconEnemy = new InstanceIconItem(objEnemy.transform.Find("Inicon_head"),IconType.Icon_hero);
            labelNameEnemy = objEnemy.transform.Find("Label_name").GetComponent<UILabel>();
            labelPowerEnemy = objEnemy.transform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
            labelSkillDesEnemy = objEnemy.transform.Find("Label_skillDes").GetComponent<UILabel>();
            spritePowerEnemy = mTransform.Find("Sprite_enemy_power").GetComponent<UISprite>();
        }
        public void UpdateItem(CFHeroUnit own,CFHeroUnit enemy,bool isOwnLeader,bool isEnemyLeader)
        {
            // A previous drag may have left the block parented under the grid, so it is put back
            // into this row at its rest position before the row is filled.
            ObjMoveBtn.transform.parent = mTransform;
            ObjMoveBtn.transform.localPosition = InitPos_heroIcon;
            objOwn.SetActive(own != null);
            objEnemy.SetActive(enemy != null);
            spritePowerOwn.gameObject.SetActive(own != null);
            spritePowerEnemy.gameObject.SetActive(enemy != null);
            // A missing side counts as zero power, so a lone hero's bar fills completely and the
            // divider is hidden.
            if (own != null && enemy != null)
            {
                InitOwnInfoUI(own, isOwnLeader);
                InitEnemyInfoUI(enemy, isEnemyLeader);
                SetPowContrastUI(own.power, enemy.power);
            }
            else if (own != null)
            {
                InitOwnInfoUI(own, isOwnLeader);
                SetPowContrastUI(own.power, 0);
            }
            else if (enemy != null)
            {
                InitEnemyInfoUI(enemy, isEnemyLeader);
                SetPowContrastUI(0, enemy.power);
            }
            else
            {
                 SetPowContrastUI(0, 0);
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            ObjMoveBtn = null;
            spriteLine = null;
            objOwn = null;
            if (iconOwn != null)
            {
                iconOwn.OnDestroy();
                iconOwn = null;
            }
            labelNameOwn = null;
            labelPowerOwn = null;
            labelSkillDesOwn = null;
            spritePowerOwn = null;
            objEnemy = null;
            if (iconEnemy != null)
            {
                iconEnemy.OnDestroy();
                iconEnemy = null;
            }
            labelNameEnemy = null;
            labelPowerEnemy = null;
            labelSkillDesEnemy = null;
            spritePowerEnemy = null;
        }
        //设置力量对比界面
        void SetPowContrastUI(uint ownPower,uint enemyPower)
        {
            // With no power on either side the share would divide by zero, so only the divider is
            // hidden and the fill amounts are left as they were.
            if (ownPower == 0 && enemyPower == 0)
            {
                spriteLine.gameObject.SetActive(false);
                return;
            }
            // The 1f factor forces float division; for example own 300 and enemy 100 give shares
            // 0.75 and 0.25.
            float ownPer = 1f * ownPower / (ownPower + enemyPower);
            float enemyPer = 1f * enemyPower / (ownPower + enemyPower);
            spritePowerOwn.fillAmount = ownPer;
            spritePowerEnemy.fillAmount = enemyPer;
            // When one side holds all the power there is no boundary to mark.
            if (ownPer >= 1f || enemyPer >= 1f)
            {
                spriteLine.gameObject.SetActive(false);
            }
            else
            {
                spriteLine.gameObject.SetActive(true);
                // The line sits at the own bar's x plus twice the enemy bar's x times the own
                // share; with bars at -296 and 296 and a share of 0.75 this gives -296 + 592 *
                // 0.75 = 148, then clamped to ±596.
                float xValue = spritePowerOwn.transform.localPosition.x + spritePowerEnemy.transform.localPosition.x*2f * ownPer;  //原点位置加上总长*占比--可正可偏小原来总长为296*2
                spriteLine.transform.localPosition = new Vector3(Mathf.Clamp(xValue, -596, 596), 0, 0);
            }
        }
        //设置自己方的上阵英雄信息
        void InitOwnInfoUI(CFHeroUnit own,bool isLeader)
        {
            iconOwn.SetIconType(()=>{
                iconOwn.HeroIcon.Init(own.icon, HeroData.GetIconQuatily(own.quatily), HeroData.GetIconBasemap(own.quatily));
                iconOwn.HeroIcon.SetGrade(own.intelligenceTip);
                iconOwn.HeroIcon.SetActiveStars((int)own.star, (int)own.heroAwakenLv);
                iconOwn.HeroIcon.SetActiveLevel(EString.EFormat("{0}", own.level));
                iconOwn.HeroIcon.SetJinhuaLv(own.quatily);
            });
            labelPowerOwn.text = own.power.ToString();
            // Name and leader-skill text are shown only when this is the leader row, while the
            // power label is filled in every row.
            labelSkillDesOwn.gameObject.SetActive(isLeader);
            labelSkillDesOwn.text = own.leaderSkillDes;
            labelNameOwn.gameObject.SetActive(isLeader);
            labelNameOwn.text = own.name;
        } 
        //设置敌方方的上阵英雄信息
        void InitEnemyInfoUI(CFHeroUnit enemy,bool isLeader)
        {
            iconEnemy.SetIconType(()=>{
                iconEnemy.HeroIcon.Init(enemy.icon, HeroData.GetIconQuatily(enemy.quatily), HeroData.GetIconBasemap(enemy.quatily));
                iconEnemy.HeroIcon.SetGrade(enemy.intelligenceTip);
                iconEnemy.HeroIcon.SetActiveStars((int)enemy.star, (int)enemy.heroAwakenLv);
                iconEnemy.HeroIcon.SetActiveLevel(EString.EFormat("{0}", enemy.level));
                iconEnemy.HeroIcon.SetJinhuaLv(enemy.quatily);
            });
            labelPowerEnemy.text = enemy.power.ToString();
            labelSkillDesEnemy.gameObject.SetActive(isLeader);
            labelSkillDesEnemy.text = enemy.leaderSkillDes;
            labelNameEnemy.gameObject.SetActive(isLeader);
            labelNameEnemy.text = enemy.name;
        }
    }
    //------全局变量
    List<CFRUI_powerContrastItem> itemList = new List<CFRUI_powerContrastItem>();
    /// <summary>
    /// Local player's camp-fight unit, looked up in SetDate; its total power feeds the per-hero
    /// power split in LoadOwnTeamInfo.
    /// </summary>
    private CFPlayerUnit ownUnit;
    /// <summary>
    /// Own hero per lineup slot, with null for empty slots; it is built once from the saved lineup,
    /// reordered by drags, and compared against playerData.Fighting to detect changes.
    /// </summary>
    List<CFHeroUnit> ownHeroList = new List<CFHeroUnit>();
    private CFPlayerUnit enemyUnit;
    /// <summary>
    /// Enemy hero per slot; it stays empty until the robot config or the other-player reply fills
    /// it, and UpdatePanel uses that emptiness to decide whether to load.
    /// </summary>
    List<CFHeroUnit> enemyHeroList = new List<CFHeroUnit>();

    /// <summary>
    /// Tween components added by the latest drop, kept so ClearTweenList can destroy them after the
    /// animation ends or when the panel closes.
    /// </summary>
    List<UITweener> tweenStartList = new List<UITweener>();
    List<UITweener> tweenEndList = new List<UITweener>();
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CampFightingReady); }
    }
    #region 接口
    public void SetDate(CFPlayerUnit enemy)
    {
        // The own unit is read from campFightData at this moment, so the panel shows the values
        // held when SetDate runs.
        ownUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(ALDAREX.GameDataMgr.playerData.ID, false);
        enemyUnit = enemy;
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_buzhen_go).onClick = OnClickSetTeamBtn;
        UIEventListener.Get(view.Button_star_go).onClick = OnClickStarBtn;
        //创建英雄信息条
        for(int i=0;i<view.Grid_team_list.Count;i++)
        {
            // One row per child of Grid_team_list, in grid order; row i later pairs ownHeroList[i]
            // with enemyHeroList[i].
            CFRUI_powerContrastItem item = new CFRUI_powerContrastItem();
            item.OnAwake(view.Grid_team_list[i]);
            itemList.Add(item);
            // Pressing or releasing any row's own hero block starts or ends a drag.
            UIEventListener.Get(item.ObjMoveBtn).onPress = OnPressMoveBtn;
        }
    }
    public override void OnOpen()
    {
        // Registers for per-frame ZUpdate calls, which move the dragged block; OnClose removes the
        // registration.
        AllUpdate.AddUpdate(this);
        UpdatePanel();
    }
    //侦听拖动位移函数
    public void ZUpdate()
    {
        if(isPressMove)
        {
            // While pressed, the dragged block follows the pointer, converted from screen to world
            // space through the UI camera.
            objMoveStart.transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
            EDebug.Log(EString.EFormat("pos1{0} pos2{1}",Input.mousePosition,objMoveStart.transform.localPosition));
        }
    }
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Both listeners are removed here too, covering a close before the enemy reply or the
        // lineup save arrives.
        CEvent.ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResEnemyTeamInfo);
        CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ONLINE", ResSetTeam);
        // Clearing both lists makes the next open rebuild them from current data.
        ownHeroList.Clear();
        enemyHeroList.Clear();
        objMoveStart = null;
        isPressMove = false;
        ClearTweenList();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(itemList);
        tweenStartList.Clear();
        tweenEndList.Clear();
    }
    //更新页面
    public void UpdatePanel()
    {
        view.Label_own_level_txt.text = JSUtil.FormatUIString(7, ownUnit.level);
        view.Label_own_name_txt.text = ownUnit.name;
        view.Label_own_office_txt.text = FightForData.GetOfficeName(ownUnit.country, ownUnit.office);
        view.Label_own_winNum_txt.text= ownUnit.winCount.ToString();
        view.Label_own_power_txt.text = ownUnit.power.ToString();
        view.Label_enemy_level_txt.text = JSUtil.FormatUIString(7, enemyUnit.level);
        view.Label_enemy_name_txt.text = enemyUnit.name;
        view.Label_enemy_office_txt.text = FightForData.GetOfficeName(enemyUnit.country, enemyUnit.office);
        view.Label_enemy_winNum_txt.text = enemyUnit.winCount.ToString();
        view.Label_enemy_power_txt.text = enemyUnit.power.ToString();
        // Lists load only when empty, so the reordered ownHeroList survives the UpdatePanel call
        // in MovefinishedSuccess.
        if(ownHeroList.Count<=0)
        {
            LoadOwnTeamInfo();
        }
        if(enemyHeroList.Count<=0)
        {
            // A real opponent needs a server round trip: the listener is added before the request,
            // and ResEnemyTeamInfo fills the rows when the reply comes. A robot opponent loads
            // directly from config.
            if(enemyUnit.isRobot==false)
            {
                CEvent.ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", ResEnemyTeamInfo);
                MsgHero.Instance.ReqCheckPlayerInfo(enemyUnit.id);
            }
            else
            {
                LoadCfgEnemyTeamInfo();
            }
        }
        // Rows are drawn only once enemy data exists, so for a real opponent on first open the
        // drawing waits for the reply.
        if (enemyHeroList.Count > 0)
        {
            RefreshHeroTeamContrast();
        }
    }
    //刷新英雄对比
    void RefreshHeroTeamContrast()
    {
        // Row 0 is passed as the leader row on both sides.
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].UpdateItem(ownHeroList[i], enemyHeroList[i], i == 0, i == 0);
        }
    }
    //加载自己的队伍列主
    void LoadOwnTeamInfo()
    {
        //把总战力中英雄以外的部分平分给上阵英雄
        uint heroCount = 0;
        // For example, a total of 1000 with heroes of 300 and 400 leaves 300; each of the two
        // heroes gets 150 and is shown as 450 and 550.
        uint restPower = ownUnit.power;
        // The first pass over the four lineup slots counts fielded heroes and subtracts their
        // power from the player's total.
        for (int i = 0; i < 4; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                heroCount++;
                HeroUnit mHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
                restPower -= mHeroUnit.power;
            }
        }
        // Integer division drops the remainder; for example 301 over two heroes adds 150 to each.
        uint addPower = restPower / heroCount;
        for (int i = 0; i < 4; i++)
        {          
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)//如果位置上有英雄
            {
                HeroUnit mHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
                //英雄ID，英雄图片的Icon，英雄的名称，英雄战力的数值，英雄当前等级，英雄最高等级，英雄的品级，英雄的天赋等级
                //旗下图标的星级显示（第几星），突破数----上阵卡牌
                //英雄的品评标识，第几星的显示（阵型上阵卡牌的鹅卵石），英雄觉醒等级
                ownHeroList.Add(new CFHeroUnit(mHeroUnit.id, mHeroUnit.Icon, mHeroUnit.name, mHeroUnit.power + addPower, mHeroUnit.lv, mHeroUnit.lv, mHeroUnit.quatily,
                mHeroUnit.IntelligenceTip, mHeroUnit.starLevel, mHeroUnit.GetDuizhangSkill().cfg.SkillDes, mHeroUnit.heroAwakeLv));               
            }
            else
            {
                // Empty slots keep a null so that list index i stays aligned with lineup slot i,
                // which the drag swap and the save request rely on.
                ownHeroList.Add(null);
            }
        }
    }
    //加载配置表内容的敌对阵容
    void LoadCfgEnemyTeamInfo()
    {
        // The robot list replaces enemyHeroList outright.
        enemyHeroList = enemyUnit.GetRobotHeroList();
        RefreshHeroTeamContrast();
    }
    //获取到玩家的敌对英雄阵容后
    void ResEnemyTeamInfo(CEvent.ZEvent ev)
    {
        // The listener is one-shot and is removed on the first reply.
        CEvent.ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResEnemyTeamInfo);
        // The reply is read from playerData.currentOtherPlayer rather than from the event; when it
        // is null, no rows are drawn.
        OtherPlayer mOtherPlayer = ALDAREX.GameDataMgr.playerData.currentOtherPlayer;
        if(mOtherPlayer!=null)
        {
            //把总战力中英雄以外的部分平分给上阵英雄
            uint heroCount = 0;
            uint restPower = enemyUnit.power;
            for (int i = 0; i < 4; i++)
            {
                if (mOtherPlayer.fightingArr[i].heroID > 0)
                {
                    HeroUnit mHeroUnit = mOtherPlayer.GetHeroUnit((uint)mOtherPlayer.fightingArr[i].heroID);
                    heroCount++;
                    restPower -= mHeroUnit.power;
                }
            }
            uint addPower = restPower / heroCount;
            for (int i = 0; i < 4; i++)
            {
                if (mOtherPlayer.fightingArr[i].heroID > 0)//如果位置上有英雄
                {
                    HeroUnit mHeroUnit = mOtherPlayer.GetHeroUnit((uint)mOtherPlayer.fightingArr[i].heroID);
                    //英雄ID，英雄图片的Icon，英雄的名称，英雄战力的数值，英雄当前等级，英雄最高等级，英雄的品级，英雄的天赋等级
                    //旗下图标的星级显示（第几星），突破数----上阵卡牌
                    //英雄的品评标识，第几星的显示（阵型上阵卡牌的鹅卵石），英雄觉醒等级
                    enemyHeroList.Add(new CFHeroUnit(mHeroUnit.id, mHeroUnit.Icon, mHeroUnit.name, mHeroUnit.power + addPower, mHeroUnit.lv, mHeroUnit.lv, mHeroUnit.quatily,
                    mHeroUnit.IntelligenceTip, mHeroUnit.starLevel, mHeroUnit.GetDuizhangSkill().cfg.SkillDes, mHeroUnit.heroAwakeLv));
                }
                else
                {
                    enemyHeroList.Add(null);
                }
            }  
            RefreshHeroTeamContrast();
        }
    }
    //布阵结果返回
    void ResSetTeam(CEvent.ZEvent ev)
    {
        // One-shot listener: entry happens once, after the lineup save is acknowledged.
        CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ONLINE", ResSetTeam);
        EnterCheck();
    }
    //布阵按钮点击事件
    void OnClickSetTeamBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }
    //开始战斗
    void OnClickStarBtn(GameObject go)
    {
        // IsSetTeam is true when the drag order differs from the saved lineup; in that case the
        // new order is saved first and entry waits for EV_HERO_ONLINE.
        if (IsSetTeam)
        {          
            CEvent.ZEventCenter.AddEventListener("EV_HERO_ONLINE", ResSetTeam);
            List<PlayerData.FightingPos> sendStrLis = new List<PlayerData.FightingPos>();
            //把布好阵的英雄加入数组中
            for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
            {
                PlayerData.FightingPos FightPos = new PlayerData.FightingPos();
                // Slots covered by ownHeroList send the reordered hero with location i+1 and leave
                // out null slots; slots beyond the list copy the saved lineup entry when it holds
                // a hero.
                if (i < ownHeroList.Count)
                {
                    if (ownHeroList[i] != null)
                    {
                        FightPos.location = (uint)i+1;
                        FightPos.heroID = (int)ownHeroList[i].id;
                        sendStrLis.Add(FightPos);
                    }
                }
                else if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID>0)
                {
                    FightPos.location = ALDAREX.GameDataMgr.playerData.Fighting[i].location;
                    FightPos.heroID = ALDAREX.GameDataMgr.playerData.Fighting[i].heroID;
                    sendStrLis.Add(FightPos);
                }
            }
            MsgHero.Instance.ReqHeroSaveLineup(sendStrLis.ToArray());
        }
        else
        {
            EnterCheck();
        }       
    }
    //按下拖动按钮事件
    bool isPressMove = false;
    /// <summary>
    /// Block currently being dragged, or null between drags; isPressMove controls whether ZUpdate
    /// moves it.
    /// </summary>
    GameObject objMoveStart = null;
    float MoveTime = 1f;
    void OnPressMoveBtn(GameObject go,bool isPress)
    {
        isPressMove = isPress;
        MoveTime = 1f;
        if (isPress)
        {
            objMoveStart = go;
            // Raising the depth by 100 and reparenting to the grid lets the block draw over other
            // rows and move across them; ReveryWidgetDeth subtracts the same 100 after the
            // animation.
            SetWidgetDethMaxHeight(go);
            go.transform.parent = itemList[0].mTransform.parent;            
        }
        else
        {
            bool isMove = false;
            //如果对比栏目不包含，还原动回原来位置
            for (int i = 0; i < itemList.Count;i++ )
            {
                // A drop counts when the block lands within 70 units vertically of another row and
                // with x between -880 and -200 in the grid's local space; the first matching row
                // wins.
                if (go != itemList[i].ObjMoveBtn && go.transform.localPosition.y <= (itemList[i].mTransform.localPosition.y+70f) && go.transform.localPosition.y >= (itemList[i].mTransform.localPosition.y-70f)
                    && go.transform.localPosition.x <= -200f && go.transform.localPosition.x >= -880f)
                {
                    isMove = true;
                    // The target block is also lifted to the grid so that both blocks tween in the
                    // same coordinate space.
                    itemList[i].ObjMoveBtn.transform.parent = itemList[0].mTransform.parent;
                    MoveSuccess(go, itemList[i].ObjMoveBtn);
                    break;
                }
            }
            if (isMove == false)
            {
                MoveFail(go);
            }
        }
    }
    //移动成功
    void MoveSuccess(GameObject sGo,GameObject eGo)
    {
        SetMoveBtnEnable(false);
        // Row indices of the dragged and target blocks; the swap below is what changes the lineup,
        // while the tweens only animate it.
        int start = 0;
        int end = 0;
        //交换两个英雄的位置并且刷新表格信息
        for (int i = 0; i < itemList.Count;i++ )
        {
            if (sGo == itemList[i].ObjMoveBtn)
            {
                start = i;
            }
            if (eGo == itemList[i].ObjMoveBtn)
            {
                end = i;
            }
        }
        CFHeroUnit mHero = ownHeroList[start];
        ownHeroList[start] = ownHeroList[end];
        ownHeroList[end] = mHero;
        //拖到点相应的动画
        TweenPosition mTween1 = sGo.AddComponent<TweenPosition>();
        // The dragged block slides straight to where the target block sits, over 0.3 s.
        mTween1.from = sGo.transform.localPosition;
        mTween1.to = eGo.transform.localPosition;
        mTween1.duration = 0.3f;
        tweenStartList.Add(mTween1);
        //目标的动画
        Vector3 sPos = Vector3.zero;
        for (int i = 0; i < itemList.Count;i++)
        {
            if(sGo==itemList[i].ObjMoveBtn)
            {
                // sPos is the dragged block's home in grid space (rest offset plus its row
                // position); the target block travels there.
                sPos = CFRUI_powerContrastItem.InitPos_heroIcon + itemList[i].mTransform.localPosition;                
                break;
            }
        }
        Vector3 ePos =eGo.transform.localPosition;
        // The target block takes two steps: 100 units sideways away from the dragged block and to
        // the vertical midpoint, then on to sPos after a 0.15 s delay, so both legs together match
        // the dragged block's 0.3 s.
        int xAdd = sGo.transform.localPosition.x>ePos.x?-1:1;
        int yAdd = sPos.y>ePos.y?-1:1;
        TweenPosition mTween2 = eGo.AddComponent<TweenPosition>();
        mTween2.from = eGo.transform.localPosition;
        mTween2.to =new Vector3(xAdd * 100 + ePos.x, sPos.y + yAdd * Mathf.Abs((sPos.y -ePos.y)/2));
        mTween2.duration = 0.15f;
        tweenEndList.Add(mTween2);
        TweenPosition mTween3 = eGo.AddComponent<TweenPosition>();
        mTween3.from = new Vector3(xAdd * 100 +ePos.x, sPos.y + yAdd * Mathf.Abs((sPos.y-ePos.y) / 2));
        mTween3.to = sPos;
        mTween3.duration = 0.15f;
        mTween3.delay = 0.15f;
        // Only the target block's second tween reports completion, which re-enables dragging and
        // redraws the rows.
        mTween3.SetOnFinished(MovefinishedSuccess);
        tweenEndList.Add(mTween3);

        //开始动画
        for (int i = 0; i < tweenStartList.Count;i++ )
        {
            tweenStartList[i].PlayForward();
        }
        //结束动画
        for (int i = 0; i < tweenEndList.Count;i++ )
        {
            tweenEndList[i].PlayForward();
        }
    }
    //移动失败
    void MoveFail(GameObject go)
    {
        // Dragging stays disabled until the return tween finishes.
        SetMoveBtnEnable(false);
        //找到原来的位置
        for (int i = 0; i < itemList.Count; i++)
        {
            // The block goes back under its own row so that it can tween to the row-local rest
            // position.
            if (objMoveStart == itemList[i].ObjMoveBtn)
            {
                objMoveStart.transform.parent = itemList[i].mTransform;
                break;
            }
        }
        //还原动画
        TweenPosition mTween1 = go.AddComponent<TweenPosition>();
        mTween1.from = go.transform.localPosition;
        mTween1.to = CampFightingReadyFaceMdt.CFRUI_powerContrastItem.InitPos_heroIcon;
        mTween1.duration = 0.3f;
        mTween1.SetOnFinished(MovefinishedFail);
        mTween1.PlayForward();
        tweenStartList.Add(mTween1);
    }
    //移动结束
    void MovefinishedSuccess()
    {
        // When enemy data is present, UpdatePanel redraws the rows from the swapped list, and
        // UpdateItem reparents each block back into its row.
        SetMoveBtnEnable(true);
        ClearTweenList();
        UpdatePanel();
        // Depth is restored on the dragged block only; the target block was never raised.
        ReveryWidgetDeth(objMoveStart);
    }
    //移动结束
    void MovefinishedFail()
    {
        SetMoveBtnEnable(true);
        ClearTweenList();
        ReveryWidgetDeth(objMoveStart);
    }
    //设置拖动图标可以拖动
    void SetMoveBtnEnable(bool isEnable)
    {
        for (int i = 0; i < itemList.Count;i++)
        {
            // Toggling every row's collider blocks new drags while a tween is running.
            itemList[i].ObjMoveBtn.GetComponent<BoxCollider>().enabled = isEnable;
        }
    }
    //是否已经布好阵了
    bool IsSetTeam
    {
        get
        {
            bool isSet = false;
            // Compares ownHeroList with playerData.Fighting slot by slot and returns true at the
            // first difference: a hero in an empty saved slot, a missing hero, or a different hero
            // ID.
            for (int i = 0; i < ownHeroList.Count; i++)
            {
                //如果布阵里没有英雄，列表里数据有，说明改变布阵了
                if ((ALDAREX.GameDataMgr.playerData.Fighting[i].heroID <= 0 && ownHeroList[i] != null) ||
                //如果布阵里有英雄，列表里英雄的ID和布阵英雄ID不一样，也说明改变布阵了
                    (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0 && (ownHeroList[i] == null || ownHeroList[i].id != ALDAREX.GameDataMgr.playerData.Fighting[i].heroID)))
                {
                    isSet = true;
                    break;
                }
            }
            return isSet;
        }
    }
    void EnterCheck()
    {
        // Entry is skipped while a level is loading, so a second click or event during loading has
        // no effect.
        if(ALDAREX.LevelMgr.IsLoading)
        {
            return;
        }
        // The opponent and stage are stored in shared game data before entering, with the
        // camp-fight check ID used as the map ID.
        ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID = enemyUnit.id;
        ALDAREX.GameDataMgr.levelData.curMapID = (uint)ALDAREX.GameDataMgr.campFightData.CFCheckId;//设置上个大关卡ID
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", enemyUnit.id, enemyUnit.difficulty);
    }

    void ClearTweenList()
    {
        for (int i = 0; i < tweenStartList.Count;i++)
        {
            // Each tween is a component added to a block; destroying it removes the component, not
            // the block.
            GameObject.Destroy(tweenStartList[i]);
        }
        tweenStartList.Clear();
        for (int i = 0; i < tweenEndList.Count; i++)
        {
            GameObject.Destroy(tweenEndList[i]);
        }
        tweenEndList.Clear();
    }

    /// <summary> 设置图片渲染深度最大化 </summary>
    public void SetWidgetDethMaxHeight(GameObject go)
    {
        UIWidget[] widgetAry = go.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < widgetAry.Length;i++ )
        {
            widgetAry[i].depth = widgetAry[i].depth + 100;
          
        }
    }
    /// <summary> 恢复图片渲染深度 </summary>
    public void ReveryWidgetDeth(GameObject go)
    {
        UIWidget[] widgetAry = go.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < widgetAry.Length; i++)
        {
            widgetAry[i].depth = widgetAry[i].depth -100;

        }
    }
    #endregion
}
