/*
 * Drives one row of the union member list in two modes: chengYuanSetPanel shows an existing
 * member, and shengQingSetPanel shows a join applicant with accept and reject buttons. OnAwake
 * binds every child widget once, and each SetPanel call then turns on its own block and turns off
 * the other, so one row instance can be reused in either mode. Member mode caches the member's id,
 * name, level, head, frame, VIP level and position. It also enables the row's click, so thisClick
 * can record the member's list index in shared data and open the management face. Applicant mode
 * caches only the role id, which the accept and reject requests send.
 */
using UnityEngine;
using UI;
/// <summary>
/// 军团成员item脚本
/// </summary>
public class ChengYuanItem : ItemBase
{
  public const string NAME = "UI/ShiLiUI/ChengYuanItem.prefab";
  /// <summary>
  /// 成员信息——游戏物体
  /// </summary>
  [SerializeField]
  private GameObject qiTaXinXi_go;
  /// <summary>
  /// 上次登录时间——文本
  /// </summary>
  [SerializeField]
  private UILabel BT_zuiJingDengLu_txt;
  /// <summary>
  /// 上次登录时间——文本
  /// </summary>
  [SerializeField]
  private UILabel zuiJingDengLu_txt;
  /// <summary>
  /// 职位——文本
  /// </summary>
  [SerializeField]
  private UILabel zhiWei_txt;
  /// <summary>
  /// 贡献值——文本
  /// </summary>
  [SerializeField]
  private UILabel gongXie_txt;
  /// <summary>
  /// 名称——文本
  /// </summary>
  [SerializeField]
  private UILabel cy_name_txt;
  /// <summary>
  /// 等级——文本
  /// </summary>
  [SerializeField]
  private UILabel cy_dengJi_txt;
  /// <summary>
  /// 战力——文本
  /// </summary>
  [SerializeField]
  private UILabel cy_zhanLi_txt;
  /// <summary>
  /// 头像
  /// </summary>
  [SerializeField]
  private GameObject PlayerHead_go;
  /// <summary>
  /// 头像
  /// </summary>
  [SerializeField]
  private GameObject Player_go;
  /// <summary>
  /// VIP背景
  /// </summary>
  [SerializeField]
  private UISprite VIPBG_sp;
  /// <summary>
  /// 申请信息
  /// </summary>
  [SerializeField]
  private GameObject shengQing_go;
  /// <summary>
  /// 玩家名称——文本
  /// </summary>
  [SerializeField]
  private UILabel sq_name_txt;
  /// <summary>
  /// 等级——文本
  /// </summary>
  [SerializeField]
  private UILabel sq_dengJi_txt;
  /// <summary>
  /// 战力——文本
  /// </summary>
  [SerializeField]
  private UILabel sq_zhanLi_txt;
  /// <summary>
  /// 按钮
  /// </summary>
  [SerializeField]
  private GameObject Button_go;
  /// <summary>
  /// 同意
  /// </summary>
  [SerializeField]
  private UISprite But_tongYi_sp;
  /// <summary>
  /// 同意文本
  /// </summary>
  [SerializeField]
  private UILabel but_tongYi_txt;
  /// <summary>
  /// 拒绝
  /// </summary>
  [SerializeField]
  private UISprite But_juJue_sp;
  /// <summary>
  /// 拒绝文本
  /// </summary>
  [SerializeField]
  private UILabel but_juJue_txt;
  /// <summary>
  /// 外框
  /// </summary>
  [SerializeField]
  private UISprite waiKuang_sp;
  /// <summary>
  /// 图标
  /// </summary>
  private InstanceIconItem playerIcon;
  /// <summary>
  /// 玩家名称
  /// </summary>
  private string uName = "";
  /// <summary>
  /// 军团ID
  /// </summary>
  private uint unionID;
  /// <summary>
  /// 成员ID
  /// </summary>
  private uint chengYuanId;
  /// <summary>
  /// 职位
  /// </summary>
  private uint position = 1;
  /// <summary>
  /// VIP 等级
  /// </summary>
  private uint uVipLv;
  /// <summary>
  /// 等级
  /// </summary>
  private uint uLevel = 1;
  /// <summary>
  /// Holds member.icon from the last chengYuanSetPanel call; its only use here is being forwarded
  /// to the management face in thisClick.
  /// </summary>
  private string banner = "";
  /// <summary>
  /// Head and frame ids are cached with name, level and VIP level so thisClick can pass them on
  /// without the original response; they stay at 1 until a member is shown.
  /// </summary>
  private uint uHead = 1;
  private uint uHeadFrame = 1;
  /// <summary>
  /// Finds each widget by a fixed path under neiRong, so renaming or moving a prefab node breaks
  /// the matching lookup here. mTransform is used without being assigned in this method, so it must
  /// already be set when this runs.
  /// </summary>
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);

    qiTaXinXi_go = mTransform.Find("neiRong/qiTaXinXi_go").gameObject;
    BT_zuiJingDengLu_txt = mTransform.Find("neiRong/qiTaXinXi_go/BT_zuiJingDengLu_txt").GetComponent<UILabel>();
    zuiJingDengLu_txt = mTransform.Find("neiRong/qiTaXinXi_go/zuiJingDengLu_txt").GetComponent<UILabel>();
    zhiWei_txt = mTransform.Find("neiRong/qiTaXinXi_go/zhiWei_txt").GetComponent<UILabel>();
    gongXie_txt = mTransform.Find("neiRong/qiTaXinXi_go/gongXie_txt").GetComponent<UILabel>();
    cy_name_txt = mTransform.Find("neiRong/qiTaXinXi_go/cy_name_txt").GetComponent<UILabel>();
    cy_dengJi_txt = mTransform.Find("neiRong/qiTaXinXi_go/cy_dengJi_txt").GetComponent<UILabel>();
    cy_zhanLi_txt = mTransform.Find("neiRong/qiTaXinXi_go/cy_zhanLi_txt").GetComponent<UILabel>();
    PlayerHead_go = mTransform.Find("neiRong/PlayerHead_go").gameObject;
    Player_go = mTransform.Find("neiRong/PlayerHead_go/Player_go").gameObject;
    VIPBG_sp = mTransform.Find("neiRong/PlayerHead_go/VIPBG_sp").GetComponent<UISprite>();
    shengQing_go = mTransform.Find("neiRong/shengQing_go").gameObject;
    // The applicant block starts hidden; each SetPanel call then decides which block is visible.
    shengQing_go.SetActive(false);
    sq_name_txt = mTransform.Find("neiRong/shengQing_go/sq_name_txt").GetComponent<UILabel>();
    sq_dengJi_txt = mTransform.Find("neiRong/shengQing_go/sq_dengJi_txt").GetComponent<UILabel>();
    sq_zhanLi_txt = mTransform.Find("neiRong/shengQing_go/sq_zhanLi_txt").GetComponent<UILabel>();
    Button_go = mTransform.Find("neiRong/shengQing_go/Button_go").gameObject;
    But_tongYi_sp = mTransform.Find("neiRong/shengQing_go/Button_go/But_tongYi_sp").GetComponent<UISprite>();
    but_tongYi_txt = mTransform.Find("neiRong/shengQing_go/Button_go/But_tongYi_sp/but_tongYi_txt").GetComponent<UILabel>();
    But_juJue_sp = mTransform.Find("neiRong/shengQing_go/Button_go/But_juJue_sp").GetComponent<UISprite>();
    but_juJue_txt = mTransform.Find("neiRong/shengQing_go/Button_go/But_juJue_sp/but_juJue_txt").GetComponent<UILabel>();
    waiKuang_sp = mTransform.Find("neiRong/PlayerHead_go/waiKuang_sp").GetComponent<UISprite>();
    // A single head-icon wrapper is built here and shared by both display modes until OnDestroy
    // clears it.
    playerIcon = new InstanceIconItem(Player_go, IconType.Icon_player);
  }

  public override void OnDestroy()
  {
    // Destroys the row's own GameObject before the base teardown, then drops the cached widget
    // references; Clear is called on the icon wrapper before that reference is released too.
    GameObject.Destroy(mTransform.gameObject);
    base.OnDestroy();
    qiTaXinXi_go = null;
    BT_zuiJingDengLu_txt = null;
    zuiJingDengLu_txt = null;
    zhiWei_txt = null;
    gongXie_txt = null;
    cy_name_txt = null;
    cy_dengJi_txt = null;
    cy_zhanLi_txt = null;
    PlayerHead_go = null;
    Player_go = null;
    VIPBG_sp = null;
    shengQing_go = null;
    sq_name_txt = null;
    sq_dengJi_txt = null;
    sq_zhanLi_txt = null;
    Button_go = null;
    But_tongYi_sp = null;
    but_tongYi_txt = null;
    But_juJue_sp = null;
    but_juJue_txt = null;
    playerIcon.Clear();
    playerIcon = null;
  }

  /// <summary>
  /// 成员设置面板
  /// </summary>
  public void chengYuanSetPanel(Response12189.UnionMemberInfo _memberInfo)
  {
    // Member mode shows the info block and hides the applicant block and its buttons, undoing
    // whatever an earlier shengQingSetPanel call set on a reused row.
    qiTaXinXi_go.gameObject.SetActive(true);
    shengQing_go.gameObject.SetActive(false);
    Button_go.gameObject.SetActive(false);

    // The sprite name is built from the VIP level, e.g. vipLv 5 gives "vip5".
    VIPBG_sp.spriteName = "vip" + _memberInfo.vipLv;
    Response12189.UnionMemberInfo member = _memberInfo;

    // roleID goes into chengYuanId, which thisClick uses both to find the list index and to skip
    // the player's own row.
    chengYuanId = member.roleID;
    // The callback sets head and frame from the member data. It captures _memberInfo, so it reads
    // that object rather than the cached uHead and uHeadFrame fields.
    playerIcon.SetIconType(() =>
    {
      playerIcon.PlayerIcon.InitHeadOrFrame(_memberInfo.head, _memberInfo.headFrame);
    });
    cy_name_txt.text = member.roleName;
    // Name, icon, head, frame, VIP level, level and position are cached because thisClick forwards
    // them to the management face.
    uName = member.roleName;
    banner = member.icon;
    uHead = member.head;
    uHeadFrame = member.headFrame;
    uVipLv = member.vipLv;
    // Values are inserted into UI format strings chosen by id; the level string id 7 is shared
    // with shengQingSetPanel.
    gongXie_txt.text = JSUtil.FormatUIString(60097, member.currentContribute);
    cy_zhanLi_txt.text = JSUtil.FormatUIString(60098, member.power);
    cy_dengJi_txt.text = JSUtil.FormatUIString(7, member.lv);
    uLevel = member.lv;
    zuiJingDengLu_txt.text = JSUtil.DateStringFromNow(member.loginTime);
    // The displayed position name comes from the union privilege config keyed by the position
    // value cast to int.
    zhiWei_txt.text = CfgMgr.Instance.GetUnionPrivilegeCfg((int)member.position).name;
    position = member.position;

    //添加点击监听
    mTransform.GetComponent<BoxCollider>().enabled = true;
    // The collider is re-enabled because applicant mode turns it off. Assigning onClick replaces
    // any earlier handler rather than adding a second one.
    UIEventListener.Get(mTransform.gameObject).onClick = thisClick;
    // Positions 1, 2 and 3 each get their own frame sprite. Any other position leaves whatever
    // sprite this row showed before.
    if (position == 1)
    {
      waiKuang_sp.spriteName = "kuangzijin";
    }
    else if (position == 2)
    {
      waiKuang_sp.spriteName = "kuangziyin";
    }
    else if (position == 3)
    {
      waiKuang_sp.spriteName = "kuangzipt";
    }
  }

  /// <summary>
  /// Looks up this member's roleID in the shared member list and stores the match's index as
  /// findPositionIndex; if there is no match, the previous index stays. For example, roleIDs [10,
  /// 42, 7] with chengYuanId 42 set the index to 1.
  /// </summary>
  private void thisClick(GameObject go)
  {
    for (int i = 0; i < ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList.Count; i++)
    {
      if (chengYuanId == ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList[i].roleID)
      {
        ALDAREX.GameDataMgr.shiLiData.findPositionIndex = i;
        break;
      }
    }
    // Clicking the player's own row only updates the index. Any other member opens the management
    // face with the values cached by chengYuanSetPanel.
    if (chengYuanId != ALDAREX.GameDataMgr.playerData.ID)
    {
      ALDAREX.FaceCenter.OpenShiLiGuanLiCaoZuo(
          chengYuanId, position, uName, uLevel, banner, uHead, uHeadFrame, uVipLv);
    }
  }

  /// <summary>
  /// 申请设置面板
  /// </summary>
  public void shengQingSetPanel(Response12203.ApplyMemberInfo _memberInfo)
  {
    // Applicant mode hides the member info and shows the applicant block together with its accept
    // and reject buttons.
    qiTaXinXi_go.gameObject.SetActive(false);
    shengQing_go.gameObject.SetActive(true);
    Button_go.gameObject.SetActive(true);

    VIPBG_sp.spriteName = "vip" + _memberInfo.vipLv;
    Response12203.ApplyMemberInfo member = _memberInfo;
    sq_dengJi_txt.text = JSUtil.FormatUIString(7, member.lv);
    playerIcon.SetIconType(() =>
    {
      playerIcon.PlayerIcon.InitHeadOrFrame(_memberInfo.head, _memberInfo.headFrame);
    });
    sq_name_txt.text = member.roleName;
    // Only roleID is cached in this mode. Name, level, position and the other cached fields keep
    // whatever an earlier chengYuanSetPanel call left.
    chengYuanId = member.roleID;
    sq_zhanLi_txt.text = JSUtil.FormatUIString(60098, member.power);
    //add click
    UIEventListener.Get(But_tongYi_sp.gameObject).onClick = tongYi;
    UIEventListener.Get(But_juJue_sp.gameObject).onClick = juJue;
    // The row stops taking clicks so thisClick cannot open the management face for an applicant,
    // and the position frame is hidden.
    mTransform.GetComponent<BoxCollider>().enabled = false;
    waiKuang_sp.gameObject.SetActive(false);
  }


  //点击 同意
  private void tongYi(GameObject go)
  {
    // Sends the accept request for the applicant shown in this row.
    MsgShiLi.Instance.ReqTongYiRuHui(chengYuanId);
  }

  //点击 拒绝
  private void juJue(GameObject go)
  {
    // Sends the reject request for the applicant shown in this row.
    MsgShiLi.Instance.ReqJuJueRuHui(chengYuanId);
  }
}
