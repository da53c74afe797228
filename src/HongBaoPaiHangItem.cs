/*
 * 世界红包界面 
 * 
 * */
using UnityEngine;

/***
 * 红包排行item
 */

public class HongBaoPaiHangItem : UI.ItemBase
{

    /// <summary>
    /// Prefab path for this ranking row.
    /// </summary>
    public new const string NAME = "UI/ShiLiHongBaoUI/HongBaoPaiHangItem.prefab";

    [SerializeField]
    public GameObject PlayerHead_go;

    [SerializeField]
    public UISprite Player_sp;

    [SerializeField]
    public UILabel name_txt;

    [SerializeField]
    public UILabel ciShu_txt;

    [SerializeField]
    public UILabel jiaZhi_txt;

    [SerializeField]
    public UISprite Rank_sp;

    [SerializeField]
    public UILabel Rank_txt;

    public InstanceIconItem Inicon_head_inicon;//头像

    public uint roleid;

    public override void OnAwake(GameObject viewGO)
    {
        // 获取属性和组件
        base.OnAwake(viewGO);
        // Children are looked up by path, so the prefab must keep these names and this nesting;
        // otherwise Find returns null and the chained call throws.
        PlayerHead_go = mTransform.Find("PlayerHead_go").gameObject;
        Player_sp = mTransform.Find("PlayerHead_go/Player_sp").GetComponent<UISprite>();
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        ciShu_txt = mTransform.Find("ciShu_txt").GetComponent<UILabel>();
        jiaZhi_txt = mTransform.Find("jiaZhi_txt").GetComponent<UILabel>();
        Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
        Rank_txt = mTransform.Find("Rank_sp/Rank_txt").GetComponent<UILabel>();

        // Builds the player-head icon under PlayerHead_go; the setters fill it later through
        // SetIconType callbacks.
        Inicon_head_inicon = new InstanceIconItem(PlayerHead_go.transform, IconType.Icon_player);


    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject before the base teardown and then drops the references.
        // The head icon is cleared before it is released.
        Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();

        PlayerHead_go = null;
        Player_sp = null;
        name_txt = null;
        ciShu_txt = null;
        jiaZhi_txt = null;
        Rank_sp = null;
        Rank_txt = null;
        Inicon_head_inicon.Clear();
        Inicon_head_inicon = null;
    }

    public void Init(ShiLiHongBaoData.HongBaoPaiHang item,int type)
    {
        // roleid is stored for every type, including types that no setter handles.
        roleid = item.roleID;
        // Types 0 and 3 share the guild layout, and types 1 and 2 each have their own; any other
        // type leaves the labels as they were.
        if (type == 0 || type == 3)
        {
            setGongHui(item);
        }
        else if (type == 1)
        {
            setFa(item);
        }
        else if (type == 2)
        {
            setQiang(item);
        }
    }

    //设置公会红包的显示
    public void setGongHui(ShiLiHongBaoData.HongBaoPaiHang _item)
    {
        ShiLiHongBaoData.HongBaoPaiHang item = _item;
        name_txt.text = item.roleName;
        // The guild layout puts value1 in the count label and hides the value label. The other two
        // layouts show value2 as the count and value1 as the value.
        ciShu_txt.text = item.value1.ToString();
        Inicon_head_inicon.SetIconType(() =>
        {
            Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(item.headIcon, item.headframeIcon);
        });
        // Ranks up to 3 use a medal sprite built from the rank, so rank 2 gives "no2icon", and the
        // number is hidden. Higher ranks show the number over the "mingcibg" background.
        if (item.rank <= 3)
        {
            Rank_txt.gameObject.SetActive(false);
            Rank_sp.spriteName = "no" + item.rank + "icon";
        }
        else
        {
            Rank_txt.gameObject.SetActive(true);
            Rank_sp.spriteName = "mingcibg";
            Rank_txt.text = item.rank.ToString();
        }
        jiaZhi_txt.gameObject.SetActive(false);
    }

    public void setFa(ShiLiHongBaoData.HongBaoPaiHang _item1)
    {
        ShiLiHongBaoData.HongBaoPaiHang item = _item1;
        name_txt.text = item.roleName;
        ciShu_txt.text = item.value2.ToString();
        jiaZhi_txt.text = item.value1.ToString();
        Inicon_head_inicon.SetIconType(() =>
        {
            Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(item.headIcon, item.headframeIcon);
            // The office badge uses the local player's country and office from playerData, not
            // fields of the ranking row.
            Inicon_head_inicon.PlayerIcon.ShowPlayerOffice(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
        });
        if (item.rank <= 3)
        {
            Rank_txt.gameObject.SetActive(false);
            Rank_sp.spriteName = "no" + item.rank + "icon";
        }
        else
        {
            Rank_txt.gameObject.SetActive(true);
            Rank_sp.spriteName = "mingcibg";
            Rank_txt.text = item.rank.ToString();
        }
        jiaZhi_txt.gameObject.SetActive(true);

    }

    public void setQiang(ShiLiHongBaoData.HongBaoPaiHang _item2)
    {
        ShiLiHongBaoData.HongBaoPaiHang item = _item2;
        name_txt.text = item.roleName;
        ciShu_txt.text = item.value2.ToString();
        jiaZhi_txt.text = item.value1.ToString();

        Inicon_head_inicon.SetIconType(() =>
        {
            Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(item.headIcon, item.headframeIcon);
            Inicon_head_inicon.PlayerIcon.ShowPlayerOffice(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
        });

        if (item.rank <= 3)
        {
            Rank_txt.gameObject.SetActive(false);
            Rank_sp.spriteName = "no" + item.rank + "icon";
        }
        else
        {
            Rank_txt.gameObject.SetActive(true);
            Rank_txt.text = item.rank.ToString();
            Rank_sp.spriteName = "mingcibg";
        }
        jiaZhi_txt.gameObject.SetActive(true);
    }
}



/***
 * 抢红包item
 */
public class QiangHongBaoItem : UI.ItemBase
{

    public new const string NAME = "UI/ShiLiHongBaoUI/QiangHongBaoItem.prefab";

    [SerializeField]
    public UISprite tuBiao_sp;

    [SerializeField]
    public UISprite tuBiaoWaiKuang_sp;

    [SerializeField]
    public GameObject qiang_go;

    [SerializeField]
    public UISprite Btn_qiangHongBao_sp;

    [SerializeField]
    public UILabel BT_qiangHongBao_txt;

    [SerializeField]
    public UILabel name_txt;

    [SerializeField]
    public UILabel shuLiang_txt;

    [SerializeField]
    public GameObject yiQiang_go;

    [SerializeField]
    public UISprite Btn_yiQiang_sp;

    [SerializeField]
    public UILabel BT_yiQiang_txt;

    [SerializeField]
    public UISprite yiQiangWan_sp;


    /// <summary>
    /// Kept from Init for the click handlers: uid goes to both the grab and record requests, and
    /// uName goes to the record request.
    /// </summary>
    private string uid;//红包id
    private uint id;//配表id
    private string uName;//红包发布者名字

    public override void OnAwake(GameObject viewGO)
    {
        // 获取属性和组件
        base.OnAwake(viewGO);
        tuBiao_sp = mTransform.Find("tuBiao_sp").GetComponent<UISprite>();
        tuBiaoWaiKuang_sp = mTransform.Find("tuBiao_sp/tuBiaoWaiKuang_sp").GetComponent<UISprite>();
        qiang_go = mTransform.Find("qiang_go").gameObject;
        Btn_qiangHongBao_sp = mTransform.Find("qiang_go/Btn_qiangHongBao_sp").GetComponent<UISprite>();
        BT_qiangHongBao_txt = mTransform.Find("qiang_go/Btn_qiangHongBao_sp/BT_qiangHongBao_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        shuLiang_txt = mTransform.Find("shuLiang_txt").GetComponent<UILabel>();
        yiQiang_go = mTransform.Find("yiQiang_go").gameObject;
        Btn_yiQiang_sp = mTransform.Find("yiQiang_go/Btn_yiQiang_sp").GetComponent<UISprite>();
        BT_yiQiang_txt = mTransform.Find("yiQiang_go/Btn_yiQiang_sp/BT_yiQiang_txt").GetComponent<UILabel>();
        yiQiangWan_sp = mTransform.Find("yiQiang_go/yiQiangWan_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();

        tuBiao_sp = null;
        tuBiaoWaiKuang_sp = null;
        qiang_go = null;
        Btn_qiangHongBao_sp = null;
        BT_qiangHongBao_txt = null;
        name_txt = null;
        shuLiang_txt = null;
        yiQiang_go = null;
        Btn_yiQiang_sp = null;
        BT_yiQiang_txt = null;
        yiQiangWan_sp = null;
    }

    public void Init(Response12233.LuckyMoneyInfo _item = null)
    {
        // A null argument returns at once and leaves the row showing its previous data.
        if (_item == null) return;
        Response12233.LuckyMoneyInfo item = _item;
        uid = item.luckyUID;
        id = item.luckyID;
        uName = item.sendName;
        JSCLuckyMoneyCfg cfg = CfgMgr.Instance.GetLuckyMoneyCfg((int)item.luckyID);
        
        // moneyType values 1, 2 and 3 pick the currency icon; any other value keeps the current
        // sprite.
        if (cfg.moneyType == 1)
        {
            tuBiao_sp.spriteName = "huobiicon_jinbi";
        }
        else if (cfg.moneyType == 2)
        {
            tuBiao_sp.spriteName = "huobiicon_yuanbao";
        }
        else if (cfg.moneyType == 3)
        {
            tuBiao_sp.spriteName = "daojutubiao_Peiyangdan";
        }

        // State 0 shows the grab button and disables the row's BoxCollider, so tapping the row
        // does not request the record. State 1 shows the grabbed view and re-enables the collider.
        if (item.state == 0)
        {
            qiang_go.gameObject.SetActive(true);
            yiQiang_go.gameObject.SetActive(false);
            yiQiangWan_sp.gameObject.SetActive(false);
            mTransform.GetComponent<BoxCollider>().enabled = false;
        }
        else if (item.state == 1)
        {
            qiang_go.gameObject.SetActive(false);
            yiQiang_go.gameObject.SetActive(true);
            yiQiangWan_sp.gameObject.SetActive(false);
            Btn_yiQiang_sp.gameObject.SetActive(true);
            mTransform.GetComponent<BoxCollider>().enabled = true;
        }

        // This runs after the state check and overrides it. Once getNum reaches the config's
        // luckyNum, the row shows the finished mark, hides the grabbed button and stays clickable,
        // whatever the state.
        if (item.getNum >= CfgMgr.Instance.GetLuckyMoneyCfg((int)item.luckyID).luckyNum)
        {
            qiang_go.gameObject.SetActive(false);
            yiQiang_go.gameObject.SetActive(true);
            yiQiangWan_sp.gameObject.SetActive(true);
            Btn_yiQiang_sp.gameObject.SetActive(false);
            mTransform.GetComponent<BoxCollider>().enabled = true;
        }

        name_txt.text = item.sendName;
        // Shown as grabbed over total, for example 3/10.
        shuLiang_txt.text = item.getNum + "/" + CfgMgr.Instance.GetLuckyMoneyCfg((int)item.luckyID).luckyNum;
        // Handlers are assigned, not added, so re-running Init on a reused row does not stack
        // them.
        UIEventListener.Get(Btn_qiangHongBao_sp.gameObject).onClick = qiangHongBao;
        UIEventListener.Get(Btn_yiQiang_sp.gameObject).onClick = yiQiangClick;
        UIEventListener.Get(this.mTransform.gameObject).onClick = paiHang;
    }
    private void paiHang(GameObject go)
    {
        // Clicking the row requests the record for this packet, sending its uid and sender name.
        MsgShiLiHongBao.Instance.ReqDanGeHongBaoJiLu(uid, uName);
    }
    private void qiangHongBao(GameObject go)
    {
        // Asks the server to grab the packet that uid identifies.
        MsgShiLiHongBao.Instance.ReqQiangHongBao(uid);
    }
    private void yiQiangClick(GameObject go)
    {
    }
}

public class ShiLiHongBaoFaceView : ShiLiHongBaoUIPanel
{

    public MUIWrapContent Equipwrap;

    public UIScrollView QiangHongBao_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Found by path from the root. Equipwrap reads Grid_equip_go, which base.OnAwake sets, so
        // the base call has to run first.
        QiangHongBao_sv = mTransform.Find("qiangHongBao_go/Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        // The base teardown runs first, and then the two extra references are dropped.
        base.OnDestroy();
        QiangHongBao_sv = null;
        Equipwrap = null;
    }
}
