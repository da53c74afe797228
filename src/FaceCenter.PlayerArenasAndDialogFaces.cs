public partial class FaceCenter
{
  /// <summary>
  /// Each Close method checks for null so that closing a screen that was never opened does nothing
  /// instead of throwing; the controller stays registered and is reused on the next open.
  /// </summary>
  public void CloseSuperGift(){
        // Close is given the same uiData descriptor that the controller's Open used, so the
        // manager matches the close to the panel that was opened rather than to a new one.
        if(superGiftMdt!=null)
            ALDAREX.UIMgr.Close(superGiftMdt.uiData);
    }
    
    /// <summary>
    /// Lazy creation: the controller is built and registered once on first open, and the same
    /// instance is reused afterwards, so registration happens at most once per screen.
    /// </summary>
    public void OpenRechargeingWhirl(uint cardID=0){
        // On the first call the field is null, so a controller is built, stored, registered and
        // then opened; on every later call only Open runs. The assignment inside the Register
        // argument is evaluated before Register is called, so the field already holds the new
        // controller while registration runs.
        if(rechargeingWhirlMdt==null)
            ALDAREX.UIMgr.Register(rechargeingWhirlMdt=new RechargeingWhirlFaceMdt());
        // Open is sent on every call, even while the panel is already showing; this method does
        // not track whether it is open, so repeated calls each reach the manager.
        ALDAREX.UIMgr.Open(rechargeingWhirlMdt.uiData);
    }
    
    public void CloseRechargeingWhirl(){
        if(rechargeingWhirlMdt!=null)
            ALDAREX.UIMgr.Close(rechargeingWhirlMdt.uiData);
    }

    /// <summary>
    /// 打开开始动画
    /// </summary>
    public void OpenStartAni(int type){
        // StartAniMdt is constructed only on the first call, so its constructor runs once however
        // many times the animation is opened. For example, OpenStartAni(1) then OpenStartAni(2)
        // constructs once, registers once and opens twice.
        if(startAniMdt==null)
            ALDAREX.UIMgr.Register(startAniMdt=new StartAniMdt());
        // type is stored on the controller after registration but before Open, so the animation
        // sees the value passed in this call; it is kept for later opens until overwritten.
        startAniMdt.type=type;
        ALDAREX.UIMgr.Open(startAniMdt.uiData);
    }
    
    public void CloseStartAni(){
        if(startAniMdt!=null)
            ALDAREX.UIMgr.Close(startAniMdt.uiData);
    }

    /// <summary>
    /// 打开玩家头像选择面板
    /// </summary>
    public void OpenPlayerFace(){
        // No data is stored on this controller before Open, so a second call sends the manager
        // exactly what the first did, minus the registration.
        if(playerFaceMdt==null)
            ALDAREX.UIMgr.Register(playerFaceMdt=new PlayerFaceMdt());
        ALDAREX.UIMgr.Open(playerFaceMdt.uiData);
    }
    
    /// <summary>
    /// 关闭玩家头像选择面板
    /// </summary>
    public void ClosePlayerFace(){
        // Only the field's null state is checked, so two closes in a row both reach the manager;
        // whether the second one does anything is up to the manager.
        if(playerFaceMdt!=null)
            ALDAREX.UIMgr.Close(playerFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开设置界面
    /// </summary>
    public void OpenPlayerSystemSetFace(){
        // The field name is spelled palyerSystemSetFaceMdt and must be used as written.
        if(palyerSystemSetFaceMdt==null)
            ALDAREX.UIMgr.Register(palyerSystemSetFaceMdt=new PlayerSystemSetFaceMdt());
        // Open uses the uiData of the instance just stored, so the field and the panel opened
        // always belong to the same controller.
        ALDAREX.UIMgr.Open(palyerSystemSetFaceMdt.uiData);
    }

    public void ClosePlayerSystemSetFace(){
        if(palyerSystemSetFaceMdt!=null)
            ALDAREX.UIMgr.Close(palyerSystemSetFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开帮助窗口
    /// </summary>
    /// <param name="tile">标题</param>
    /// <param name="file">内容</param>
    public void OpenHelpFace(string tile,string file){
        // Registration happens before helpData is written, so on the first call the controller is
        // registered while helpData still holds the previous call's title and file.
        if(helpMdt==null)
            ALDAREX.UIMgr.Register(helpMdt=new HelpFace());
        // Title and content go into the shared helpData instead of the controller, and are set
        // before Open so the panel reads this call's values; the last caller's values win.
        ALDAREX.GameDataMgr.helpData.Tile=tile;
        ALDAREX.GameDataMgr.helpData.File=file;
        ALDAREX.UIMgr.Open(helpMdt.uiData);
    }
    /// <summary>
    /// 关闭帮助窗口
    /// </summary>
    public void CloseHelpFace()
    {
        // Closing leaves helpData.Tile and helpData.File untouched; they change only when
        // OpenHelpFace is called again, so CloseHelpFace followed by OpenHelpFace with a new pair
        // shows the new pair.
        if (helpMdt != null)
            ALDAREX.UIMgr.Close(helpMdt.uiData);
    }
    
    /// <summary>
    /// 打开服务器选择界面
    /// </summary>
    public void OpenSeleteAreaFace()
    {
        // The server selection controller's class does not end in Mdt like most of the others
        // here, but it goes through the same register-once, open-every-time path.
        if (seleteAreaMdt == null)
            ALDAREX.UIMgr.Register(seleteAreaMdt = new Login_selete_area());
        ALDAREX.UIMgr.Open(seleteAreaMdt.uiData);
    }

    public void CloseSeleteAreaFace()
    {
        if (seleteAreaMdt != null)
            ALDAREX.UIMgr.Close(seleteAreaMdt.uiData);
    }
    
    /// <summary>
    /// 打开乱斗场排名奖励面板
    /// </summary>
    public void OpenRankRewardFace(params object[] datas)
    {
        // Register runs before SetData, so on the first call SetData acts on a controller that the
        // manager already holds.
        if (rankRewardFaceMdt == null)
            ALDAREX.UIMgr.Register(rankRewardFaceMdt = new RankRewardFaceMdt());
        // SetData runs before Open on every call, so data from a previous open is replaced before
        // the panel is shown again; an empty params call passes an empty array.
        rankRewardFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(rankRewardFaceMdt.uiData);
    }

    public void CloseRankRewardFace()
    {
        if (rankRewardFaceMdt != null)
            ALDAREX.UIMgr.Close(rankRewardFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛战报
    /// </summary>
    public void OpenGrabInterServiceRewardFaceMdt(params object[] datas)
    {
        // datas reaches SetData as a single object array, not spread out. For example,
        // OpenGrabInterServiceRewardFaceMdt(null) passes a null array, so SetData receives null,
        // while OpenGrabInterServiceRewardFaceMdt((object)null) passes an array whose one element
        // is null.
        if (grabInterServiceRewardFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceRewardFaceMdt = new GrabInterServiceRewardFaceMdt());
        grabInterServiceRewardFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceRewardFaceMdt.uiData);
    }

    public void CloseGrabInterServiceRewardFaceMdt()
    {
        if (grabInterServiceRewardFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceRewardFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛报名界面
    /// </summary>
    public void OpenGrabInterServiceFaceMdt(params object[] datas)
    {
        // This screen's controller is held in its own field, so opening it neither reuses nor
        // replaces the controller of any other cross-server screen.
        if (grabInterServiceFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceFaceMdt = new GrabInterServiceFaceMdt());
        grabInterServiceFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceFaceMdt.uiData);
    }

    public void CloseGrabInterServiceFaceMdt()
    {
        if (grabInterServiceFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛排名
    /// </summary>
    public void OpenGrabInterServiceRankFaceMdt(params object[] datas)
    {
        // Values passed one by one are packed into a new array in argument order, so
        // OpenGrabInterServiceRankFaceMdt(a, b) gives SetData { a, b }; an existing object array
        // passed alone is handed on as that same array.
        if (grabInterServiceRankFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceRankFaceMdt = new GrabInterServiceRankFaceMdt());
        grabInterServiceRankFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceRankFaceMdt.uiData);
    }

    public void CloseGrabInterServiceRankFaceMdt()
    {
        if (grabInterServiceRankFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceRankFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛分组排名
    /// </summary>
    public void OpenGrabInterServiceAreaRankFace()
    {
        // Unlike the cross-server screens around it, this one takes no arguments and sets no data
        // on its controller before Open, so it is opened with the same descriptor every time.
        if (grabInterServiceAreaRankFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceAreaRankFaceMdt = new GrabInterServiceAreaRankFaceMdt());
        ALDAREX.UIMgr.Open(grabInterServiceAreaRankFaceMdt.uiData);
    }

    public void CloseGrabInterServiceAreaRankFace()
    {
        if (grabInterServiceAreaRankFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceAreaRankFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛膜拜
    /// </summary>
    public void OpenGrabInterServiceChildFaceMdt(params object[] datas)
    {
        // A string array passed alone converts to object[] and becomes datas itself, so its
        // strings arrive as separate elements; an int array passed alone cannot convert and
        // arrives as the single element of a new array.
        if (grabInterServiceChildFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceChildFaceMdt = new GrabInterServiceChildFaceMdt());
        grabInterServiceChildFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceChildFaceMdt.uiData);
    }

    public void CloseGrabInterServiceChildFaceMdt()
    {
        if (grabInterServiceChildFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceChildFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服争霸赛帮助界面
    /// </summary>
    public void OpenGrabInterServiceHelpFaceMdt(params object[] datas)
    {
        // This help screen is separate from OpenHelpFace: its content goes through SetData on its
        // own controller, not through the shared helpData.
        if (grabInterServiceHelpFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceHelpFaceMdt = new GrabInterServiceHelpFaceMdt());
        grabInterServiceHelpFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceHelpFaceMdt.uiData);
    }

    public void CloseGrabInterServiceHelpFaceMdt()
    {
        if (grabInterServiceHelpFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceHelpFaceMdt.uiData);
    }
    
	/// <summary>
    /// 打开跨服争霸赛分组选人界面
    /// </summary>
    public void OpenGrabInterServiceAreaFaceMdt(params object[] datas)
    {
        // Its close counterpart only sends uiData to the manager and never calls SetData, so the
        // data set here stays on the controller after closing.
        if (grabInterServiceAreaFaceMdt == null)
            ALDAREX.UIMgr.Register(grabInterServiceAreaFaceMdt = new GrabInterServiceAreaFaceMdt());
        grabInterServiceAreaFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(grabInterServiceAreaFaceMdt.uiData);
    }

    public void CloseGrabInterServiceAreaFaceMdt()
    {
        if (grabInterServiceAreaFaceMdt != null)
            ALDAREX.UIMgr.Close(grabInterServiceAreaFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场-小鬼开宝箱
    /// </summary>
    public void OpenKruunnuSweedInfoFaceMdt(params object[] datas)
    {
        // The controller is built with no constructor arguments, so datas reaches it only through
        // SetData.
        if (kruunnuSweedInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuSweedInfoFaceMdt = new KruunnuSweedInfoFaceMdt());
        kruunnuSweedInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(kruunnuSweedInfoFaceMdt.uiData);
    }

    public void CloseKruunnuSweedInfoFaceMdt()
    {
        if (kruunnuSweedInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuSweedInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场-获得神装界面
    /// </summary>
    public void OpenKruunnuWinFaceMdt(params object[] datas)
    {
        // The field is spelled kruunuWinFaceMdt, while the method names use Kruunnu.
        if (kruunuWinFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunuWinFaceMdt = new KruunuWinFaceMdt());
        // The class KruunuWinFaceMdt shares the field's single-n spelling, so a search for Kruunnu
        // finds the methods but not the field or the class.
        kruunuWinFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(kruunuWinFaceMdt.uiData);
    }

    public void CloseKruunnuWinFaceMdt()
    {
        if (kruunuWinFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunuWinFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场-神装奖励界面
    /// </summary>
    public void OpenKruunnuRewardsFaceMdt(params object[] datas)
    {
        if (kruunnuRewardsFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuRewardsFaceMdt = new KruunnuRewardsFaceMdt());
        kruunnuRewardsFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(kruunnuRewardsFaceMdt.uiData);
    }

    public void CloseKruunnuRewardsFaceMdt()
    {
        if (kruunnuRewardsFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuRewardsFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场藏宝图
    /// </summary>
    public void OpenKruunnuHideBoxFaceMdt()
    {
        // This screen takes no arguments and sets nothing on its controller before Open, so
        // repeated calls send the manager the same Open each time.
        if (kruunnuHideBoxFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuHideBoxFaceMdt = new KruunnuHideBoxFaceMdt());
        ALDAREX.UIMgr.Open(kruunnuHideBoxFaceMdt.uiData);
    }

    public void CloseKruunnuHideBoxFaceMdt()
    {
        if (kruunnuHideBoxFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuHideBoxFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场主界面
    /// </summary>
    public void OpenKruunnuFaceMdt(params object[] datas)
    {
        // datas is accepted here but never passed on, unlike the other arena screens that call
        // SetData.
        if (kruunnuFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuFaceMdt = new KruunnuFaceMdt());
        ALDAREX.UIMgr.Open(kruunnuFaceMdt.uiData);
    }

    public void CloseKruunnuFaceMdt()
    {
        if (kruunnuFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场过关界面
    /// </summary>
    public void OpenKruunnuInfoFaceMdt(params object[] datas)
    {
        if (kruunnuInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuInfoFaceMdt = new KruunnuInfoFaceMdt());
        kruunnuInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(kruunnuInfoFaceMdt.uiData);
    }

    public void CloseKruunnuInfoFaceMdt()
    {
        if (kruunnuInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场奖励预览界面
    /// </summary>
    public void OpenKruunnuRewardInfoFaceMdt(params object[] data)
    {
        // The params array here is named data rather than datas; it is forwarded to SetData in the
        // same way.
        if (kruunnuRewardInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuRewardInfoFaceMdt = new KruunnuRewardInfoFaceMdt());
        kruunnuRewardInfoFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(kruunnuRewardInfoFaceMdt.uiData);
    }

    public void CloseKruunnuRewardInfoFaceMdt()
    {
        if (kruunnuRewardInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuRewardInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开俺的决斗场buff选择界面
    /// </summary>
    public void OpenKruunnuBuffInfoFaceMdt(params object[] datas)
    {
        // datas is forwarded without any length or type check here, so a wrong count or element
        // type is only met inside SetData.
        if (kruunnuBuffInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(kruunnuBuffInfoFaceMdt = new KruunnuBuffInfoFaceMdt());
        kruunnuBuffInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(kruunnuBuffInfoFaceMdt.uiData);
    }

    public void CloseKruunnuBuffInfoFaceMdt()
    {
        if (kruunnuBuffInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(kruunnuBuffInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开伤害统计信息面板
    /// </summary>
    public void OpenHurtInfoFace(params object[] datas)
    {
        // hurtInfoMdt and the cross-server hurt controller further down are separate instances, so
        // data set through one of these Open methods never reaches the other screen.
        if (hurtInfoMdt == null)
            ALDAREX.UIMgr.Register(hurtInfoMdt = new HurtInfoFaceMdt());
        hurtInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(hurtInfoMdt.uiData);
    }

    public void CloseHurtInfoFace()
    {
        if (hurtInfoMdt != null)
            ALDAREX.UIMgr.Close(hurtInfoMdt.uiData);
    }
    
    /// <summary>
    ///  打开联盟信息
    /// </summary>
    public void OpenUnionInfoFace(params object[] datas)
    {
        // As with the other data screens, calling this while the union info screen is already
        // showing still runs SetData on the live controller before Open is sent again.
        if (unionInfoMdt == null)
            ALDAREX.UIMgr.Register(unionInfoMdt = new UnionInfoFaceMdt());
        unionInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(unionInfoMdt.uiData);
    }

    public void CloseUnionInfoFace()
    {
        if (unionInfoMdt != null)
            ALDAREX.UIMgr.Close(unionInfoMdt.uiData);
    }
    

    public void OpenTopInfoFace(params object[] datas)
    {
        // The top info panel is gated by function 4; when it is not open, the method returns
        // before creating or registering the controller, so no controller exists until the
        // function unlocks.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(4,true)) return;
        if (topInfoMdt == null)
            ALDAREX.UIMgr.Register(topInfoMdt = new TopInfoFaceMdt());
        // SetData runs only after the function check passes, so a blocked call leaves any
        // controller from an earlier open holding its earlier data. For example, while
        // IsOpenFunction(4, true) returns false, OpenTopInfoFace(x) returns at once and x is never
        // passed on.
        topInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(topInfoMdt.uiData);
    }

    public void CloseTopInfoFace()
    {
        // Until the function first passes the check in OpenTopInfoFace, topInfoMdt stays null and
        // this close does nothing; a CloseTopInfoFace after only blocked opens sends nothing to
        // the manager.
        if (topInfoMdt != null)
            ALDAREX.UIMgr.Close(topInfoMdt.uiData);
    }
    /// <summary>
    /// 打开选择出战武将界面
    /// </summary>
    public void OpenEmbattleFace(params object[] datas)
    {
        // This formation screen's controller is separate from arenaInterServiceEmbattleFaceMdt, so
        // the normal and cross-server formation screens never share data.
        if (embattleFaceMdt == null)
            ALDAREX.UIMgr.Register(embattleFaceMdt = new EmbattleFaceMdt());
        embattleFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(embattleFaceMdt.uiData);
    }

    public void CloseEmbattleFace()
    {
        if (embattleFaceMdt != null)
            ALDAREX.UIMgr.Close(embattleFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开名将堂界面
    /// </summary>
    public void OpenHallOfFameFace(params object[] datas)
    {
        if (hallOfFameFaceMdt == null)
            ALDAREX.UIMgr.Register(hallOfFameFaceMdt = new HallOfFameFaceMdt());
        hallOfFameFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(hallOfFameFaceMdt.uiData);
    }

    public void CloseHallOfFameFace()
    {
        // Only this screen's uiData is sent, not those of the challenge, property or reward
        // screens, which each have their own close.
        if (hallOfFameFaceMdt != null)
            ALDAREX.UIMgr.Close(hallOfFameFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开名将堂挑战界面
    /// </summary>
    public void OpenHallOfFameChallengeFace(params object[] datas)
    {
        // OpenHallOfFameFace and OpenHallOfFameChallengeFace may be given the same object array,
        // and each SetData call then receives that same array object.
        if (hallOfFameChallengeFaceMdt == null)
            ALDAREX.UIMgr.Register(hallOfFameChallengeFaceMdt = new HallOfFameChallengeFaceMdt());
        hallOfFameChallengeFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(hallOfFameChallengeFaceMdt.uiData);
    }

    public void CloseHallOfFameChallengeFace()
    {
        if (hallOfFameChallengeFaceMdt != null)
            ALDAREX.UIMgr.Close(hallOfFameChallengeFaceMdt.uiData);
    }

	/// <summary>
    /// 打开名将堂属性信息界面
    /// </summary>
    public void OpenHallOfFamePropInfoFace(params object[] datas)
    {
        // Each call builds a fresh datas array from its arguments, so this method keeps nothing
        // from an earlier open; whatever the controller keeps comes from SetData.
        if (hallOfFamePropInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(hallOfFamePropInfoFaceMdt = new HallOfFamePropInfoFaceMdt());
        hallOfFamePropInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(hallOfFamePropInfoFaceMdt.uiData);
    }

    public void CloseHallOfFamePropInfoFace()
    {
        if (hallOfFamePropInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(hallOfFamePropInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开名将堂奖励预览面板
    /// </summary>
    public void OpenHallOfFameRewardFaceMdt(params object[] datas)
    {
        if (hallOfFameRewardFaceMdt == null)
            ALDAREX.UIMgr.Register(hallOfFameRewardFaceMdt = new HallOfFameRewardFaceMdt());
        hallOfFameRewardFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(hallOfFameRewardFaceMdt.uiData);
    }

    public void CloseHallOfFameRewardFaceMdt()
    {
        if (hallOfFameRewardFaceMdt != null)
            ALDAREX.UIMgr.Close(hallOfFameRewardFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服竞技排行界面
    /// </summary>
    public void OpenArenaInterServiceFace(params object[] datas)
    {
        // The cross-server arena uses nine separate screens, from this face to the result face,
        // each with its own field and its own open and close pair.
        if (arenaInterServiceFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceFaceMdt = new ArenaInterServiceFaceMdt());
        arenaInterServiceFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceFaceMdt.uiData);
    }

    public void CloseArenaInterServiceFace()
    {
        if (arenaInterServiceFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技战报
    /// </summary>
    public void OpenArenaInterServiceFightingFace(params object[] datas)
    {
        if (arenaInterServiceFightingFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceFightingFaceMdt = new ArenaInterServiceFightingFaceMdt());
        arenaInterServiceFightingFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceFightingFaceMdt.uiData);
    }

    public void CloseArenaInterServiceFightingFace()
    {
        if (arenaInterServiceFightingFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceFightingFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技出站阵型
    /// </summary>
    public void OpenArenaInterServiceEmbattleFace(params object[] datas)
    {
        if (arenaInterServiceEmbattleFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceEmbattleFaceMdt = new ArenaInterServiceEmbattleFaceMdt());
        arenaInterServiceEmbattleFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceEmbattleFaceMdt.uiData);
    }

    public void CloseArenaInterServiceEmbattleFace()
    {
        if (arenaInterServiceEmbattleFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceEmbattleFaceMdt.uiData);
    }

    /// <summary>
    /// 跨服竞技预览升级奖励
    /// </summary>
    public void OpenArenaInterServicePromotionInfoFace(params object[] datas)
    {
        // The promotion info controller is created on the first call here even if no other
        // cross-server screen has been opened before.
        if (arenaInterServicePromotionInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServicePromotionInfoFaceMdt = new ArenaInterServicePromotionInfoFaceMdt());
        arenaInterServicePromotionInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServicePromotionInfoFaceMdt.uiData);
    }

    public void CloseArenaInterServicePromotionInfoFace()
    {
        if (arenaInterServicePromotionInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServicePromotionInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技排行
    /// </summary>
    public void OpenArenaInterServiceRankInfoFace(params object[] datas)
    {
        // This controller is separate from arenaInterServiceFaceMdt at the head of this group;
        // opening either leaves the other's field as it is.
        if (arenaInterServiceRankInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceRankInfoFaceMdt = new ArenaInterServiceRankInfoFaceMdt());
        arenaInterServiceRankInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceRankInfoFaceMdt.uiData);
    }

    public void CloseArenaInterServiceRankInfoFace()
    {
        if (arenaInterServiceRankInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceRankInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技战报详细
    /// </summary>
    public void OpenArenaInterServiceBattleInfoPnlFace(params object[] datas)
    {
        // The battle detail screen is independent of the fighting screen above; opening it does
        // not close or update arenaInterServiceFightingFaceMdt.
        if (arenaInterServiceBattleInfoPnlFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceBattleInfoPnlFaceMdt = new ArenaInterServiceBattleInfoPnlFaceMdt());
        arenaInterServiceBattleInfoPnlFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceBattleInfoPnlFaceMdt.uiData);
    }

    public void CloseArenaInterServiceBattleInfoPnlFace()
    {
        if (arenaInterServiceBattleInfoPnlFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceBattleInfoPnlFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技的伤害统计界面
    /// </summary>
    public void OpenArenaInterServiceHurtInfoPnlFace(params object[] datas)
    {
        if (arenaInterServiceHurtInfoPnlFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceHurtInfoPnlFaceMdt = new ArenaInterServiceHurtInfoPnlFaceMdt());
        arenaInterServiceHurtInfoPnlFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceHurtInfoPnlFaceMdt.uiData);
    }

    public void CloseArenaInterServiceHurtInfoPnlFace()
    {
        if (arenaInterServiceHurtInfoPnlFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceHurtInfoPnlFaceMdt.uiData);
    }
    
    /// <summary>
    /// 跨服竞技的帮助界面
    /// </summary>
    public void OpenArenaInterServiceHelpInfoFaceMdt(params object[] datas)
    {
        // This help screen belongs to the cross-server arena alone, separate from OpenHelpFace's
        // shared helpData and from the cross-server contest's help controller.
        if (arenaInterServiceHelpInfoFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaInterServiceHelpInfoFaceMdt = new ArenaInterServiceHelpInfoFaceMdt());
        arenaInterServiceHelpInfoFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaInterServiceHelpInfoFaceMdt.uiData);
    }

    public void CloseArenaInterServiceHelpInfoFaceMdt()
    {
        if (arenaInterServiceHelpInfoFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaInterServiceHelpInfoFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开跨服竞技场战斗结算界面
    /// </summary>
    public void OpenArenaResult_AISFace(params object[] datas)
    {
        // The result screen keeps its controller apart from combatFaceMdt and combat_pvpFaceMdt,
        // so closing the combat faces does not close it.
        if (arenaResult_AISFaceMdt == null)
            ALDAREX.UIMgr.Register(arenaResult_AISFaceMdt = new ArenaResult_AISFaceMdt());
        arenaResult_AISFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaResult_AISFaceMdt.uiData);
    }

    public void CloseArenaResult_AISFace()
    {
        if (arenaResult_AISFaceMdt != null)
            ALDAREX.UIMgr.Close(arenaResult_AISFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开推荐阵容界面
    /// </summary>
    public void OpenRecommendTeamFace(params object[] datas)
    {
        // The recommended team screen is independent of the formation screens above, and nothing
        // here passes data between them.
        if (recommendTeamFaceMdt == null)
            ALDAREX.UIMgr.Register(recommendTeamFaceMdt = new RecommendTeamFaceMdt());
        recommendTeamFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(recommendTeamFaceMdt.uiData);
    }

    public void CloseRecommendTeamFace()
    {
        if (recommendTeamFaceMdt != null)
            ALDAREX.UIMgr.Close(recommendTeamFaceMdt.uiData);
    }

    /// <summary>
    /// 打开劲敌对手界面
    /// </summary>
    public void OpenProvingGroundsShaoDangFace(params object[] datas)
    {
        // The five proving grounds screens, from this one to OpenProvingGroundsFace, each keep
        // their own field, so data given to one never reaches another.
        if (provingGroundsShaoDangFaceMdt == null)
            ALDAREX.UIMgr.Register(provingGroundsShaoDangFaceMdt = new ProvingGroundsShaoDangFaceMdt());
        provingGroundsShaoDangFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(provingGroundsShaoDangFaceMdt.uiData);
    }

    public void CloseProvingGroundsShaoDangFace()
    {
        if (provingGroundsShaoDangFaceMdt != null)
            ALDAREX.UIMgr.Close(provingGroundsShaoDangFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开逐鹿结束面板
    /// </summary>
    public void OpenProvingGroundsFinishFace(params object[] datas)
    {
        // The finish screen receives its values only through datas; nothing else is written before
        // Open here.
        if (provingGroundsFinishFaceMdt == null)
            ALDAREX.UIMgr.Register(provingGroundsFinishFaceMdt = new ProvingGroundsFinishFaceMdt());
        provingGroundsFinishFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(provingGroundsFinishFaceMdt.uiData);
    }

    public void CloseProvingGroundsFinishFace()
    {
        if (provingGroundsFinishFaceMdt != null)
            ALDAREX.UIMgr.Close(provingGroundsFinishFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开逐鹿准备界面
    /// </summary>
    public void OpenProvingGroundsReadyFace(params object[] datas)
    {
        // Calling the ready and fighting openers in turn leaves both controllers registered, since
        // neither open method closes the other screen.
        if (provingGroundsReadyFaceMdt == null)
            ALDAREX.UIMgr.Register(provingGroundsReadyFaceMdt = new ProvingGroundsReadyFaceMdt());
        provingGroundsReadyFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(provingGroundsReadyFaceMdt.uiData);
    }

    public void CloseProvingGroundsReadyFace()
    {
        if (provingGroundsReadyFaceMdt != null)
            ALDAREX.UIMgr.Close(provingGroundsReadyFaceMdt.uiData);
    }
    
    /// <summary>
    /// 逐鹿时挑战布阵界面
    /// </summary>
    public void OpenProvingGroundsFightingFace(params object[] datas)
    {
        if (provingGroundsFightingFaceMdt == null)
            ALDAREX.UIMgr.Register(provingGroundsFightingFaceMdt = new ProvingGroundsFightingFaceMdt());
        provingGroundsFightingFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(provingGroundsFightingFaceMdt.uiData);
    }

    public void CloseProvingGroundsFightingFace()
    {
        if (provingGroundsFightingFaceMdt != null)
            ALDAREX.UIMgr.Close(provingGroundsFightingFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开我的逐鹿界面
    /// </summary>
    public void OpenProvingGroundsFace(params object[] datas)
    {
        if (provingGroundsFaceMdt == null)
            ALDAREX.UIMgr.Register(provingGroundsFaceMdt = new ProvingGroundsFaceMdt());
        provingGroundsFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(provingGroundsFaceMdt.uiData);
    }

    public void CloseProvingGroundsFace()
    {
        if (provingGroundsFaceMdt != null)
            ALDAREX.UIMgr.Close(provingGroundsFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开红颜属性
    /// </summary>
    public void OpenEmbattleAttrInfoFace(params object[] datas)
    {
        // embattleAttrInfoMdt here and attributeInfoMdt below are different controller types on
        // different fields, so each receives only the datas passed to its own opener.
        if (embattleAttrInfoMdt == null)
            ALDAREX.UIMgr.Register(embattleAttrInfoMdt = new EmbattleAttrInfoFaceMdt());
        embattleAttrInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(embattleAttrInfoMdt.uiData);
    }

    public void CloseEmbattleAttrInfoFace()
    {
        if (embattleAttrInfoMdt != null)
            ALDAREX.UIMgr.Close(embattleAttrInfoMdt.uiData);
    }
    
    /// <summary>
    /// 打开联盟属性
    /// </summary>
    public void OpenAttributeInfoFace(params object[] datas)
    {
        if (attributeInfoMdt == null)
            ALDAREX.UIMgr.Register(attributeInfoMdt = new AttributeInfoFaceMdt());
        attributeInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(attributeInfoMdt.uiData);
    }

    public void CloseAttributeInfoFace()
    {
        if (attributeInfoMdt != null)
            ALDAREX.UIMgr.Close(attributeInfoMdt.uiData);
    }
    
    /// <summary>
    /// 打开断网界面
    /// </summary>
    public void OpenMsgDialogFace(){
        // This panel is opened without any data, so repeated calls reopen the same controller with
        // unchanged content.
        if(msgdialogFaceMdt==null)
            ALDAREX.UIMgr.Register(msgdialogFaceMdt=new MsgConnectionDialogFaceMdt());
        ALDAREX.UIMgr.Open(msgdialogFaceMdt.uiData);
    }
    
    public void CloseMsgDialogFace(){
        if(msgdialogFaceMdt!=null)
            ALDAREX.UIMgr.Close(msgdialogFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打迪alog 界面
    /// </summary>
    /// <param name="content"> 内容</param>
    /// <param name="backCalls">反馈函数组合 第1组是取消按钮 第2组是确定按钮</param>
    /// <param name="parms">按钮显示内容 </param>
    /// <param name="isCloseBtn">右上角是否显示关闭按钮</param>
    /// <param name="isLeft">是否会出现右上角关闭</param>
    /// <param name="type">0 默认排序 1确定再取消</param>
    ///  <param name="layerz">0 界面最高层级  非0 是处于面板景界面上方 5是处于所有面板最上方</param>
    public void OpenDialogFace(string content,DialogType dialogType=DialogType.Cancel_Sure, System.Action[] backCalls=null, string[] parms=null,bool isCloseBtn = false,bool isLeft=true,int type = 0,int layerz=0,bool isCurLoginTip = false)
    {
        // Dialog state is written to the shared dialogData before the controller is created or
        // opened, so whatever the dialog shows on open is this call's content; a second call while
        // it is visible overwrites the previous content and callbacks.
        ALDAREX.GameDataMgr.dialogData.ReSet(content,dialogType,backCalls,parms,isCloseBtn,isLeft,type, isCurLoginTip,layerz);
        // The ReSet call above takes isCurLoginTip before layerz, the reverse of their order in
        // this method's parameters, so when either one is changed both must stay in ReSet's own
        // order. With all defaults a call sends Cancel_Sure, null callbacks, null button texts, no
        // close button, isLeft true, type 0, isCurLoginTip false and layer 0.
        if(dialogFaceMdt==null)
            ALDAREX.UIMgr.Register(dialogFaceMdt=new DialogFaceMdt());
        ALDAREX.UIMgr.Open(dialogFaceMdt.uiData);
    }

    /// <summary>A dialog whose OK button calls backCall.</summary>
    public void OpenDialogFace(string content, DialogType dialogType, System.Action backCall)
    {
        // backCall becomes element 0 of a new one-element backCalls array, and every other setting
        // takes the main overload's default, so parms is null, type is 0 and layerz is 0. A null
        // backCall still gives an array holding null, not a null array.
        OpenDialogFace(content, dialogType, new System.Action[] { backCall });
    }

    public void CloseDialogFace()
    {
        // Closing leaves dialogData as it is; its content and callbacks are replaced only when
        // OpenDialogFace next passes new values to ReSet.
        if (dialogFaceMdt != null)
            ALDAREX.UIMgr.Close(dialogFaceMdt.uiData);
    }
    
    /// <summary>
    /// 打开头部界面
    /// </summary>
    public void OpenTileFace()
    {
        // The header controller is shared by ShowTileFace, which only works after this method has
        // created it at least once.
        if (tileFaceMdt == null)
            ALDAREX.UIMgr.Register(tileFaceMdt = new UITileFaceMdt());
        ALDAREX.UIMgr.Open(tileFaceMdt.uiData);
    }

    public void CloseTileFace()
    {
        // Closing keeps tileFaceMdt set, so ShowTileFace still reaches the controller while the
        // header is closed: OpenTileFace, then CloseTileFace, then ShowTileFace(true) still calls
        // IsShowTitleUI(true).
        if (tileFaceMdt != null)
            ALDAREX.UIMgr.Close(tileFaceMdt.uiData);
    }

    /// <summary>
    /// Only toggles visibility of the header's title part; nothing happens if the header has never
    /// been opened, and it does not register or open the controller.
    /// </summary>
    public void ShowTileFace(bool isShow)
    {
        if (tileFaceMdt != null)
        {
            tileFaceMdt.IsShowTitleUI(isShow);
        }
    }

    /// <summary>
    /// 打开底部的UI
    /// </summary>
    public void OpenMainFace()
    {
        // mainFaceMdt and tileFaceMdt are separate controllers, so the bottom part and the header
        // are opened and closed by separate calls.
        if (mainFaceMdt == null)
            ALDAREX.UIMgr.Register(mainFaceMdt = new MainFaceMdt());
        ALDAREX.UIMgr.Open(mainFaceMdt.uiData);
    }

    public void CloseMainFace()
    {
        // Closing the bottom part does not close the header; CloseTileFace must be called for
        // that.
        if (mainFaceMdt != null)
            ALDAREX.UIMgr.Close(mainFaceMdt.uiData);
    }

    /// <summary>
    /// 打开战斗界面
    /// </summary>
    public void OpenCombatFace()
    {
        if (combatFaceMdt == null)
            ALDAREX.UIMgr.Register(combatFaceMdt = new CombatFaceMdt());
        ALDAREX.UIMgr.Open(combatFaceMdt.uiData);
    }

    public void CloseCombatFace()
    {
        // Only combatFaceMdt's uiData is sent, so the PVP combat face, if open, is left as it is.
        if (combatFaceMdt != null)
            ALDAREX.UIMgr.Close(combatFaceMdt.uiData);
    }
    
    /// <summary>
    /// The PVP battle screen has its own controller, separate from combatFaceMdt; opening one does
    /// not close the other.
    /// </summary>
    public void OpenCombat_pvpFace()
    {
        if (combat_pvpFaceMdt == null)
            ALDAREX.UIMgr.Register(combat_pvpFaceMdt = new Combat_PVPFaceMdt());
        ALDAREX.UIMgr.Open(combat_pvpFaceMdt.uiData);
    }

    public void CloseCombat_pvpFace()
    {
        if (combat_pvpFaceMdt != null)
            ALDAREX.UIMgr.Close(combat_pvpFaceMdt.uiData);
    }
}
