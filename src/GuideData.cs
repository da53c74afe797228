/*
 * Keeps the guide definitions and the player's progress through them. GuideData builds one GuideVO
 * per guide config when constructed, and GuideVO.AnalysisString turns a config's string parameters
 * into typed fields according to its function type. Completed groups and completed single guides
 * sit in two lists, filled from the server by InitGuideGroup and locally by the Actived methods.
 * Each trigger lookup (message, panel open or close, level up, NPC skill, round and so on)
 * collects matching guides and hands them to GetPriorityBigGuideVO. That method drops guides that
 * fail CheckMust, marks force-finished ones complete and returns the eligible guide with the
 * smallest priority value.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;


public class GuideDataCsObj
{
    public GuideVOCsObj[] guideList;
}

public class GuideVOCsObj
{
    public int guideId;
    public bool isFinished;
}


public class FucMainBubbleTip
{
    public int tipId_start;
    public int tipId_end;
    public int mainIconType;
    public Vector3 pos;

    public FucMainBubbleTip(int s, int e, int type)
    {
        this.tipId_start = s;
        this.tipId_end = e;
        this.mainIconType = type;
        this.pos = Vector3.zero;//坐标动态取
    }
}
public class GuideVO
{
    #region 策划数据
    public JSCGuideCfg cfg;
    public int guideId;//ID
    public int plotId;//剧情ID
    public int fight_enemy_id;//战前引导enemyID
    public int fight_buff_id;//战前引导buffID
    /// <summary>
    /// This default is kept when param8 is empty; AnalysisString raises a configured 0 to 1.
    /// </summary>
    public int forceClickAphla = 70; //变灰程度
    public Vector3 forceClickEffPos = Vector3.zero;//强制点击 点击框位置，正数表右    负数表左
    public Vector3 fight_floor_pos;// 触发点击地板引导，需要的点击位置
    public bool isHaveGO;//脚底是否出现特效
    public int fight_interactive_state = 0;//互动状态
    public int reinforcements_round;// 增援回合数
    public bool can_reinforcements_fight;//可否增援战斗
    public int tip_id;//tip ID
    public int forceClickPanelID;//打开强制点击面板的id
    public int forceClickBtnType;//强制点击的按钮类型 1 数据里面， 0 ui里面
    public string forceClickBtnPath;//强制点击的按钮路径
    public uint forceClickItemsID;//强制点击，互动item
    public int forceClickShowType;//一共4种，包围，左右滑动，上下滑动，点击
    public int forceClickBorderID;
    public bool isHero;//移动镜头
    public int targetId;//移动镜头
    public bool isMoveBack;//移动镜头
    public float moveTime;//移动镜头
    public FucMainBubbleTip bubbleTip;
    public bool NonMandatory;//无需点击跳转
    public int buffId;//加buffID
    public int levelIDInException;//隐藏引导ID
    public bool finishTips = false;//战斗引导结束标签
    public bool waitFinish = false;//任务指引等待标签
    public int checkExceptionType; //类型检查
    public int[] checkHeroID; //英雄ID检查
    public int[] jumpIDs; //流程跳转ID
    #endregion

    /// <summary>
    /// 解析类似int:123_234_567这种字符串，获得正确的数据
    /// </summary>
    public void AnalysisString()
    {
        // Any parse failure jumps to the catch, which logs the guide id and funType; fields
        // assigned before the failing parameter keep their new values, and the rest keep their
        // defaults.
        try
        {
            // These two are copied for every function type before the switch, so they are set even
            // when a later parse fails.
            NonMandatory = cfg.NonMandatory;
            levelIDInException = cfg.levelIDInException;
            switch ((GuideFunctionType)cfg.funType)
            {
                case GuideFunctionType.dialogue:
                    plotId = int.Parse(cfg.param1);
                    break;
                case GuideFunctionType.force_click:
                    // For a force click, param1, param2, param5 and param7 are parsed
                    // unconditionally, so an empty one throws and ends parsing; param4, param6,
                    // param8 and param9 are optional.
                    forceClickPanelID = int.Parse(cfg.param1);// 1
                    forceClickBtnType = int.Parse(cfg.param2);// 2
                    forceClickBtnPath = cfg.param3;// 3  
                    if (!string.IsNullOrEmpty(cfg.param4))// 4
                    {
                        forceClickItemsID = uint.Parse(cfg.param4);
                    }
                    forceClickShowType = int.Parse(cfg.param5);// 5
                    if (!string.IsNullOrEmpty(cfg.param6))// 6
                    {
                        forceClickBorderID = int.Parse(cfg.param6);
                    }
                    tip_id = int.Parse(cfg.param7);// 7
                    if (!string.IsNullOrEmpty(cfg.param8))//8
                    {
                        forceClickAphla = int.Parse(cfg.param8);
                    }
                    // A configured alpha of 0 is lifted to 1, so 0 never reaches the click panel;
                    // an empty param8 leaves the default 70.
                    if (forceClickAphla == 0)
                    {
                        forceClickAphla = 1;
                    }
                    if (!string.IsNullOrEmpty(cfg.param9))//9
                    {
                        forceClickEffPos = JSUtil.GetVector3(cfg.param9);
                    }
                    break;
                case GuideFunctionType.fight_fire:
                    fight_enemy_id = int.Parse(cfg.param1);
                    if (!string.IsNullOrEmpty(cfg.param2))
                    {
                        fight_buff_id = int.Parse(cfg.param2);
                    }
                    if (!string.IsNullOrEmpty(cfg.param6))
                    {
                        forceClickBorderID = int.Parse(cfg.param6);
                    }

                    if (!string.IsNullOrEmpty(cfg.param7))
                    {
                        tip_id = int.Parse(cfg.param7);
                    }
                    break;
                case GuideFunctionType.add_enemy_reinforcements:
                    reinforcements_round = int.Parse(cfg.param1);
                    // Any nonzero number in param2 allows the reinforcements to fight: "2" gives
                    // true and "0" gives false.
                    can_reinforcements_fight = int.Parse(cfg.param2) == 0 ? false : true;
                    break;
                case GuideFunctionType.add_friend_Reinforcements:
                    reinforcements_round = int.Parse(cfg.param1);
                    break;
                case GuideFunctionType.fight_interactive:
                    fight_interactive_state = int.Parse(cfg.param1);
                    break;
                case GuideFunctionType.fight_click_floor:
                    fight_floor_pos = JSUtil.GetVector3(cfg.param1);
                    // The floor effect is shown only when param2 is present and parses to exactly
                    // 1; an empty param2 gives false without parsing.
                    isHaveGO = (string.IsNullOrEmpty(cfg.param2) == false && int.Parse(cfg.param2) == 1) ? true : false;
                    if (!string.IsNullOrEmpty(cfg.param6))
                    {
                        forceClickBorderID = int.Parse(cfg.param6);
                    }

                    if (!string.IsNullOrEmpty(cfg.param7))
                    {
                        tip_id = int.Parse(cfg.param7);
                    }
                    break;
                case GuideFunctionType.tanchuang:
                    tip_id = int.Parse(cfg.param7);
                    break;
                case GuideFunctionType.move_camera:
                    // param1 and param3 count as true only when they equal 1; param4 is parsed
                    // with the invariant culture, so a value such as "0.5" reads the same whatever
                    // the device locale.
                    isHero = int.Parse(cfg.param1) == 1;
                    targetId = int.Parse(cfg.param2);
                    isMoveBack = int.Parse(cfg.param3) == 1;
                    moveTime = float.Parse(cfg.param4, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case GuideFunctionType.fight_font_tip:
                    tip_id = int.Parse(cfg.param7);
                    break;
                case GuideFunctionType.main_bubble_tip:
                    // The three parameters become the bubble's start tip id, end tip id and main
                    // icon type, in that order.
                    bubbleTip = new FucMainBubbleTip(int.Parse(cfg.param1), int.Parse(cfg.param2), int.Parse(cfg.param3));
                    break;
				case GuideFunctionType.AddBuff:
                    isHero = int.Parse(cfg.param1) == 1;
                    targetId = int.Parse(cfg.param2);
                    buffId = int.Parse(cfg.param3);
					
                    break;
				case GuideFunctionType.ExceptionCheck:
                    checkExceptionType = int.Parse(cfg.param1);
                    // param3 is not read for this type; param2 and param4 are converted to int
                    // arrays by JSUtil.GetArticle_Int.
                    checkHeroID = JSUtil.GetArticle_Int(cfg.param2);
                    jumpIDs = JSUtil.GetArticle_Int(cfg.param4);
                    break;
                case GuideFunctionType.none:
                case GuideFunctionType.fight_finish:
                case GuideFunctionType.open_create_role:
                    //这些类型不会使用参数
                    break;
                // Unknown function types are logged but do not throw, leaving all type-specific
                // fields at their defaults.
                default:
                    EDebug.LogError(EString.EFormat("新手引导：没有功能类型为{0}的表现。", cfg.funType));
                    break;
            }
        }
        catch (System.Exception ex)
        {
            EDebug.LogError(EString.EFormat("guide配置中ID:{0},FunType:{1}的参数有误。\n{2}", cfg.id, cfg.funType, ex.ToString()));
        }
    }


    #region 服务器数据

    public int exceptionNum = 3;
    #endregion

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id"></param>
    /// <param name="guideCfg"></param>
    public GuideVO(int id, JSCGuideCfg guideCfg)
    {
        cfg = guideCfg;
        guideId = id;
    }

    /// <summary>
    /// 转换为csobj
    /// </summary>
    /// <returns></returns>
    public GuideVOCsObj ToCSObj()
    {
        // Only guideId is copied; isFinished stays at its default false.
        GuideVOCsObj csobj = new GuideVOCsObj();
        csobj.guideId = this.guideId;
        return csobj;
    }
}


public class GuideData
{

    public bool isExitLevel = false;
    public bool isReconnect = false;

    public List<int> jumpGuideList = new List<int>();

    /// <summary>
    /// InitGuideGroup sends each of these ids that the server list lacks to the server.
    /// </summary>
    public List<uint> localGuideGroup = new List<uint>();//本地检查完成的指引组
    private List<uint> guideGroup = new List<uint>();//已完成指引组
    private List<int> guidePoint = new List<int>();//已完成指引点


    private Dictionary<int, GuideVO> _guideDic = new Dictionary<int, GuideVO>();
    private List<GuideVO> _guideList = new List<GuideVO>();


    public GuideData()
    {
        // One GuideVO is made per config entry, keyed by the config's id field, so a repeated id
        // makes Dictionary.Add throw. The list keeps enumeration order, which is the order the
        // trigger lookups scan and the order that breaks priority ties.
        Dictionary<int, JSCGuideCfg>.Enumerator enumerator = CfgMgr.Instance.GetGuideCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            GuideVO vo = new GuideVO(enumerator.Current.Value.id, enumerator.Current.Value);
            _guideDic.Add(vo.guideId, vo);
            _guideList.Add(vo);
        }
    }

    public void InitGuideGroup(uint[] _guideGroup)
    {
        // When IsReMsgConnection is false, isReconnect is set and local progress is discarded
        // before the server groups are loaded; otherwise the incoming groups are appended to the
        // existing list.
        if (ALDAREX.LoadingWhirlMgr.IsReMsgConnection == false)
        {
            isReconnect = true;
            this.guideGroup.Clear();
            this.jumpGuideList.Clear();
            this.guidePoint.Clear();
        }
        if (_guideGroup != null)
        {
            this.guideGroup.AddRange(_guideGroup);
        }
        ALDAREX.GameDataMgr.playerData.GetGuideData();
        //如果用于本地保存的指引组没有服务器上存在，提交服务器
        for (int i = 0; i < localGuideGroup.Count; i++)
        {
            // Groups completed locally but absent from the server list are sent to the server and
            // added here, so the server catches up with local progress.
            if (!this.guideGroup.Contains(localGuideGroup[i]))
            {
                MsgGuide.Instance.ReqSaveGuideID(localGuideGroup[i]);
                this.guideGroup.Add(localGuideGroup[i]);
            }
        }
        // Builds a log line such as "_3_7_12" for groups 3, 7 and 12.
        string log = "";
        for (int i = 0; i < this.guideGroup.Count; i++)
        {
            log += EString.EFormat("_{0}", this.guideGroup[i]);
        }
        EDebug.Log(EString.EFormat("已激活指引id组{0}", log));
    }

    /// <summary>
    /// Clears progress only; the guide definitions built in the constructor and the isExitLevel and
    /// isReconnect flags are kept.
    /// </summary>
    public void Reset()
    {
        jumpGuideList.Clear();
        localGuideGroup.Clear();
        guideGroup.Clear();
        guidePoint.Clear();
    }
    /// <summary>
    /// 完成一个指引组
    /// </summary>
    /// <param name="id"></param>
    public void ActivedGuideGroup(uint id)
    {
        // Only a newly added group triggers the write, so repeating an id does nothing; the whole
        // group list is written as a comma-separated string through WriteSystemSetData.
        if (!this.guideGroup.Contains(id))
        {
            this.guideGroup.Add(id);
			//解决服务器没有记录指引存档，本地修改指引存档失败的问题
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.guideGroup, GetGuideGroupStr());
        }
        
    }
    /// <summary>
    /// 完成的指引组转换为带，分割的文字
    /// </summary>
    /// <returns></returns>
    public string GetGuideGroupStr()
    {
        // Groups 3, 7 and 12 give "3,7,12": the last element gets no trailing comma, and an empty
        // list gives an empty string.
        string strGuides = "";
        for (int i = 0; i < guideGroup.Count; i++)
        {
            if (i == guideGroup.Count - 1)
            {
                strGuides += guideGroup[i];
            }
            else
            {
                strGuides += guideGroup[i] + ",";
            }


        }
        return strGuides;
    }
    /// <summary>
    /// 完成一个指引点
    /// </summary>
    /// <param name="id"></param>
    public void ActivedGuidePoint(int id)
    {
        if (!this.guidePoint.Contains(id))
        {
            this.guidePoint.Add(id);
        }
    }

    public bool IsActivedGuideGroup(uint id)
    {
        return this.guideGroup.Contains(id);
    }

    public bool IsActivedGuidePoint(int id)
    {
        return this.guidePoint.Contains(id);
    }

    public bool IsActivedGuidePointByGroup(int id)
    {
        // id must be a loaded guide id, because indexing _guideDic with an unknown key throws
        // KeyNotFoundException.
        return IsActivedGuideGroup(_guideDic[id].cfg.groupId);
    }

    public List<GuideVO> GetGuideVOList()
    {
        return _guideList;
    }

    public GuideVO GetGuideVO(int guideId, bool isGm = false)
    {
        // Returns null when the id is unknown or, unless isGm is true, when CheckMust rejects the
        // guide; a GM call skips every eligibility check.
        if (!_guideDic.ContainsKey(guideId))
        {
            EDebug.Log(EString.EFormat("GuideData._guideDic中没有id:{0}的相关信息。", guideId));
            return null;
        }


        if (CheckMust(_guideDic[guideId]) == false && isGm == false)
        {
            return null;
        }
        return _guideDic[guideId];
    }

	public bool CheckMust(GuideVO vo)
	{
        // Checks run in order, and the first failure returns false. Group 9998 being complete
        // blocks every guide. The guide's own group and point must be unfinished, its front group
        // and front guide finished when above 0, and the player level at least teamLevel. When
        // set, the current map must equal stayFBId, the level passFBId must be cleared and the
        // task taskFnish must be finished.
        if (IsActivedGuideGroup(9998))
        {
            return false;
        }
		if (this.IsActivedGuideGroup(vo.cfg.groupId))
		{
			return false;
		}
        if (vo.cfg.frontGroupId > 0)
        {
            if (this.IsActivedGuideGroup(vo.cfg.frontGroupId) == false)
            {
                return false;
            }
        }
        if (vo.cfg.frontGuideId > 0)
        {
            if (this.IsActivedGuidePoint(vo.cfg.frontGuideId) == false)
            {
                return false;
            }
        }
        if (this.IsActivedGuidePoint(vo.guideId))
        {
            return false;
        }
        if (ALDAREX.GameDataMgr.playerData.Level < vo.cfg.teamLevel)
        {
            return false;
        }
        if (vo.cfg.stayFBId > 0)
        {
            if (ALDAREX.GameDataMgr.levelData.curMapID != vo.cfg.stayFBId)
            {
                return false;
            }
        }
        // A stayFBId of -1 instead requires the current checkpoint's config to have ifMotion and
        // ifAuto nonzero and ifStartAuto true; if any of them fails, the guide is rejected.
        if (vo.cfg.stayFBId == -1)
        {
            if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifMotion == 0 || ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifAuto == 0 || !ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.ifStartAuto)
            {
                return false;
            }
        }
        if (vo.cfg.passFBId > 0)
        {
            if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)vo.cfg.passFBId).state != CHECK_POINT_STATE.CLEARANCE)
            {
                return false;
            }
        }
        if (vo.cfg.taskFnish > 0)
        {
            if (!ALDAREX.GameDataMgr.taskData.isTaskFnish((uint)vo.cfg.taskFnish))
            {
                return false;
            }
        }
        
        return true;
    }
    public GuideVO GetGuideVOByMsgID(uint msgID)
    {
        // Like every trigger lookup below, it scans all guides in list order, collects those whose
        // trigger field matches and lets GetPriorityBigGuideVO pick one, so null means no eligible
        // match.
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.msssageResponseId == msgID)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }



    public GuideVO GetGuideVOByAnger(int enemyId)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            // Only guides for this npc that are also flagged isAnger are considered.
            if(this._guideList[i].cfg.npcId == enemyId && this._guideList[i].cfg.isAnger)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    public GuideVO GetGuideVOByLvUp(int Lv)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.upgradeLv == Lv)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }


    /// <summary>
    /// 获取开场技 触发的引导vo 21014
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByNpcSkillID(int enemyId, int skillID)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.npcId == enemyId && this._guideList[i].cfg.usingSkillID == skillID)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }


    /// <summary>
    /// 获取怪物被攻击比例的引导vo 21032
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByNpcId(int npcId, int preHp)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            // Matches guides whose npcHp threshold is at or above preHp: a guide with npcHp 50 is
            // picked up when preHp is 30 or 50 but not when it is 60.
            if (this._guideList[i].cfg.npcId == npcId && this._guideList[i].cfg.npcHp >= preHp)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    /// <summary>
    /// 获取打开界面触发的引导vo21011
    /// </summary>
    /// <param name="panelID"></param>
    /// <returns></returns>
    public GuideVO GetGuideVOByPanelID(int panelID)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.openPanelId == panelID)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    /// <summary>
    /// 获取关闭界面触发的引导vo 21013
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByClosePanelID(int panelID)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.closePanelId == panelID)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    /// <summary>
    /// 获取合体技触发的引导vo 21015
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByTeamSkill()
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            // No argument filters this lookup; every guide with usingHetiji set is a candidate.
            if (this._guideList[i].cfg.usingHetiji)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    /// <summary>
    /// 获取第几回合触发的引导 21021
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByEnemyRound(int enemyRound)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.triggerEnemyRound == enemyRound)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }

    /// <summary>
    /// 获取帮手进入战场后触发的引导 21016
    /// </summary>
    /// <returns></returns>
    public GuideVO GetGuideVOByFBId(int fbId)
    {
        List<GuideVO> filterList = new List<GuideVO>();
        for (int i = 0; i < this._guideList.Count; i++)
        {
            if (this._guideList[i].cfg.enterFBId == fbId)
            {
                filterList.Add(this._guideList[i]);
            }
        }
        return this.GetPriorityBigGuideVO(filterList);
    }


    public GuideVO GetPriorityBigGuideVO(List<GuideVO> list)
    {

        // Null or empty input gives null.
        if (list == null || list.Count == 0)
        {
            return null;
        }
        GuideVO retGuide = null;
        for (int i = 0; i < list.Count; i++)
        {
            GuideVO filterVO = list[i];

            
            // Guides failing CheckMust are skipped silently. A force-finished guide is never
            // returned: type 1 sends its group to the server and marks it complete, and type 2
            // marks only that guide's point complete.
            if (CheckMust(filterVO) == true)
            {
                int checkFinishType = CheckForceFinish(filterVO);
                if(checkFinishType == 1)
                {
                    MsgGuide.Instance.ReqSaveGuideID(filterVO.cfg.groupId);
                    this.ActivedGuideGroup(filterVO.cfg.groupId);
                }
                else if(checkFinishType == 2)
                {
                    ActivedGuidePoint(filterVO.cfg.id);
                }
                else
                {
                    if (retGuide == null)
                    {
                        retGuide = filterVO;
                    }
                    else
                    {
                        // Smaller priority values win, and ties keep the earlier guide: priorities
                        // 5, 2, 2 select the first guide with 2.
                        if (retGuide.cfg.priority > filterVO.cfg.priority)
                        {
                            retGuide = filterVO;
                        }
                    }
                }
            }
        }
        // The caller's list is emptied before returning.
        list.Clear();
        return retGuide;
    }

    /// <summary>
    /// 检查关闭，返回类型1-整个guideGroup，2-单个guide
    /// </summary>
    /// <param name="vo"></param>
    /// <returns></returns>
    private int CheckForceFinish(GuideVO vo)
    {
        //判定是否满足强制完成条件
        if (vo.cfg.isForceEnd)
        {
            // Returns 0 for no forced finish, 1 to finish the whole group and 2 to finish just
            // this guide. Nothing happens unless isForceEnd is set; forceParam values go through
            // int.Parse or uint.Parse, so a non-numeric one throws out of this method.
            switch (vo.cfg.forceType)
            {
                case (int)GuideForceType.none://没有强制条件
                    break;
                case (int)GuideForceType.level://关卡判断
                    // With forceOr, passing either level finishes the group; without it, both must
                    // be passed. With level A passed and B not, forceOr gives 1 and the other case
                    // gives 0.
                    if (vo.cfg.forceOr)
                    {
                        if (!ALDAREX.GameDataMgr.levelData.IsPassLevel(int.Parse(vo.cfg.forceParam1))
                            && !ALDAREX.GameDataMgr.levelData.IsPassLevel(int.Parse(vo.cfg.forceParam2)))
                        {
                            return 0;
                        }

                    }
                    else
                    {

                        if (!ALDAREX.GameDataMgr.levelData.IsPassLevel(int.Parse(vo.cfg.forceParam1))
                            || !ALDAREX.GameDataMgr.levelData.IsPassLevel(int.Parse(vo.cfg.forceParam2)))
                        {
                            return 0;
                        }
                    }
                    return 1;

                case (int)GuideForceType.guide://是否已经做过该引导
                    // Returns 2 when the guide named by forceParam1 is already complete, so only
                    // this guide is closed.
                    if (guidePoint.Contains(int.Parse(vo.cfg.forceParam1)))
                    {
                        return 2;
                    }
                    break;

                case (int)GuideForceType.group://是否已经做过某个指引组
                    if (guideGroup.Contains(uint.Parse(vo.cfg.forceParam1)))
                    {
                        return 1;
                    }
                    break;

                case (int)GuideForceType.level_to://玩家等级
                    if (ALDAREX.GameDataMgr.playerData.Level >= uint.Parse(vo.cfg.forceParam1))
                    {
                        return 1;
                    }
                    break;

                case (int)GuideForceType.evolved://是否进化
                    if (ALDAREX.GameDataMgr.heroData.isEvolveByHeroID(uint.Parse(vo.cfg.forceParam1)))
                    {
                        return 1;
                    }
                    break;
            }
        }
        return 0;
    }






    /// <summary>
    /// 获得下一个VO
    /// </summary>
    /// <param name="curVO"></param>
    /// <returns></returns>
    public GuideVO GetNextVO(GuideVO curVO)
    {
        // Follows postGuidId without running CheckMust, so the next guide is returned whether or
        // not it is eligible; an unknown id gives null.
        if (_guideDic.ContainsKey(curVO.cfg.postGuidId))
        {
            return _guideDic[curVO.cfg.postGuidId];
        }
        return null;
    }

    public GuideDataCsObj ToCSObj()
    {
        GuideDataCsObj csObj = new GuideDataCsObj();
        // Every loaded guide is exported, completed or not.
        csObj.guideList = new GuideVOCsObj[_guideList.Count];
        for (int i = 0; i < _guideList.Count; i++)
        {
            csObj.guideList[i] = _guideList[i].ToCSObj();
        }
        return csObj;
    }


    #region GM设置
    public void GM_FinishGuideByID(uint id)
    {
        // Only sends the save request; guideGroup itself is not updated here.
        if (!guideGroup.Contains(id))
        {
            MsgGuide.Instance.ReqSaveGuideID(id);
        }
    }

    public void GM_FinishGuideAll()
    {
        // Requests group 9998, which makes CheckMust reject every guide once that group appears in
        // guideGroup.
        if (!guideGroup.Contains(9998))
        {
            MsgGuide.Instance.ReqSaveGuideID(9998);
        }
    }

    public void GM_RemoveGuideGroup(uint id)
    {
        if (guideGroup.Contains(id))
        {
            // List.Remove drops only the first occurrence if the id was added more than once.
            guideGroup.Remove(id);
        }
    }

    public void InExceptionClearGuide(int level)
    {
        // When the given level has 0 stars, the points of guides whose levelIDInException equals
        // it are removed, so IsActivedGuidePoint no longer blocks them in CheckMust and they can
        // trigger again.
        if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)level).stars == 0)
        {
            for (int i = 0; i < _guideList.Count; i++)
            {
                if (_guideList[i].levelIDInException == level)
                {
                    guidePoint.Remove(_guideList[i].guideId);
                }
            }
        }


    }
    #endregion
}
