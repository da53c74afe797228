/*
 * Shows one union row in a list and sends join or cancel-application requests for it. OnAwake
 * finds the labels and sprites by child path, setPanel or setChaZhaoPanel fills them from a
 * Response12183 or Response12187 union record and stores unionID and groupId, and the two click
 * handlers send those stored values through MsgShiLi. OnDestroy drops the widget references.
 */
using UnityEngine;
using UI;

public class ShiLiItem : ItemBase
{
    public const string NAME = "UI/ShiLiUI/ShiLiItem.prefab";

    [SerializeField] private UILabel name_txt;

    [SerializeField] private UILabel shiLiLvTp_txt;

    [SerializeField] private UILabel shiLiLv_txt;

    [SerializeField] private UILabel tiaoJie_txt;

    [SerializeField] private UILabel zhuangTai_txt;

    [SerializeField] private UISprite icon;

    [SerializeField] private UISprite jiaRu_bt;

    [SerializeField] private UISprite shengQingZhong_bt;

    /// <summary>
    /// Set by both fill methods and read by the click handlers; before any fill it holds the uint
    /// default of 0.
    /// </summary>
    private uint unionID;

    /// <summary>
    /// Text IDs indexed by enterType in setPanel, so there enterType must be 0, 1 or 2.
    /// </summary>
    public int[] leiXingArr = new int[] { 60035, 60036, 60037 };

    private string groupId = "";


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // These lookups overwrite any inspector-assigned values; if a child is renamed in the
        // prefab, Find returns null and the GetComponent call on it throws.
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        shiLiLvTp_txt = mTransform.Find("shiLiLvTp_txt").GetComponent<UILabel>();
        // The level value label is found at shiLiLvZhi_txt, not at a child named shiLiLv_txt.
        shiLiLv_txt = mTransform.Find("shiLiLvZhi_txt").GetComponent<UILabel>();
        tiaoJie_txt = mTransform.Find("tiaoJie_txt").GetComponent<UILabel>();
        zhuangTai_txt = mTransform.Find("zhuangTai_txt").GetComponent<UILabel>();
        icon = mTransform.Find("PlayerHead_go/Player_sp").GetComponent<UISprite>();
        jiaRu_bt = mTransform.Find("bt/jiaRu_sp").GetComponent<UISprite>();
        shengQingZhong_bt = mTransform.Find("bt/shengQing_sp").GetComponent<UISprite>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        name_txt = null;
        shiLiLvTp_txt = null;
        shiLiLv_txt = null;
        tiaoJie_txt = null;
        zhuangTai_txt = null;
        icon = null;
        jiaRu_bt = null;
        shengQingZhong_bt = null;
    }

    /// <summary>
    /// 设置面板
    /// </summary>
    /// <param name="_unionInfo"></param>
    public void setPanel(Response12183.UnionInfo _unionInfo)
    {
        // Fills the row from a list response. enterType selects the status text from leiXingArr,
        // and any enterLv above zero shows text 60072 formatted with that level, while zero shows
        // 60038.
        Response12183.UnionInfo unionInfo = _unionInfo;

        // 名称 公会人数/公会最大人数
        icon.spriteName = _unionInfo.banner;
        // For a union named A with 12 members at a level whose upgrade config has maxMember 30,
        // the label reads A  (12/ 30), with the name and the count in separate NGUI color tags.
        name_txt.text = EString.EFormat("[FAC700FF]{0}[-]  [F4EEDDFF]({1}/ {2})[-]", unionInfo.unionName, unionInfo.unionNum,
            CfgMgr.Instance.GetUnionUpgradeCfg((int) unionInfo.unionLv).maxMember);
        // 等级
        shiLiLv_txt.text = "" + unionInfo.unionLv;
        // 状态
        zhuangTai_txt.text = JSUtil.FormatUIString(leiXingArr[unionInfo.enterType]);
        // 条件
        tiaoJie_txt.text = unionInfo.enterLv > 0 ? JSUtil.FormatUIString(60072, unionInfo.enterLv) : JSUtil.FormatUIString(60038);
        // iD
        unionID = unionInfo.unionID;

        // unionID and groupId are kept so that shengQing and quXiao can send them after this
        // method returns.
        groupId = unionInfo.groupId;

        // 申请状态
        if (unionInfo.applyState == 0)
        {
            // 按钮
            shengQingZhong_bt.gameObject.SetActive(false);
            // applyState 0 shows only the join button and 1 only the pending button; any other
            // value leaves both as the previous fill set them.
            jiaRu_bt.gameObject.SetActive(true);
        }
        else if (unionInfo.applyState == 1)
        {
            // 按钮
            shengQingZhong_bt.gameObject.SetActive(true);
            jiaRu_bt.gameObject.SetActive(false);
        }

        // Assigning onClick replaces the earlier handler, so refilling a reused row does not stack
        // handlers.
        UIEventListener.Get(jiaRu_bt.gameObject).onClick = shengQing;
        UIEventListener.Get(shengQingZhong_bt.gameObject).onClick = quXiao;
    }

    /// <summary>
    /// 设置查找面板
    /// </summary>
    /// <param name="_unionInfo"></param>
    public void setChaZhaoPanel(Response12187.UnionInfo _unionInfo)
    {
        // Search-result variant with the same layout, except that the status text is 60070 for
        // enterType 0 and 60071 for any other value, so any enterType is accepted here.
        Response12187.UnionInfo unionInfo = _unionInfo;
        // iD
        unionID = unionInfo.unionID;

        groupId = unionInfo.groupId;

        // 名称 公会人数/公会最大人数
        icon.spriteName = _unionInfo.banner;
        name_txt.text = EString.EFormat("[FAC700FF]{0}[-]  [F4EEDDFF]({1}/ {2})[-]", unionInfo.unionName, unionInfo.unionNum,
            CfgMgr.Instance.GetUnionUpgradeCfg((int) unionInfo.unionLv).maxMember);
        // 等级
        shiLiLv_txt.text = "" + unionInfo.unionLv;
        // 状态
        zhuangTai_txt.text = unionInfo.enterType == 0 ? JSUtil.FormatUIString(60070) : JSUtil.FormatUIString(60071);
        // 条件
        tiaoJie_txt.text = unionInfo.enterLv > 0 ? JSUtil.FormatUIString(60072, unionInfo.enterLv) : JSUtil.FormatUIString(60038);


        // 申请状态
        if (unionInfo.applyState == 0)
        {
            // 按钮
            shengQingZhong_bt.gameObject.SetActive(false);
            jiaRu_bt.gameObject.SetActive(true);
        }
        else if (unionInfo.applyState == 1)
        {
            // 按钮
            shengQingZhong_bt.gameObject.SetActive(true);
            jiaRu_bt.gameObject.SetActive(false);
        }

        UIEventListener.Get(jiaRu_bt.gameObject).onClick = shengQing;
        UIEventListener.Get(shengQingZhong_bt.gameObject).onClick = quXiao;
    }

    /// <summary>
    /// 取消申请
    /// </summary>
    /// <param name="go"></param>
    private void quXiao(GameObject go)
    {
        // Sends the unionID stored by the last fill.
        MsgShiLi.Instance.ReqQuXiaoShengQing(unionID);
    }

    /// <summary>
    /// 申请加入
    /// </summary>
    /// <param name="go"></param>
    private void shengQing(GameObject go)
    {
        // Sends both the stored unionID and the stored groupId.
        MsgShiLi.Instance.ReqShenQingJiaRu(unionID, groupId);
    }
}
