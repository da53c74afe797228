/*
 * Binds a UI panel to its prefab hierarchy. OnAwake runs the base awake, then looks up each named
 * child by slash-separated path under mTransform and caches the GameObject or NGUI component in a
 * public field. OnDestroy runs the base teardown and then clears every one of those fields. The
 * field declarations, the lookups and the clears are three parallel lists that must stay in step,
 * with one path per field. Other code should read the fields only between the two calls, because
 * this class does not set them before OnAwake and they hold null after OnDestroy.
 */
using UnityEngine;

// WARNING: 此文件由工具自动生成，请不要手动修改此文件
public class GveFightingRoomUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector only hides these public fields from the Unity Inspector. Whatever they hold
    /// when OnAwake runs is overwritten there, so each field is driven by its Find path and not by
    /// Inspector wiring. Names ending in _go hold GameObjects and the others hold the declared
    /// component type. Each name matches the last segment of the path used to fill it.
    /// </summary>
    [HideInInspector]public GameObject BG_go;
    [HideInInspector]public UILabel chapterTime_txt;
    [HideInInspector]public GameObject Chat_go;
    [HideInInspector]public GameObject ChatPoint_go;
    [HideInInspector]public GameObject GveSceneItem_go;
    /// <summary>
    /// The six SceneBG sprites, numbered 00 to 05, are direct children of GveSceneItem_go. Adding a
    /// seventh needs a new field, a new lookup and a new clear.
    /// </summary>
    [HideInInspector]public UISprite SceneBG00_sp;
    [HideInInspector]public UISprite SceneBG01_sp;
    [HideInInspector]public UISprite SceneBG02_sp;
    [HideInInspector]public UISprite SceneBG03_sp;
    [HideInInspector]public UISprite SceneBG04_sp;
    [HideInInspector]public UISprite SceneBG05_sp;
    [HideInInspector]public UISprite BossSprite_sp;
    [HideInInspector]public UILabel sceneTile_txt;
    [HideInInspector]public UISprite sceneTileBg_sp;
    [HideInInspector]public UIGrid buff_grd;
    [HideInInspector]public UIGrid Tips_grd;
    [HideInInspector]public UILabel timeTips_txt;
    [HideInInspector]public UILabel needEnterTipsTile_txt;
    [HideInInspector]public UILabel needEnterTipsContent_txt;
    [HideInInspector]public UILabel challengeTipsTile_txt;
    [HideInInspector]public UILabel challengeTipsContent_txt;
    [HideInInspector]public UILabel beforeTipsTile_txt;
    [HideInInspector]public UILabel beforeTipsContent_txt;
    [HideInInspector]public GameObject Head_go;
    [HideInInspector]public GameObject headItem_go;
    [HideInInspector]public GameObject icon_go;
    [HideInInspector]public UILabel headstate_txt;
    /// <summary>
    /// The four head icons 00 to 03 are siblings of headItem_go under Head_go, not its children, so
    /// their paths skip headItem_go.
    /// </summary>
    [HideInInspector]public GameObject headIcon00_go;
    [HideInInspector]public GameObject headIcon01_go;
    [HideInInspector]public GameObject headIcon02_go;
    [HideInInspector]public GameObject headIcon03_go;
    [HideInInspector]public GameObject sceneState_go;
    [HideInInspector]public GameObject Win_go;
    [HideInInspector]public UILabel win_txt;
    [HideInInspector]public GameObject DontOpen_go;
    [HideInInspector]public UILabel dontopen_txt;
    [HideInInspector]public GameObject CD_go;
    [HideInInspector]public UILabel cd_txt;
    [HideInInspector]public GameObject BoxCollder_go;
    [HideInInspector]public GameObject HelpInfo_go;
    [HideInInspector]public GameObject buffItem_go;
    [HideInInspector]public GameObject buffTw_go;
    [HideInInspector]public UILabel buffName_txt;
    [HideInInspector]public UISprite isdebuff_sp;
    [HideInInspector]public UILabel buffPre_txt;
    [HideInInspector]public UILabel buffTime_txt;
    [HideInInspector]public GameObject TeamList_go;
    [HideInInspector]public GameObject Button_out_go;
    [HideInInspector]public UILabel outName_txt;
    [HideInInspector]public GameObject zhezhao_go;
    [HideInInspector]public UIPanel zhezhao_pn;
    [HideInInspector]public GameObject Info_go;
    [HideInInspector]public GameObject Button_into_go;
    [HideInInspector]public GameObject TeamBg_go;
    [HideInInspector]public UILabel Tile_txt;
    [HideInInspector]public GameObject topLine_go;
    [HideInInspector]public GameObject downLine_go;
    [HideInInspector]public MUIWrapContent InfoWarp_warp;
    [HideInInspector]public GameObject InfoPanelDragScroll_go;
    [HideInInspector]public UIPanel operationMax_pn;
    [HideInInspector]public GameObject operation_go;
    [HideInInspector]public GameObject operationPlayerHead_go;
    [HideInInspector]public GameObject operationPlayer_go;
    [HideInInspector]public UISprite operationVip_sp;
    [HideInInspector]public UILabel operationname_txt;
    [HideInInspector]public UILabel operationLV_txt;
    [HideInInspector]public UIGrid operation_grd;
    [HideInInspector]public GameObject LookOther_go;
    [HideInInspector]public GameObject GiveLeader_go;
    [HideInInspector]public GameObject QuitTeam_go;
    [HideInInspector]public UISprite Btn_guanBi_sp;
    [HideInInspector]public GameObject operationZhezhao_go;
    [HideInInspector]public GameObject GvePlayerItem_go;
    [HideInInspector]public GameObject Line_go;
    [HideInInspector]public GameObject InvationFriend_go;
    [HideInInspector]public GameObject HeadUIIcon_go;
    [HideInInspector]public GameObject PlayerIcon_go;
    [HideInInspector]public UISprite VIP_sp;
    [HideInInspector]public UISprite PlayerState_sp;
    [HideInInspector]public UILabel NameMark_txt;
    [HideInInspector]public UILabel Name_txt;
    [HideInInspector]public UILabel noLeaderName_txt;
    [HideInInspector]public UILabel PowerDes_txt;
    [HideInInspector]public UILabel PowerNum_txt;
    [HideInInspector]public GameObject BoxCollider_go;
    [HideInInspector]public GameObject BoxZhenRong_go;
    [HideInInspector]public GameObject AllScene_go;
    [HideInInspector]public GameObject kill_go;
    [HideInInspector]public UISprite kill_sp;

    /// <summary>
    /// Fills the fields in declaration order by walking mTransform with Transform.Find, which
    /// treats each slash-separated segment as the name of a direct child. A path such as
    /// GveSceneItem_go/Tips_grd/timeTips_txt goes down three levels and succeeds only if every
    /// level exists with exactly that name. If a node is missing, Find returns null and the
    /// following .gameObject or GetComponent call throws a NullReferenceException. That stops the
    /// method and leaves that field and every later one unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO) 
    {
        // The base awake runs before any lookup, and every path below is resolved relative to
        // mTransform rather than to viewGO directly.
        base.OnAwake (viewGO);
        this.BG_go = this.mTransform.Find("BG_go").gameObject;
        // GetComponent returns null rather than throwing when the node exists but lacks the
        // component. A UILabel swapped for another widget type therefore leaves this field null
        // and only fails later, where the field is used.
        this.chapterTime_txt = this.mTransform.Find("BG_go/chapterTime_txt").GetComponent<UILabel>();
        this.Chat_go = this.mTransform.Find("BG_go/Chat_go").gameObject;
        this.ChatPoint_go = this.mTransform.Find("BG_go/Chat_go/ChatPoint_go").gameObject;
        this.GveSceneItem_go = this.mTransform.Find("GveSceneItem_go").gameObject;
        this.SceneBG00_sp = this.mTransform.Find("GveSceneItem_go/SceneBG00_sp").GetComponent<UISprite>();
        this.SceneBG01_sp = this.mTransform.Find("GveSceneItem_go/SceneBG01_sp").GetComponent<UISprite>();
        this.SceneBG02_sp = this.mTransform.Find("GveSceneItem_go/SceneBG02_sp").GetComponent<UISprite>();
        this.SceneBG03_sp = this.mTransform.Find("GveSceneItem_go/SceneBG03_sp").GetComponent<UISprite>();
        this.SceneBG04_sp = this.mTransform.Find("GveSceneItem_go/SceneBG04_sp").GetComponent<UISprite>();
        this.SceneBG05_sp = this.mTransform.Find("GveSceneItem_go/SceneBG05_sp").GetComponent<UISprite>();
        this.BossSprite_sp = this.mTransform.Find("GveSceneItem_go/BossSprite_sp").GetComponent<UISprite>();
        this.sceneTile_txt = this.mTransform.Find("GveSceneItem_go/sceneTile_txt").GetComponent<UILabel>();
        this.sceneTileBg_sp = this.mTransform.Find("GveSceneItem_go/sceneTileBg_sp").GetComponent<UISprite>();
        this.buff_grd = this.mTransform.Find("GveSceneItem_go/buff_grd").GetComponent<UIGrid>();
        this.Tips_grd = this.mTransform.Find("GveSceneItem_go/Tips_grd").GetComponent<UIGrid>();
        // Tips_grd is a UIGrid, and its direct children are the tip title labels. Each content
        // label is nested one level deeper under its title, so it follows its title's transform
        // instead of taking its own grid slot.
        this.timeTips_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/timeTips_txt").GetComponent<UILabel>();
        this.needEnterTipsTile_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/needEnterTipsTile_txt").GetComponent<UILabel>();
        // The path has four segments: GveSceneItem_go, Tips_grd, needEnterTipsTile_txt and
        // needEnterTipsContent_txt. Renaming the title node in the prefab makes the third step
        // fail. This line then throws even though the content label itself is unchanged, and the
        // challenge and before tips below are never looked up.
        this.needEnterTipsContent_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/needEnterTipsTile_txt/needEnterTipsContent_txt").GetComponent<UILabel>();
        this.challengeTipsTile_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/challengeTipsTile_txt").GetComponent<UILabel>();
        this.challengeTipsContent_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/challengeTipsTile_txt/challengeTipsContent_txt").GetComponent<UILabel>();
        this.beforeTipsTile_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/beforeTipsTile_txt").GetComponent<UILabel>();
        this.beforeTipsContent_txt = this.mTransform.Find("GveSceneItem_go/Tips_grd/beforeTipsTile_txt/beforeTipsContent_txt").GetComponent<UILabel>();
        this.Head_go = this.mTransform.Find("GveSceneItem_go/Head_go").gameObject;
        this.headItem_go = this.mTransform.Find("GveSceneItem_go/Head_go/headItem_go").gameObject;
        this.icon_go = this.mTransform.Find("GveSceneItem_go/Head_go/headItem_go/icon_go").gameObject;
        this.headstate_txt = this.mTransform.Find("GveSceneItem_go/Head_go/headItem_go/headstate_txt").GetComponent<UILabel>();
        this.headIcon00_go = this.mTransform.Find("GveSceneItem_go/Head_go/headIcon00_go").gameObject;
        this.headIcon01_go = this.mTransform.Find("GveSceneItem_go/Head_go/headIcon01_go").gameObject;
        this.headIcon02_go = this.mTransform.Find("GveSceneItem_go/Head_go/headIcon02_go").gameObject;
        this.headIcon03_go = this.mTransform.Find("GveSceneItem_go/Head_go/headIcon03_go").gameObject;
        // sceneState_go groups Win_go, DontOpen_go and CD_go, and each of these holds its own
        // label one level below it. Each label's path includes its parent's name, so moving a
        // label in the prefab changes its path here too.
        this.sceneState_go = this.mTransform.Find("GveSceneItem_go/sceneState_go").gameObject;
        this.Win_go = this.mTransform.Find("GveSceneItem_go/sceneState_go/Win_go").gameObject;
        this.win_txt = this.mTransform.Find("GveSceneItem_go/sceneState_go/Win_go/win_txt").GetComponent<UILabel>();
        this.DontOpen_go = this.mTransform.Find("GveSceneItem_go/sceneState_go/DontOpen_go").gameObject;
        this.dontopen_txt = this.mTransform.Find("GveSceneItem_go/sceneState_go/DontOpen_go/dontopen_txt").GetComponent<UILabel>();
        this.CD_go = this.mTransform.Find("GveSceneItem_go/sceneState_go/CD_go").gameObject;
        this.cd_txt = this.mTransform.Find("GveSceneItem_go/sceneState_go/CD_go/cd_txt").GetComponent<UILabel>();
        // BoxCollder_go here and BoxCollider_go further down are two separate fields found under
        // different parents, GveSceneItem_go and HeadUIIcon_go. Their spellings differ, and each
        // path must match its node name in the prefab exactly.
        this.BoxCollder_go = this.mTransform.Find("GveSceneItem_go/BoxCollder_go").gameObject;
        this.HelpInfo_go = this.mTransform.Find("GveSceneItem_go/HelpInfo_go").gameObject;
        this.buffItem_go = this.mTransform.Find("GveSceneItem_go/buffItem_go").gameObject;
        this.buffTw_go = this.mTransform.Find("GveSceneItem_go/buffItem_go/buffTw_go").gameObject;
        this.buffName_txt = this.mTransform.Find("GveSceneItem_go/buffItem_go/buffTw_go/buffName_txt").GetComponent<UILabel>();
        this.isdebuff_sp = this.mTransform.Find("GveSceneItem_go/buffItem_go/buffTw_go/isdebuff_sp").GetComponent<UISprite>();
        this.buffPre_txt = this.mTransform.Find("GveSceneItem_go/buffItem_go/buffTw_go/buffPre_txt").GetComponent<UILabel>();
        this.buffTime_txt = this.mTransform.Find("GveSceneItem_go/buffItem_go/buffTw_go/buffTime_txt").GetComponent<UILabel>();
        // From here on the lookups cover the TeamList_go branch. If any GveSceneItem_go lookup
        // above throws, none of these run.
        this.TeamList_go = this.mTransform.Find("TeamList_go").gameObject;
        this.Button_out_go = this.mTransform.Find("TeamList_go/Button_out_go").gameObject;
        this.outName_txt = this.mTransform.Find("TeamList_go/Button_out_go/outName_txt").GetComponent<UILabel>();
        this.zhezhao_go = this.mTransform.Find("TeamList_go/zhezhao_go").gameObject;
        // zhezhao_go and zhezhao_pn are siblings under TeamList_go, one kept as a GameObject and
        // one as a UIPanel. Info_go and everything in it is found under the UIPanel node, not
        // under zhezhao_go.
        this.zhezhao_pn = this.mTransform.Find("TeamList_go/zhezhao_pn").GetComponent<UIPanel>();
        this.Info_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go").gameObject;
        this.Button_into_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/Button_into_go").gameObject;
        this.TeamBg_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/TeamBg_go").gameObject;
        this.Tile_txt = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/Tile_txt").GetComponent<UILabel>();
        this.topLine_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/topLine_go").gameObject;
        this.downLine_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/downLine_go").gameObject;
        this.InfoWarp_warp = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/InfoWarp_warp").GetComponent<MUIWrapContent>();
        this.InfoPanelDragScroll_go = this.mTransform.Find("TeamList_go/zhezhao_pn/Info_go/InfoPanelDragScroll_go").gameObject;
        // operationMax_pn is a second UIPanel under TeamList_go. LookOther_go, GiveLeader_go and
        // QuitTeam_go are children of the UIGrid operation_grd inside it.
        this.operationMax_pn = this.mTransform.Find("TeamList_go/operationMax_pn").GetComponent<UIPanel>();
        this.operation_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go").gameObject;
        this.operationPlayerHead_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go").gameObject;
        this.operationPlayer_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go/operationPlayer_go").gameObject;
        this.operationVip_sp = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationPlayerHead_go/operationVip_sp").GetComponent<UISprite>();
        this.operationname_txt = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationname_txt").GetComponent<UILabel>();
        this.operationLV_txt = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationLV_txt").GetComponent<UILabel>();
        this.operation_grd = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd").GetComponent<UIGrid>();
        this.LookOther_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/LookOther_go").gameObject;
        this.GiveLeader_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/GiveLeader_go").gameObject;
        this.QuitTeam_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operation_grd/QuitTeam_go").gameObject;
        this.Btn_guanBi_sp = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/Btn_guanBi_sp").GetComponent<UISprite>();
        this.operationZhezhao_go = this.mTransform.Find("TeamList_go/operationMax_pn/operation_go/operationZhezhao_go").gameObject;
        this.GvePlayerItem_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go").gameObject;
        this.Line_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/Line_go").gameObject;
        this.InvationFriend_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/InvationFriend_go").gameObject;
        this.HeadUIIcon_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go").gameObject;
        this.PlayerIcon_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PlayerIcon_go").gameObject;
        this.VIP_sp = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/VIP_sp").GetComponent<UISprite>();
        this.PlayerState_sp = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PlayerState_sp").GetComponent<UISprite>();
        this.NameMark_txt = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/NameMark_txt").GetComponent<UILabel>();
        // Name_txt sits under NameMark_txt and PowerNum_txt under PowerDes_txt, so each value
        // label moves with its caption. noLeaderName_txt is a direct child of HeadUIIcon_go,
        // beside NameMark_txt.
        this.Name_txt = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/NameMark_txt/Name_txt").GetComponent<UILabel>();
        this.noLeaderName_txt = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/noLeaderName_txt").GetComponent<UILabel>();
        this.PowerDes_txt = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PowerDes_txt").GetComponent<UILabel>();
        this.PowerNum_txt = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/PowerDes_txt/PowerNum_txt").GetComponent<UILabel>();
        this.BoxCollider_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/BoxCollider_go").gameObject;
        this.BoxZhenRong_go = this.mTransform.Find("TeamList_go/GvePlayerItem_go/HeadUIIcon_go/BoxZhenRong_go").gameObject;
        // AllScene_go and kill_go are direct children of the panel root, outside both the scene
        // branch and the team branch. kill_sp is the last lookup, so it is set only when every
        // path above resolved.
        this.AllScene_go = this.mTransform.Find("AllScene_go").gameObject;
        this.kill_go = this.mTransform.Find("kill_go").gameObject;
        this.kill_sp = this.mTransform.Find("kill_go/kill_sp").GetComponent<UISprite>();
    }

    /// <summary>
    /// Drops every cached reference so that this panel object no longer points at the view's
    /// GameObjects and components. The list mirrors the fields one to one, and a field left out
    /// here would keep its reference after teardown.
    /// </summary>
    public override void OnDestroy() 
    {
        // The base teardown runs first, while the fields still hold their references, and the
        // clears below follow it.
        base.OnDestroy ();
        this.BG_go = null;
        this.chapterTime_txt = null;
        this.Chat_go = null;
        this.ChatPoint_go = null;
        this.GveSceneItem_go = null;
        this.SceneBG00_sp = null;
        this.SceneBG01_sp = null;
        this.SceneBG02_sp = null;
        this.SceneBG03_sp = null;
        this.SceneBG04_sp = null;
        this.SceneBG05_sp = null;
        this.BossSprite_sp = null;
        this.sceneTile_txt = null;
        this.sceneTileBg_sp = null;
        this.buff_grd = null;
        this.Tips_grd = null;
        this.timeTips_txt = null;
        this.needEnterTipsTile_txt = null;
        this.needEnterTipsContent_txt = null;
        this.challengeTipsTile_txt = null;
        this.challengeTipsContent_txt = null;
        this.beforeTipsTile_txt = null;
        this.beforeTipsContent_txt = null;
        this.Head_go = null;
        this.headItem_go = null;
        this.icon_go = null;
        this.headstate_txt = null;
        this.headIcon00_go = null;
        this.headIcon01_go = null;
        this.headIcon02_go = null;
        this.headIcon03_go = null;
        this.sceneState_go = null;
        this.Win_go = null;
        this.win_txt = null;
        this.DontOpen_go = null;
        this.dontopen_txt = null;
        this.CD_go = null;
        this.cd_txt = null;
        this.BoxCollder_go = null;
        this.HelpInfo_go = null;
        this.buffItem_go = null;
        this.buffTw_go = null;
        this.buffName_txt = null;
        this.isdebuff_sp = null;
        this.buffPre_txt = null;
        this.buffTime_txt = null;
        this.TeamList_go = null;
        this.Button_out_go = null;
        this.outName_txt = null;
        this.zhezhao_go = null;
        this.zhezhao_pn = null;
        this.Info_go = null;
        this.Button_into_go = null;
        this.TeamBg_go = null;
        this.Tile_txt = null;
        this.topLine_go = null;
        this.downLine_go = null;
        this.InfoWarp_warp = null;
        this.InfoPanelDragScroll_go = null;
        this.operationMax_pn = null;
        this.operation_go = null;
        this.operationPlayerHead_go = null;
        this.operationPlayer_go = null;
        this.operationVip_sp = null;
        this.operationname_txt = null;
        this.operationLV_txt = null;
        this.operation_grd = null;
        this.LookOther_go = null;
        this.GiveLeader_go = null;
        this.QuitTeam_go = null;
        this.Btn_guanBi_sp = null;
        this.operationZhezhao_go = null;
        this.GvePlayerItem_go = null;
        this.Line_go = null;
        this.InvationFriend_go = null;
        this.HeadUIIcon_go = null;
        this.PlayerIcon_go = null;
        this.VIP_sp = null;
        this.PlayerState_sp = null;
        this.NameMark_txt = null;
        this.Name_txt = null;
        this.noLeaderName_txt = null;
        this.PowerDes_txt = null;
        this.PowerNum_txt = null;
        this.BoxCollider_go = null;
        this.BoxZhenRong_go = null;
        this.AllScene_go = null;
        this.kill_go = null;
        // After this line every field is null, so calls that reach this panel after OnDestroy see
        // null references rather than destroyed objects.
        this.kill_sp = null;
    }
	
}
