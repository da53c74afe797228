/*generate begin*/
using System.Collections.Generic;
using UI;

public partial class FaceCenter : Singleton<FaceCenter> {
	
	/// <summary>
	/// Unlike the other openers here, this one treats first and later calls differently. A first
	/// call only registers a new mediator. Later calls pass the value to UpdatePanel on the
	/// existing mediator before SetData. Either way, SetData receives the value and the panel is
	/// opened. Example: a first call with 3 registers and runs SetData(3); a second call with 5
	/// runs UpdatePanel(5) and then SetData(5).
	/// </summary>
	public void OpenGuideFightInteractiveFace(int interacive){
		// A null field means no mediator has been made yet. The assignment inside the Register
		// argument stores the new instance in the field and registers that same instance, so later
		// calls skip registration and reuse it.
		if(null == guideFightInteractiveMdt){
			ALDAREX.UIMgr.Register(guideFightInteractiveMdt=new GuideFightInteractiveMdt());
		}else{
			guideFightInteractiveMdt.UpdatePanel(interacive);
		}
		guideFightInteractiveMdt.SetData(interacive);
		// Open takes the mediator's uiData rather than the mediator itself. The matching Close
		// call must pass that same uiData.
		ALDAREX.UIMgr.Open(guideFightInteractiveMdt.uiData);
	}
	public void CloseGuideFightInteractiveFace(){
		// If the face was never opened, the field is still null and nothing happens. The field is
		// not cleared on close, so the next open reuses the registered mediator.
		if(null != guideFightInteractiveMdt){
			ALDAREX.UIMgr.Close(guideFightInteractiveMdt.uiData);
		}
	}
	/// <summary>
	/// Both OpenGuideAddReinfFace overloads share one mediator. This one fixes SetData's first
	/// argument to 1 and canFight to true, while the two-argument overload sends 2 and the caller's
	/// flag. So the first value is the only thing that tells the two calls apart.
	/// </summary>
	public void OpenGuideAddReinfFace(int round){
		if(null == guideAddReinfMdt){
			ALDAREX.UIMgr.Register(guideAddReinfMdt=new GuideAddReinfFaceMdt());
		}
		// Example: OpenGuideAddReinfFace(4) sends (1, 4, true).
		guideAddReinfMdt.SetData(1,round,true);
		ALDAREX.UIMgr.Open(guideAddReinfMdt.uiData);
	}
	/// <summary>
	/// Example: OpenGuideAddReinfFace(4, false) sends (2, 4, false) to the mediator that the
	/// one-argument overload also uses.
	/// </summary>
	public void OpenGuideAddReinfFace(int round,bool canFight){
		if(null == guideAddReinfMdt){
			ALDAREX.UIMgr.Register(guideAddReinfMdt=new GuideAddReinfFaceMdt());
		}
		// The data is set on every call, before Open, because the same mediator serves both
		// overloads.
		guideAddReinfMdt.SetData(2,round,canFight);
		ALDAREX.UIMgr.Open(guideAddReinfMdt.uiData);
	}
	/// <summary>
	/// One close method serves both overloads, since they share guideAddReinfMdt.
	/// </summary>
	public void CloseGuideAddReinfFace(){
		if(null != guideAddReinfMdt){
			ALDAREX.UIMgr.Close(guideAddReinfMdt.uiData);
		}
	}
	/// <summary>
	/// The tip id goes to SetData on every call, because the single mediator is reused for each tip
	/// shown.
	/// </summary>
	public void OpenGuideTanchuangFace(int guideTipId){
		if(null == guideTanchuangMdt){
			ALDAREX.UIMgr.Register(guideTanchuangMdt=new GuideTanchuangUI());
		}
		guideTanchuangMdt.SetData(guideTipId);
		ALDAREX.UIMgr.Open(guideTanchuangMdt.uiData);
	}
	public void CloseGuideTanchuangFace(){
		if(null != guideTanchuangMdt){
			ALDAREX.UIMgr.Close(guideTanchuangMdt.uiData);
		}
	}
	/// <summary>
	/// 激活USEUI
	/// </summary>
	public void OpenHeroActiveFateFace(int [] fateIds){
		// A null or empty array returns before anything is created or opened. In that case no
		// mediator is registered and no panel appears; a single id is enough to continue.
		if(null == fateIds || fateIds.Length==0)
			return;
		if(null == heroActiveFateFace){
			ALDAREX.UIMgr.Register(heroActiveFateFace=new HeroActiveFateMdt());
		}
		// The ids are set on each call before Open, since the mediator is created once and reused
		// for every later call.
		heroActiveFateFace.SetDate(fateIds);
		ALDAREX.UIMgr.Open(heroActiveFateFace.uiData);
	}
	public void CloseHeroActiveFateFace(){
		if(null != heroActiveFateFace){
			ALDAREX.UIMgr.Close(heroActiveFateFace.uiData);
		}
	}
	/// <summary>
	/// This face keeps its mediator in heroModelShowFace, of type HeroComposeFaceMdt.
	/// CloseHeroComposeFace closes it through the same field.
	/// </summary>
	public void OpenHeroComposeFace(uint heroId){
		if(null == heroModelShowFace){
			ALDAREX.UIMgr.Register(heroModelShowFace=new HeroComposeFaceMdt());
		}
		// The hero id is passed to SetDate on every open, before Open.
		heroModelShowFace.SetDate(heroId);
		ALDAREX.UIMgr.Open(heroModelShowFace.uiData);
	}
	public void CloseHeroComposeFace(){
		if(null != heroModelShowFace){
			ALDAREX.UIMgr.Close(heroModelShowFace.uiData);
		}
	}
	/// <summary>
	/// 创角界面
	/// </summary>
	public void OpenCreateRoleFace(){
		// Nothing is set on the mediator before opening; the face opens with no arguments.
		if(null == createRoleFaceMdt){
			ALDAREX.UIMgr.Register(createRoleFaceMdt=new CreateRoleFaceMdt());
		}
		ALDAREX.UIMgr.Open(createRoleFaceMdt.uiData);
	}
	public void CloseCreateRoleFace(){
		if(null != createRoleFaceMdt){
			ALDAREX.UIMgr.Close(createRoleFaceMdt.uiData);
		}
	}

	public void OpenFriendBossFace() 
	{ 
		// The check runs before registration, so a false result from IsOpenFriendBoss(true)
		// returns without creating or opening anything. OpenBossTriggerTipFace makes the same
		// check with false.
		if(!ALDAREX.GameDataMgr.functionData.IsOpenFriendBoss(true))
			return;

		if (null == friendBossFaceMdt)
		{
			ALDAREX.UIMgr.Register(friendBossFaceMdt = new FriendBossFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(friendBossFaceMdt.uiData);
	}
	public void CloseFriendBossFace()
	{ 
		// This only closes the main friend-boss face; the sweep and trigger-tip faces have their
		// own fields and close methods.
		if (null != friendBossFaceMdt)
		{ 
			ALDAREX.UIMgr.Close(friendBossFaceMdt.uiData); 
		}
	}

	/// <summary>
	/// The sweep face is not gated by IsOpenFriendBoss. It opens whenever called, with bst handed
	/// to SetData.
	/// </summary>
	public void OpenFriendBossSweepFace(BossSweepUnit bst) 
	{ 
		if (null == friendBossSweepFaceMdt)
		{
			ALDAREX.UIMgr.Register(friendBossSweepFaceMdt = new FriendBossSweepFaceMdt()); 
		}
		friendBossSweepFaceMdt.SetData(bst);
		ALDAREX.UIMgr.Open(friendBossSweepFaceMdt.uiData);
	}
	public void CloseFriendBossSweepFace()
	{ 
		if (null != friendBossSweepFaceMdt)
		{ 
			ALDAREX.UIMgr.Close(friendBossSweepFaceMdt.uiData); 
		}
	}

	/// <summary>
	/// 全服boss触发后弹出的UI
	/// </summary>
	public void OpenBossTriggerTipFace()
	{
		// This is the same gate as OpenFriendBossFace but called with false. A false result
		// returns before any mediator is made, so the tip never opens.
		if(!ALDAREX.GameDataMgr.functionData.IsOpenFriendBoss(false))
			return;

		if (null == bossTriggerTipMdt)
		{
			ALDAREX.UIMgr.Register(bossTriggerTipMdt =new BossTriggerTipFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(bossTriggerTipMdt.uiData);
	}
	public void CloseBossTriggerTipFace()
	{ 
		if (null != bossTriggerTipMdt)
		{ 
			ALDAREX.UIMgr.Close(bossTriggerTipMdt.uiData); 
		}
	}
	
	/// <summary>
	/// Because of params, callers may pass any number of values or none. With none, SetData gets an
	/// empty array. The array reaches SetData unchanged on every open.
	/// </summary>
	public void OpenBossFinishFace(params object[] datas) { 
		if(null == bossFinishMdt){
			ALDAREX.UIMgr.Register(bossFinishMdt=new BossFinishFaceMdt()); 
		}
		bossFinishMdt.SetData(datas);
		ALDAREX.UIMgr.Open(bossFinishMdt.uiData); 
	}
	public void CloseBossFinishFace(){ 
		if(null != bossFinishMdt){
			ALDAREX.UIMgr.Close(bossFinishMdt.uiData); 
		} 
	}
	
	/// <summary>
	/// Calling with no argument selects ActitityType.YK.
	/// </summary>
	public void OpenHuoDong (ActitityType type=ActitityType.YK) { 
		// The selected type is written into the shared activityData before registration and Open,
		// so anything that Open triggers already sees the new value. The write happens on every
		// call, even when the face is already registered.
		ALDAREX.GameDataMgr.activityData.curSeleteType = type;
		if(null == huoDongFaceMdt){
			ALDAREX.UIMgr.Register(huoDongFaceMdt=new HuoDongFaceMdt()); 
		}
		// No data is set on the mediator itself; the choice of tab travels only through
		// activityData.curSeleteType.
		ALDAREX.UIMgr.Open(huoDongFaceMdt.uiData); 
	}
	public void CloseHuoDong (){ 
		if(null != huoDongFaceMdt){
			ALDAREX.UIMgr.Close(huoDongFaceMdt.uiData); 
		} 
	}
	
	/// <summary>
	/// The help face and the activities face below have separate mediators in separate fields. Each
	/// receives its own params array through SetData.
	/// </summary>
	public void OpenDynamicActivitiesHelpFace(params object[] datas) { 
		if (null == dynamicActivitiesHelpMdt) { 
			ALDAREX.UIMgr.Register(dynamicActivitiesHelpMdt = new DynamicActivitiesHelpFaceMdt()); 
		}
		dynamicActivitiesHelpMdt.SetData(datas);
		ALDAREX.UIMgr.Open(dynamicActivitiesHelpMdt.uiData); 
	}
	public void CloseDynamicActivitiesHelpFace(){ 
		if(null != dynamicActivitiesHelpMdt){
			ALDAREX.UIMgr.Close(dynamicActivitiesHelpMdt.uiData); 
		} 
	}
	
	/// <summary>
	/// Same pattern as the help face: the params array goes to SetData before each Open.
	/// </summary>
	public void OpenDynamicActivitiesFace(params object[] datas) { 
		if (null == dynamicActivitiesMdt) { 
			ALDAREX.UIMgr.Register(dynamicActivitiesMdt = new DynamicActivitiesFaceMdt()); 
		}
		dynamicActivitiesMdt.SetData(datas);
		ALDAREX.UIMgr.Open(dynamicActivitiesMdt.uiData); 
	}
	public void CloseDynamicActivitiesFace(){ 
		if(null != dynamicActivitiesMdt){
			ALDAREX.UIMgr.Close(dynamicActivitiesMdt.uiData); 
		} 
	}

	//开服嘉年华,玩家自己的简单显示
	public void OpenKaiFuJiaNianHua() { 
		// This face opens with no data set on its mediator.
		if (null == kaiFuJiaNianHuaMdt) { 
			ALDAREX.UIMgr.Register(kaiFuJiaNianHuaMdt = new KaiFuJiaNianHuaFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(kaiFuJiaNianHuaMdt.uiData); 
	}
	public void CloseKaiFuJiaNianHua(){ 
		if(null != kaiFuJiaNianHuaMdt){
			ALDAREX.UIMgr.Close(kaiFuJiaNianHuaMdt.uiData); 
		} 
	}

	//开服嘉年华目标奖励
	public void OpenJnhMuBiaoJiangLi() { 
		// This target-reward face has its own field and mediator, separate from
		// kaiFuJiaNianHuaMdt, so the two can be opened and closed independently.
		if (null == jnhMuBiaoJiangLiMdt) { 
			ALDAREX.UIMgr.Register(jnhMuBiaoJiangLiMdt = new JNHMuBiaoJiangLiFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(jnhMuBiaoJiangLiMdt.uiData); 
	}
	public void CloseJnhMuBiaoJiangLi(){ 
		if(null != jnhMuBiaoJiangLiMdt){
			ALDAREX.UIMgr.Close(jnhMuBiaoJiangLiMdt.uiData); 
		} 
	}

	//修改玩家名字
	public void OpenPlayerChangeNameFace() { 
		// The name-change face opens with no data set.
		if (null == playerChangeNameFaceMdt) { 
			ALDAREX.UIMgr.Register(playerChangeNameFaceMdt = new PlayerChangeNameFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(playerChangeNameFaceMdt.uiData); 
	}
	public void ClosePlayerChangeNameFace(){ 
		if(null != playerChangeNameFaceMdt){
			ALDAREX.UIMgr.Close(playerChangeNameFaceMdt.uiData); 
		} 
	}
	
	// 修改玩家头像
	public void OpenPlayerChangeHeadIconFace(int type=0) { 
		// Calling with no argument passes 0 to SetData. Because SetData runs on every open, an
		// argument-free call sends 0 rather than keeping the type from the last call.
		if (null == playerChangeHeadIconFaceMdt) { 
			ALDAREX.UIMgr.Register(playerChangeHeadIconFaceMdt = new PlayerChangeHeadIconFaceMdt()); 
		}
		playerChangeHeadIconFaceMdt.SetData(type);
		ALDAREX.UIMgr.Open(playerChangeHeadIconFaceMdt.uiData); 
	}
	public void ClosePlayerChangeHeadIconFace(){ 
		if(null != playerChangeHeadIconFaceMdt){
			ALDAREX.UIMgr.Close(playerChangeHeadIconFaceMdt.uiData); 
		} 
	}
	
	/// <summary>
	/// vip 查看
	/// </summary>
	public void OpenVipPopFace() { 
		// The VIP face opens with no data set.
		if (null == vipPopFaceMdt) { 
			ALDAREX.UIMgr.Register(vipPopFaceMdt = new VipPopFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(vipPopFaceMdt.uiData); 
	}
	public void CloseVipPopFace(){ 
		if(null != vipPopFaceMdt){
			ALDAREX.UIMgr.Close(vipPopFaceMdt.uiData); 
		} 
	}	
	/// <summary>
	/// 势力促销活动
	/// </summary>
	public void OpenShiLiSaleFace() { 
		// The promotion face opens with no data set.
		if (null == shiLiSaleFaceMdt) { 
			ALDAREX.UIMgr.Register(shiLiSaleFaceMdt = new ShiLiSaleFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(shiLiSaleFaceMdt.uiData); 
	}
	public void CloseShiLiSaleFace(){ 
		if(null != shiLiSaleFaceMdt){
			ALDAREX.UIMgr.Close(shiLiSaleFaceMdt.uiData); 
		} 
	}	
	/// <summary>
	/// 个人竞技场界面
	/// </summary>
	public void OpenPvpFace() { 
		// The arena face opens with no data set.
		if (null == pvpMdt) { 
			ALDAREX.UIMgr.Register(pvpMdt = new PvpFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(pvpMdt.uiData); 
	}
	public void ClosePvpFace(){ 
		if(null != pvpMdt){
			ALDAREX.UIMgr.Close(pvpMdt.uiData); 
		} 
	}
	/// <summary>
	/// 权势系统
	/// </summary>
	public void OpenFightForFace() { 
		
		// CloseFightFace is the closer for this face; it uses the same fightforMdt field even
		// though its name differs from this opener's.
		if (null == fightforMdt) { 
			ALDAREX.UIMgr.Register(fightforMdt = new FightforFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(fightforMdt.uiData); 
	}
	/// <summary>
	/// This closes the mediator that OpenFightForFace registers.
	/// </summary>
	public void CloseFightFace(){ 
		
		if(null != fightforMdt){
			ALDAREX.UIMgr.Close(fightforMdt.uiData); 
		} 
	}

	public void OpenOfficeInfoFace(FightforOfficeData data)
	{
		// The office data is handed to SetData on each open, replacing whatever the reused
		// mediator was given before.
		if (null == officeInfoMdt) { 
			ALDAREX.UIMgr.Register(officeInfoMdt = new OfficeInfoFaceMdt()); 
		}
		officeInfoMdt.SetData (data);
		ALDAREX.UIMgr.Open(officeInfoMdt.uiData); 
	}
	public void CloseOfficeInfoFace(){ 
		if(null != officeInfoMdt){
			ALDAREX.UIMgr.Close(officeInfoMdt.uiData); 
		} 
	}

	/// <summary>
	/// 我的官阶权势
	/// </summary>
	public void OpenMyOfficeFace()
	{
		// My-office, record and promotion faces each keep their own mediator field and open with
		// no data set.
		if (null == myOfficeMdt) { 
			ALDAREX.UIMgr.Register(myOfficeMdt = new MyOfficeFaceMdt()); 
		}

		ALDAREX.UIMgr.Open(myOfficeMdt.uiData); 
	}
	public void CloseMyOfficeFace(){ 
		if(null != myOfficeMdt){
			ALDAREX.UIMgr.Close(myOfficeMdt.uiData); 
		} 
	}

	/// <summary>
	/// 查看战报权势
	/// </summary>
	public void OpenRecordFace()
	{
		// The record face opens with no data set.
		if (null == recordMdt) { 
			ALDAREX.UIMgr.Register(recordMdt = new RecordFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(recordMdt.uiData); 
	}
	public void CloseRecordFace(){ 
		if(null != recordMdt){
			ALDAREX.UIMgr.Close(recordMdt.uiData); 
		} 
	}
	/// <summary>
	/// 升官发财系统促销界面
	/// </summary>
	public void OpenPromotionPopupFace() { 
		// The field is named promotionPopupMdt, but the type it holds is FFPromotionPopupFaceMdt.
		if (null == promotionPopupMdt) { 
			ALDAREX.UIMgr.Register(promotionPopupMdt = new FFPromotionPopupFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(promotionPopupMdt.uiData); 
	}
	public void ClosePromotionPopupFace(){ 
		if(null != promotionPopupMdt){
			ALDAREX.UIMgr.Close(promotionPopupMdt.uiData); 
		} 
	}

	//summary on fightfor finish
	public void OpenFightforFinishFace(params object[] datas) { 
		// The params array goes to SetData unchanged; a call with no values sends an empty array.
		if(null == fightforFinishMdt){
			ALDAREX.UIMgr.Register(fightforFinishMdt=new FightforFinishFaceMdt()); 
		}
		fightforFinishMdt.SetData(datas);
		ALDAREX.UIMgr.Open(fightforFinishMdt.uiData); 
	}
	public void CloseFightforFinishFace(){ 
		if(null != fightforFinishMdt){
			ALDAREX.UIMgr.Close(fightforFinishMdt.uiData); 
		} 
	}

	/// <summary>
	/// 历史副本
	/// </summary>
	public void OpenShiliFubenFace()
	{
		// The dungeon face opens with no data set.
		if (null == shiliFubenFaceMdt) { 
			ALDAREX.UIMgr.Register(shiliFubenFaceMdt = new ShiliFubenFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(shiliFubenFaceMdt.uiData); 
	}
	public void CloseShiliFubenFace(){ 
		if(null != shiliFubenFaceMdt){
			ALDAREX.UIMgr.Close(shiliFubenFaceMdt.uiData); 
		} 
	}

	/// <summary>
	/// 奖励伤害排行榜
	/// </summary>
	public void OpenShiliBossHurtChartsFace()
	{
		// The damage-chart face opens with no data set.
		if (null == shiliBossHurtChartsFaceMdt) { 
			ALDAREX.UIMgr.Register(shiliBossHurtChartsFaceMdt = new ShiliBossHurtChartsFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(shiliBossHurtChartsFaceMdt.uiData); 
	}
	public void CloseShiliBossHurtChartsFace(){ 
		if(null != shiliBossHurtChartsFaceMdt){
			ALDAREX.UIMgr.Close(shiliBossHurtChartsFaceMdt.uiData); 
		} 
	}

	public void OpenShiliFubenInfoFace()
	{
		// The dungeon info face opens with no data set.
		if (null == shiliFubenInfoFaceMdt) { 
			ALDAREX.UIMgr.Register(shiliFubenInfoFaceMdt = new ShiliFubenInfoFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(shiliFubenInfoFaceMdt.uiData); 
	}
		
	public void CloseShiliFubenInfoFace(){ 
		if(null != shiliFubenInfoFaceMdt){
			ALDAREX.UIMgr.Close(shiliFubenInfoFaceMdt.uiData); 
		} 
	}

	/// <summary>
	/// The opener and closer for this face start with a lower-case "shili" in their names; callers
	/// must use that exact spelling.
	/// </summary>
	public void OpenshiliFuBenResetFace()
	{
		// The reset face opens with no data set.
		if (null == shiliFuBenResetFaceMdt) { 
			ALDAREX.UIMgr.Register(shiliFuBenResetFaceMdt = new ShiliFuBenResetFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(shiliFuBenResetFaceMdt.uiData); 
	}
		
	public void CloseshiliFuBenResetFace(){ 
		if(null != shiliFuBenResetFaceMdt){
			ALDAREX.UIMgr.Close(shiliFuBenResetFaceMdt.uiData); 
		} 
	}

	//summary on reward 通用奖励界面
	public void OpenJiangLiNeiRongFaceMdt(params object[] datas) { 
		// Both method names end in "Mdt", but like the others they open and close the face through
		// the field's uiData.
		if(null == jiangLiNeiRongFaceMdt){
			ALDAREX.UIMgr.Register(jiangLiNeiRongFaceMdt=new JiangLiNeiRongFaceMdt()); 
		}
		jiangLiNeiRongFaceMdt.SetData(datas);
		ALDAREX.UIMgr.Open(jiangLiNeiRongFaceMdt.uiData); 
	}
	public void CloseJiangLiNeiRongFaceMdt(){ 
		if(null != jiangLiNeiRongFaceMdt){
			ALDAREX.UIMgr.Close(jiangLiNeiRongFaceMdt.uiData); 
		} 
	}
	
	/// <summary>
	/// The team list is handed to SetData on every open, before Open.
	/// </summary>
	public void OpenTeamReinInfoFace(List<int> teamList) 
	{
		if (null == teamReinInfoFaceMdt){ 
			ALDAREX.UIMgr.Register(teamReinInfoFaceMdt=new TeamReinInfoFaceMdt()); 
		}

		teamReinInfoFaceMdt.SetData(teamList);
		ALDAREX.UIMgr.Open(teamReinInfoFaceMdt.uiData); 
	}
	public void CloseTeamReinInfoFace()
	{ 
		if(null != teamReinInfoFaceMdt){
			ALDAREX.UIMgr.Close(teamReinInfoFaceMdt.uiData); 
		} 
	}

	public void OpenRewardChoiceFace()
	{
		// The reward-choice face opens with no data set.
		if (null == rewardChoiceFaceMdt) { 
			ALDAREX.UIMgr.Register(rewardChoiceFaceMdt = new RewardChoiceFaceMdt()); 
		}

		ALDAREX.UIMgr.Open(rewardChoiceFaceMdt.uiData); 
	}
	public void CloseRewardChoiceFace()
	{
		if(null != rewardChoiceFaceMdt){
			ALDAREX.UIMgr.Close(rewardChoiceFaceMdt.uiData); 
		} 
	}

	/////////////////////////////////////////////////////////////
	/// 势力战相关
	/////////////////////////////////////////////////////////////
	//势力主面板
	public void OpenCampFightMainFace()
	{
		// IsOpenTalk(true) is checked before registration. A false result returns early, leaving
		// the camp-fight main face unregistered and unopened. The other camp-fight openers below
		// do not make this check.
		if(!ALDAREX.GameDataMgr.campFightData.IsOpenTalk(true))
			return;

		if (null == campFightMainMdt) { 
			ALDAREX.UIMgr.Register(campFightMainMdt = new CampFightMainFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(campFightMainMdt.uiData); 
	}
	
	public void CloseCampFightMainFace(){ 
		if(null != campFightMainMdt){
			ALDAREX.UIMgr.Close(campFightMainMdt.uiData); 
		} 
	}

	/// <summary>
	/// 势力战完成界面
	/// </summary>
	public void OpenCampFightFinishFace(params object[] args)
    {
		if (null == campFightFinishMdt) { 
			ALDAREX.UIMgr.Register(campFightFinishMdt = new CampFightFinishFaceMdt()); 
		}

		// The params array goes to SetData before Open on each call.
		campFightFinishMdt.SetData(args);	
		ALDAREX.UIMgr.Open(campFightFinishMdt.uiData); 
	}

	public void CloseCampFightFinishFace()
	{ 
		if(null != campFightFinishMdt){
			ALDAREX.UIMgr.Close(campFightFinishMdt.uiData); 
		} 
	}

	/// <summary>
	/// 势力战排行奖励界面
	/// </summary>
	public void OpenCampFightRewardsFace()
	{
		// The rewards face opens with no data set.
		if (null == campFightRewardsMdt) { 
			ALDAREX.UIMgr.Register(campFightRewardsMdt = new CampFightRewardsFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(campFightRewardsMdt.uiData); 
	}
		
	public void CloseCampFightRewardsFace(){ 
		if(null != campFightRewardsMdt){
			ALDAREX.UIMgr.Close(campFightRewardsMdt.uiData); 
		} 
	}

	/// <summary>
	/// 势力战国战排行界面
	/// </summary>
	public void OpenCampFightRankingFace()
	{
		// The ranking face opens with no data set.
		if (null == campFightRankingMdt) { 
			ALDAREX.UIMgr.Register(campFightRankingMdt = new CampFightRankingFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(campFightRankingMdt.uiData); 
	}
		
	public void CloseCampFightRankingFace(){ 
		if(null != campFightRankingMdt){
			ALDAREX.UIMgr.Close(campFightRankingMdt.uiData); 
		} 
	}

	/// <summary>
	/// 势力战加属性界面
	/// </summary>
	public void OpenCampFightAddAttributeFace(CF_ADD_ATTRIBUTE_TYPE openType=CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute)
	{
		// Calling with no argument passes CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute. SetData
		// runs on every open, so an argument-free call always sends that default rather than the
		// last type used.
		if (null == campFightAddAttributeMdt) { 
			ALDAREX.UIMgr.Register(campFightAddAttributeMdt = new CampFightAddAttributeFaceMdt()); 
		}
		campFightAddAttributeMdt.SetData(openType);	
		ALDAREX.UIMgr.Open(campFightAddAttributeMdt.uiData); 
	}

	public void CloseCampFightAddAttributeFace()
	{ 
		if(null != campFightAddAttributeMdt){
			ALDAREX.UIMgr.Close(campFightAddAttributeMdt.uiData); 
		} 
	}

	/// <summary>
	/// 查看阵容界面
	/// </summary>
	public void OpenCampFightLookTeamFace(List<CampFightTeamData> dataList)
	{
		if (null == campFightLookTeamMdt) { 
			ALDAREX.UIMgr.Register(campFightLookTeamMdt = new CampFightLookTeamFaceMdt()); 
		}
		// The team data list reaches SetData before Open on each call.
		campFightLookTeamMdt.SetData(dataList);	
		ALDAREX.UIMgr.Open(campFightLookTeamMdt.uiData); 
	}

	public void CloseCampFightLookTeamFace()
	{ 
		if(null != campFightLookTeamMdt){
			ALDAREX.UIMgr.Close(campFightLookTeamMdt.uiData); 
		} 
	}


	/// <summary>
	/// 我的战况界面
	/// </summary>
	public void OpenCampFightMyFightFace()
	{
		// The my-fight face opens with no data set.
		if (null == campFightMyFightMdt) { 
			ALDAREX.UIMgr.Register(campFightMyFightMdt = new CampFightMyFightFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(campFightMyFightMdt.uiData); 
	}

	public void CloseCampFightMyFightFace()
	{ 
		if(null != campFightMyFightMdt){
			ALDAREX.UIMgr.Close(campFightMyFightMdt.uiData); 
		} 
	}

	/// <summary>
	/// 州信息界面
	/// </summary>
	public void OpenCampFightCityInfoFace(CITY_ID cityId,List<CampFightTeamData> tdList)
	{
		if (null == campFightCityInfoMdt) { 
			ALDAREX.UIMgr.Register(campFightCityInfoMdt = new CampFightCityInfoFaceMdt()); 
		}
		// The city id and team list are passed together, in that order, so both are replaced on
		// every open.
		campFightCityInfoMdt.SetData(cityId,tdList);	
		ALDAREX.UIMgr.Open(campFightCityInfoMdt.uiData); 
	}

	public void CloseCampFightCityInfoFace()
	{ 
		if(null != campFightCityInfoMdt){
			ALDAREX.UIMgr.Close(campFightCityInfoMdt.uiData); 
		} 
	}

	/// <summary>
	/// 选择阵容界面
	/// </summary>
	public void OpenCampFightSeleteTeamFace(CITY_ID cityId)
	{
		if (null == campFightSeleteTeamMdt) { 
			ALDAREX.UIMgr.Register(campFightSeleteTeamMdt = new CampFightSeleteTeamFaceMdt()); 
		}
		// The chosen city id goes to SetData before Open.
		campFightSeleteTeamMdt.SetData(cityId);	
		ALDAREX.UIMgr.Open(campFightSeleteTeamMdt.uiData); 
	}

	public void CloseCampFightSeleteTeamFace()
	{ 
		if(null != campFightSeleteTeamMdt){
			ALDAREX.UIMgr.Close(campFightSeleteTeamMdt.uiData); 
		} 
	}

	/// <summary>
	/// 城队伍查看界面
	/// </summary>
	public void OpenCampFightTeamInfoFace(List<CFPlayerUnit> playerList)
	{
		if (null == campFightTeamInfoMdt) { 
			ALDAREX.UIMgr.Register(campFightTeamInfoMdt = new CampFightTeamInfoFaceMdt()); 
		}
		// The player list goes to SetData before Open.
		campFightTeamInfoMdt.SetData(playerList);	
		ALDAREX.UIMgr.Open(campFightTeamInfoMdt.uiData); 
	}

	public void CloseCampFightTeamInfoFace()
	{ 
		if(null != campFightTeamInfoMdt){
			ALDAREX.UIMgr.Close(campFightTeamInfoMdt.uiData); 
		} 
	}

	/// <summary>
	/// 城报名界面
	/// </summary>
	public void OpenCampFightSignCityFace()
	{
		// The sign-up face opens with no city data; the join face below takes a CITY_ID instead.
		if (null == campFightSignCityMdt) { 
			ALDAREX.UIMgr.Register(campFightSignCityMdt = new CampFightSignCityFaceMdt()); 
		}

		ALDAREX.UIMgr.Open(campFightSignCityMdt.uiData); 
	}

	public void CloseCampFightSignCityFace()
    {
		if (null != campFightSignCityMdt)
		{
			ALDAREX.UIMgr.Close(campFightSignCityMdt.uiData);
		}
	}

	/// <summary>
	/// 城报名界面
	/// </summary>
	public void OpenCampFightJoinCityFace(CITY_ID city)
	{
		if (null == campFightJoinCityMdt) { 
			ALDAREX.UIMgr.Register(campFightJoinCityMdt = new CampFightJoinCityFaceMdt()); 
		}
		// The city goes to SetData before Open, so reopening for another city replaces the earlier
		// one.
		campFightJoinCityMdt.SetData(city);
		ALDAREX.UIMgr.Open(campFightJoinCityMdt.uiData); 
	}

	public void CloseCampFightJoinCityFace()
	{
		if(null != campFightJoinCityMdt){
			ALDAREX.UIMgr.Close(campFightJoinCityMdt.uiData); 
		} 
	}

	/// <summary>
	/// 跨服势力战，对战前界面
	/// </summary>
	public void OpenCampFightingReadyFace(CFPlayerUnit enemuUnit)
    {
		if (null == campFightingReadyMdt) { 
			ALDAREX.UIMgr.Register(campFightingReadyMdt = new CampFightingReadyFaceMdt()); 
		}

		// This mediator takes the enemy unit through SetDate, before Open.
		campFightingReadyMdt.SetDate(enemuUnit);
		ALDAREX.UIMgr.Open(campFightingReadyMdt.uiData); 
	}

	public void CloseCampFightingReadyFace()
    {
		if (null != campFightingReadyMdt)
		{
			ALDAREX.UIMgr.Close(campFightingReadyMdt.uiData);
		}
	}

	public void OpenZhanLiBiPinFace()
	{
		// This face opens with no data set.
		if (null == zhanLiBiPinFaceMdt) { 
			ALDAREX.UIMgr.Register(zhanLiBiPinFaceMdt = new ZhanLiBiPinFaceMdt()); 
		}
		
		ALDAREX.UIMgr.Open(zhanLiBiPinFaceMdt.uiData); 
	}
	public void CloseZhanLiBiPinFace(){ 
		if(null != zhanLiBiPinFaceMdt){
			ALDAREX.UIMgr.Close(zhanLiBiPinFaceMdt.uiData); 
		} 
	}
	/// <summary>
	/// 野外被抢答题界面
	/// </summary>
	public void OpenWildernessAnswerFace(int _id ,int AIid = 0) { 
		if (null == wildernessAnswerFaceMdt) { 
			ALDAREX.UIMgr.Register(wildernessAnswerFaceMdt = new WildernessAnswerFaceMdt()); 
		}
		// The id and AIid are passed in that order. A call without a second argument sends 0 for
		// AIid rather than the previous value.
		wildernessAnswerFaceMdt.SetData(_id,AIid);
		ALDAREX.UIMgr.Open(wildernessAnswerFaceMdt.uiData); 
	}
	public void CloseWildernessAnswerFace(){ 
		if(null != wildernessAnswerFaceMdt){
			ALDAREX.UIMgr.Close(wildernessAnswerFaceMdt.uiData); 
		} 
	}

	//财神活动
	public void OpenCaiShenFace(params object[] datas) { 
		if(null == caiShenFaceMdt){
			ALDAREX.UIMgr.Register(caiShenFaceMdt=new CaiShenFaceMdt()); 
		}
		// The params array goes to SetData before Open on each call.
		caiShenFaceMdt.SetData(datas);
		ALDAREX.UIMgr.Open(caiShenFaceMdt.uiData); 
	}
	public void CloseCaiShenFace(){ 
		if(null != caiShenFaceMdt){
			ALDAREX.UIMgr.Close(caiShenFaceMdt.uiData); 
		} 
	}

	//势力红包活动
	public void OpenXiTongQiangHongBaoFace() 
	{ 
		// The red-packet face opens with no data set.
		if (null == xiTongQiangHongBaoMdt) { 
			ALDAREX.UIMgr.Register(xiTongQiangHongBaoMdt = new XiTongQiangHongBaoFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(xiTongQiangHongBaoMdt.uiData); 
	}
	public void CloseXiTongQiangHongBaoFace(){ 
		if(null != xiTongQiangHongBaoMdt){
			ALDAREX.UIMgr.Close(xiTongQiangHongBaoMdt.uiData); 
		} 
	}

	//限时宝箱活动
	public void OpenXianShiBaoXiangFace(params object[] datas) { 
		// The timed-box face and its help, card and box-reward faces each keep their own mediator,
		// so closing one leaves the others as they are.
		if(null == xianShiBaoXiangFaceMdt){
			ALDAREX.UIMgr.Register(xianShiBaoXiangFaceMdt=new XianShiBaoXiangFaceMdt()); 
		}
		xianShiBaoXiangFaceMdt.SetData(datas);
		ALDAREX.UIMgr.Open(xianShiBaoXiangFaceMdt.uiData); 
	}
	public void CloseXianShiBaoXiangFace(){ 
		if(null != xianShiBaoXiangFaceMdt){
			ALDAREX.UIMgr.Close(xianShiBaoXiangFaceMdt.uiData); 
		} 
	}

	//限时宝箱活动帮助界面
	public void OpenXianShiBaoXiangHelpInfoFace(params object[] datas) { 
		if(null == xianshibaoxiangHelpInfoMdt){
			ALDAREX.UIMgr.Register(xianshibaoxiangHelpInfoMdt=new XianShiBaoXiangHelpInfoFaceMdt()); 
		}
		// The params array goes to SetData before Open.
		xianshibaoxiangHelpInfoMdt.SetData(datas);
		ALDAREX.UIMgr.Open(xianshibaoxiangHelpInfoMdt.uiData); 
	}
	public void CloseXianShiBaoXiangHelpInfoFace(){ 
		if(null != xianshibaoxiangHelpInfoMdt){
			ALDAREX.UIMgr.Close(xianshibaoxiangHelpInfoMdt.uiData); 
		} 
	}

	//限时宝箱活动翻牌界面
	public void OpenXianShiBaoXiangCardFace(params object[] datas) { 
		if(null == xianshibaoxiangCardMdt){
			ALDAREX.UIMgr.Register(xianshibaoxiangCardMdt=new XianShiBaoXiangCardFaceMdt()); 
		}
		// The params array goes to SetData before Open.
		xianshibaoxiangCardMdt.SetData(datas);
		ALDAREX.UIMgr.Open(xianshibaoxiangCardMdt.uiData); 
	}
	public void CloseXianShiBaoXiangCardFace(){ 
		if(null != xianshibaoxiangCardMdt){
			ALDAREX.UIMgr.Close(xianshibaoxiangCardMdt.uiData); 
		} 
	}


	//限时宝箱活动领宝箱界面
	public void OpenXianShiBaoXiangBoxRewardFace(params object[] datas) { 
		if(null == xianshibaoxiangBoxRewardsMdt){
			ALDAREX.UIMgr.Register(xianshibaoxiangBoxRewardsMdt=new XianShiBaoXiangBoxRewardsFaceMdt()); 
		}
		// The field is named xianshibaoxiangBoxRewardsMdt, with "Rewards", while the methods say
		// "Reward".
		xianshibaoxiangBoxRewardsMdt.SetData(datas);
		ALDAREX.UIMgr.Open(xianshibaoxiangBoxRewardsMdt.uiData); 
	}
	public void CloseXianShiBaoXiangBoxRewardFace(){ 
		if(null != xianshibaoxiangBoxRewardsMdt){
			ALDAREX.UIMgr.Close(xianshibaoxiangBoxRewardsMdt.uiData); 
		} 
	}

	/// <summary>
	/// 选服
	/// </summary>
	public void OpenLoginSeleAreaNewFace() { 
		// The server-select face opens with no data set.
		if (null == loginSeletAreaNewMdt) { 
			ALDAREX.UIMgr.Register(loginSeletAreaNewMdt = new LoginSeletAreaNewMdt()); 
		}
		ALDAREX.UIMgr.Open(loginSeletAreaNewMdt.uiData); 
	}
	public void CloseLoginSeleAreaNewFace(){ 
		if(null != loginSeletAreaNewMdt){
			ALDAREX.UIMgr.Close(loginSeletAreaNewMdt.uiData); 
		} 
	}

	//登录公告
	public void OpenBulletinFace() { 
		// The bulletin face opens with no data set.
		if(null == bulletinFaceMdt){
			ALDAREX.UIMgr.Register(bulletinFaceMdt=new BulletinFaceMdt()); 
		}
		ALDAREX.UIMgr.Open(bulletinFaceMdt.uiData); 
	}
	public void CloseBulletinFace(){ 
		if(null != bulletinFaceMdt){
			ALDAREX.UIMgr.Close(bulletinFaceMdt.uiData); 
		} 
	}

	//协议界面
	public void OpenUserAgreementsFace(int type, int tempid,string companyName) { 
		if(null == userAgreementsFaceMdt){
			ALDAREX.UIMgr.Register(userAgreementsFaceMdt = new UserAgreementsFaceMdt()); 
		}
		// The three arguments are packed into a new object array in the order type, tempid,
		// companyName, so SetData receives one array like the params-based openers do. Example: a
		// call with 2, 7 and a name sends {2, 7, name}, with the two ints boxed.
		userAgreementsFaceMdt.SetData(new object[]{type,tempid,companyName});
		ALDAREX.UIMgr.Open(userAgreementsFaceMdt.uiData); 
	}
	public void CloseUserAgreementsFace(){ 
		// Closing before any open finds the field null and does nothing, the same as every other
		// close method in this class.
		if(null != userAgreementsFaceMdt){
			ALDAREX.UIMgr.Close(userAgreementsFaceMdt.uiData); 
		} 
	}
}

/*generate end*/
