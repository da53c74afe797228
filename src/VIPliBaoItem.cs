/*
 * Shows one VIP-level row in a gift list, in one of two modes. setMeiRiPanel sets up a daily claim
 * and setMeiZhouPanel a weekly purchase. Each setup rebinds the three button handlers and puts the
 * clipped item panel above the VIP gift panel. It picks the visible button from zhuangTai, fills
 * the texts, and builds the reward icon strip from the gift config of level vipLv + 1. Icon clones
 * are pooled in iconList and reused by both modes. The pool only grows, and surplus entries are
 * hidden. Clicks send a request keyed by the stored vipLv.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VIPliBaoItem : UI.ItemBase
{
    //0:领取,1:已领取,2:充值
    public const string NAME = "UI/HuoDongUI/VIPliBaoItem.prefab";
    [SerializeField]
    public UILabel vipLV_txt;
    [SerializeField]
    public UISprite Btn_lingQu_sp;
    [SerializeField]
    public UILabel Btn_lingQu_txt;
    [SerializeField]
    public UISprite Btn_chongZhi_sp;
    [SerializeField]
    public UILabel Btn_chongZhi_txt;
    [SerializeField]
    public UISprite Btn_gouMai_sp;
    [SerializeField]
    public UILabel Btn_gouMai_txt;
    [SerializeField]
    public UIPanel Item_pn;
    /// <summary>
    /// 物品列表
    /// </summary>
    [SerializeField]
    public GameObject GridBtn_go;

    [SerializeField]
    public GameObject jiangLi_go;
    [SerializeField]
    public UIWidget JiangLi_inicon;

    [SerializeField]
    public GameObject meiRi_go;
    [SerializeField]
    public UILabel jiaGe_txt;
    [SerializeField]
    public UILabel BTjiaGe_txt;

    [SerializeField]
    public GameObject meiZhou_go;
    [SerializeField]
    public UILabel yuanJia_txt;
    [SerializeField]
    public UILabel xianJia_txt;

    [SerializeField]
    public UISprite yiLingQu_sp;
    /// <summary>
    /// The UIGrid on GridBtn_go, which parents every cloned reward entry.
    /// </summary>
    [SerializeField]
    private UIGrid wrapContent;
    [SerializeField]
    private UIScrollView scrollView;
    [SerializeField]
    private UILabel zhuangTai_txt;
    [SerializeField]
    private UISprite yiGouMai_sp;

    /// <summary>
    /// Set by each setup method; the click handlers and the config lookups read it.
    /// </summary>
    private int vipLv;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.vipLV_txt = this.mTransform.Find("vipLV_txt").GetComponent<UILabel>();
        this.Btn_lingQu_sp = this.mTransform.Find("Btn_lingQu_sp").GetComponent<UISprite>();
        this.Btn_lingQu_txt = this.mTransform.Find("Btn_lingQu_sp/Btn_lingQu_txt").GetComponent<UILabel>();
        this.Btn_chongZhi_sp = this.mTransform.Find("Btn_chongZhi_sp").GetComponent<UISprite>();
        this.Btn_chongZhi_txt = this.mTransform.Find("Btn_chongZhi_sp/Btn_chongZhi_txt").GetComponent<UILabel>();
        this.Btn_gouMai_sp= this.mTransform.Find("Btn_gouMai_sp").GetComponent<UISprite>();
        this.Btn_gouMai_txt = this.mTransform.Find("Btn_gouMai_sp/Btn_gouMai_txt").GetComponent<UILabel>();

        this.Item_pn = this.mTransform.Find("Item_pn").GetComponent<UIPanel>();
        this.GridBtn_go = this.mTransform.Find("Item_pn/GridBtn_go").gameObject;
        this.jiangLi_go = this.mTransform.Find("Item_pn/jiangLi_go").gameObject;
        this.JiangLi_inicon = this.mTransform.Find("Item_pn/jiangLi_go/JiangLi_inicon").GetComponent<UIWidget>();

        this.meiRi_go = this.mTransform.Find("meiRi_go").gameObject;
        this.jiaGe_txt = this.mTransform.Find("meiRi_go/jiaGe_txt").GetComponent<UILabel>();
        this.BTjiaGe_txt = this.mTransform.Find("meiRi_go/BTjiaGe_txt").GetComponent<UILabel>();

        this.meiZhou_go = this.mTransform.Find("meiZhou_go").gameObject;
        this.yuanJia_txt = this.mTransform.Find("meiZhou_go/yuanJia_txt").GetComponent<UILabel>();
        this.xianJia_txt = this.mTransform.Find("meiZhou_go/xianJia_txt").GetComponent<UILabel>();

        this.yiLingQu_sp = this.mTransform.Find("yiLingQu_sp").GetComponent<UISprite>();
        this.wrapContent = this.GridBtn_go.GetComponent<UIGrid>();
        this.scrollView = this.Item_pn.GetComponent<UIScrollView>();
        this.zhuangTai_txt = this.mTransform.Find("zhuangTai_txt").GetComponent<UILabel>();
        this.yiGouMai_sp = this.mTransform.Find("yiGouMai_sp").GetComponent<UISprite>();
    }
    public override void OnDestroy() {
        // Destroys the row's GameObject first; the references are cleared after the base teardown.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        this.vipLV_txt = null;
        this.Btn_lingQu_sp = null;
        this.Btn_lingQu_txt = null;
        this.Btn_chongZhi_sp = null;
        this.Btn_chongZhi_txt = null;
        this.Btn_gouMai_sp = null;
        this.Btn_gouMai_txt = null;

        this.Item_pn = null;
        this.GridBtn_go = null;
        this.jiangLi_go = null;
        this.JiangLi_inicon = null;
        this.meiRi_go = null;
        this.jiaGe_txt = null;
        this.BTjiaGe_txt = null;
        this.meiZhou_go = null;
        this.yuanJia_txt = null;
        this.xianJia_txt = null;

        this.yiLingQu_sp = null;
        this.wrapContent = null;
        this.scrollView = null;
        this.yiGouMai_sp = null;
        this.zhuangTai_txt = null;

	}
    public void setMeiRiPanel(VipItem _item)
    {
        UIEventListener.Get(this.Btn_chongZhi_sp.gameObject).onClick = this.ChongZhiClick;
        UIEventListener.Get(this.Btn_lingQu_sp.gameObject).onClick = this.LingQuClick;
        UIEventListener.Get(this.Btn_gouMai_sp.gameObject).onClick = this.GouMaiClick;
        // One depth above the VIP gift panel, so the clipped reward strip draws on top of it.
        this.Item_pn.depth = ALDAREX.FaceCenter.huoDongFaceMdt.view.Panel_VIPLB_pn.depth + 1;
        // Moving the panel 13 units right while shifting clipOffset 13 left keeps the clip window
        // in place and moves only the content. A child at panel x = 0 ends up at row x = 13.
        this.Item_pn.transform.localPosition = new Vector3(13, 0, 0);
        Item_pn.clipOffset = new Vector2(-13, 0);
        this.zhuangTai_txt.text = JSUtil.FormatUIString(50100);
        this.yiGouMai_sp.gameObject.SetActive(false);
        var _unit = _item;
        vipLv = _unit.jiangLiItem.VipLv;
           
           // Daily mode never shows the weekly price group or the purchase button.
           this.meiZhou_go.gameObject.SetActive(false);
           this.meiRi_go.gameObject.SetActive(false);
           this.Btn_gouMai_sp.gameObject.SetActive(false);
      
        // A value outside 0 to 2 leaves the three widgets as a previous setup left them, since
        // rows are reused.
        if (_unit.zhuangTai == 0)
        {
            this.Btn_chongZhi_sp.gameObject.SetActive(false);
            this.Btn_lingQu_sp.gameObject.SetActive(true); //领取
            this.yiLingQu_sp.gameObject.SetActive(false);
        }
        else if (_unit.zhuangTai == 1)
        {
            this.Btn_chongZhi_sp.gameObject.SetActive(false);
            this.Btn_lingQu_sp.gameObject.SetActive(false);
            this.yiLingQu_sp.gameObject.SetActive(true); //已领取
        }
        else if (_unit.zhuangTai == 2)
        {
            //未达成
            this.Btn_chongZhi_sp.gameObject.SetActive(true);
            this.Btn_lingQu_sp.gameObject.SetActive(false);
            this.yiLingQu_sp.gameObject.SetActive(false);
        }

        this.vipLV_txt.text = JSUtil.FormatUIString(16, _unit.jiangLiItem.VipLv);
        this.jiaGe_txt.text = JSUtil.FormatUIString(3525, _unit.jiangLiItem.Dayreward_value);
        // Must run after vipLv is set, because the icon strip reads the config for vipLv + 1.
        SetTabBtn();
    }

    public void ChongZhiClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(1,  false);
    }
    public void LingQuClick(GameObject go)
    {
        // Sends the daily claim request for the stored level; the row does not change here.
        MsgActivity.Instance.ReqVip_LingQuMeiRi(vipLv);
    }
    public void GouMaiClick(GameObject go)
    {
        // Sends the weekly request for the stored level; the row does not change here.
        MsgActivity.Instance.ReqVip_LingQuMeiZhou(vipLv);
    }
    public void setMeiZhouPanel(VipItem _item) {
        UIEventListener.Get(this.Btn_chongZhi_sp.gameObject).onClick = this.ChongZhiClick;
        UIEventListener.Get(this.Btn_lingQu_sp.gameObject).onClick = this.LingQuClick;
        UIEventListener.Get(this.Btn_gouMai_sp.gameObject).onClick = this.GouMaiClick;

        this.Item_pn.depth = ALDAREX.FaceCenter.huoDongFaceMdt.view.Panel_VIPLB_pn.depth + 1;
        // Lays out the grid and resets the scroll position before the panel offset is applied and
        // the strip is rebuilt.
        wrapContent.Reposition();
        Item_pn.GetComponent<UIScrollView>().ResetPosition();
        this.Item_pn.transform.localPosition = new Vector3(13, 0, 0);
        Item_pn.clipOffset = new Vector2(-13, 0);
        var _unit = _item;
        this.zhuangTai_txt.text = JSUtil.FormatUIString(60199);
        this.yiLingQu_sp.gameObject.SetActive(false);
        vipLv = _unit.jiangLiItem.VipLv;
        
        this.meiZhou_go.gameObject.SetActive(true);
        this.meiRi_go.gameObject.SetActive(false);
        // Weekly mode uses the purchase button in place of the claim button, and uses yiGouMai_sp
        // as its done mark.
        this.Btn_lingQu_sp.gameObject.SetActive(false);
        
        if (_unit.zhuangTai == 0)
        {
            this.Btn_chongZhi_sp.gameObject.SetActive(false);
            this.yiGouMai_sp.gameObject.SetActive(false);
            this.Btn_gouMai_sp.gameObject.SetActive(true); //领取
        }
        else if (_unit.zhuangTai == 1)
        {
            this.Btn_gouMai_sp.gameObject.SetActive(false);
            this.Btn_chongZhi_sp.gameObject.SetActive(false);
            this.yiGouMai_sp.gameObject.SetActive(true); //已领取
           
        }
        else if (_unit.zhuangTai == 2)
        {
            //未达成
            this.Btn_chongZhi_sp.gameObject.SetActive(true);
            this.yiGouMai_sp.gameObject.SetActive(false);
            this.Btn_gouMai_sp.gameObject.SetActive(false);
        }

        this.vipLV_txt.text = JSUtil.FormatUIString(16, _unit.jiangLiItem.VipLv);
        this.yuanJia_txt.text = JSUtil.ConvertFormatUIString(60217, _unit.jiangLiItem.Weekreward_Price_Before);
        // The current price is string 3507 followed by the price formatted with string 3525.
        this.xianJia_txt.text = JSUtil.FormatUIString(3507)+JSUtil.FormatUIString(3525, _unit.jiangLiItem.Weekreward_Price_Now);
        SetMeiZhouTabBtn();
    }
    /// <summary>
    /// Reads weekGiftForShow from the config for vipLv + 1. It splits the string on ';' into
    /// entries of the form "id,count". For example, "5,2;8,10" gives two icons: item 5 with count 2
    /// and item 8 with count 10. uint.Parse throws if a part is not a number.
    /// </summary>
    void SetMeiZhouTabBtn()
    {
        List<string> mList = new List<string>();
        string[] mStr = CfgMgr.Instance.GetVipGiftCfg(vipLv + 1).weekGiftForShow.Split(';');
        for (int i = 0; i < mStr.Length; i++)
        {
            mList.Add(mStr[i]);
        }
        // The template stays hidden and serves only as the source to clone, so each clone is
        // switched on after AddChild.
        jiangLi_go.gameObject.SetActive(false);
        GameObject btn = jiangLi_go.gameObject;
        // Grows the pool to fit the entry count. With 2 pooled and 5 entries, n = 2 and three
        // clones are added. n is taken before the loop because iconList.Count grows inside it.
        if (iconList.Count < mList.Count)
        {
            int n = iconList.Count;
            for (int i = 0; i < mList.Count - n; i++)
            {
                GameObject child = NGUITools.AddChild(wrapContent.gameObject, btn);
                child.SetActive(true);
                InstanceIconItem item = new InstanceIconItem(child.transform.Find("JiangLi_inicon"), IconType.Icon_goods);
                item.mTransform.gameObject.SetActive(false);
                iconList.Add(item);
            }
        }

        // Hides every pooled icon. The callbacks then show only the first mList.Count, so
        // leftovers from a longer earlier list stay hidden.
        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].mTransform.gameObject.SetActive(false);
        }
        for (int i = 0; i < mList.Count; i++)
        {
            // The index is passed in explicitly because a for-loop variable captured by a lambda
            // is one shared variable, and a callback run later would see its final value.
            iconList[i].SetIconType(i, (ii) =>
            {
                iconList[ii].GoodsIcon.Initialize(uint.Parse(mList[ii].Split(',')[0]));
                iconList[ii].GoodsIcon.SetGoodNum(uint.Parse(mList[ii].Split(',')[1]));
                iconList[ii].GoodsIcon.SetTipsFace(true);
                iconList[ii].mTransform.gameObject.SetActive(true);
            });
        }
        wrapContent.repositionNow = true;
        wrapContent.SelectItem(0);
        // Sizes the scroll view to the number of config entries, not to the pool size.
        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), mList?.Count ?? 0);
    }
    /// <summary>
    /// Same flow as SetMeiZhouTabBtn, but it reads dayGiftForShow and marks the grid for
    /// repositioning both before and after filling.
    /// </summary>
    void SetTabBtn()
    {
        List<string> mList = new List<string>();
        string[] mStr = CfgMgr.Instance.GetVipGiftCfg(vipLv + 1).dayGiftForShow.Split(';');
        for (int i = 0; i < mStr.Length; i++)
        {
            mList.Add(mStr[i]);
        }
        jiangLi_go.gameObject.SetActive(false);
        GameObject btn = jiangLi_go.gameObject;
        if (iconList.Count < mList.Count)
        {
            int n = iconList.Count;
            for (int i = 0; i < mList.Count - n; i++)
            {
                GameObject child = NGUITools.AddChild(wrapContent.gameObject, btn);
                child.SetActive(true);
                InstanceIconItem item = new InstanceIconItem(child.transform.Find("JiangLi_inicon"), IconType.Icon_goods);
                item.mTransform.gameObject.SetActive(false);
                iconList.Add(item);
            }
        }
        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].mTransform.gameObject.SetActive(false);
        }
        wrapContent.repositionNow = true;
        int childCount = wrapContent.transform.childCount;
        for (int i = 0; i < mList.Count; i++)
        {
            iconList[i].SetIconType(i,
           (ii) =>
           {
               iconList[ii].GoodsIcon.Initialize(uint.Parse(mList[ii].Split(',')[0]));
               iconList[ii].GoodsIcon.SetGoodNum(uint.Parse(mList[ii].Split(',')[1]));
               iconList[ii].GoodsIcon.SetTipsFace(true);
               iconList[ii].mTransform.gameObject.SetActive(true);
           });
        }
        wrapContent.repositionNow = true;
        wrapContent.SelectItem(0);
        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), mList?.Count ?? 0);
    }
    private void Start()
    {

    }
    private void Update()
    {

    }
    private List<GameObject> itemTabDic = new List<GameObject>();
    /// <summary>
    /// Icon pool shared by both modes. It lives as long as the row and never shrinks; entry i
    /// always shows config entry i.
    /// </summary>
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();
}
