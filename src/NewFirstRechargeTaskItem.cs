/*
 * Shows one day row of the recharge reward list. OnAwake resolves the widgets and wraps the four
 * icon slots in goods icons. UpdataItem sets the claim button, the claimed mark, the day text and
 * up to four rewards from a NewFirstRechargeUnit. OnClickReceive sends the claim request for the
 * unit last shown, ignoring clicks in state 0 or 2.
 */
using UnityEngine;
using UI;

/// <summary>
/// UI面板:NewFirstRechargeTaskItem
/// </summary> 
public class NewFirstRechargeTaskItem : ItemBase
{
    public const string NAME = "UI/NewFirstRechargeUI/NewFirstRechargeTaskItem.prefab";

	private GameObject Obj_IconList_go;
	private GameObject Icon01_go;
	private GameObject Icon02_go;
	private GameObject Icon03_go;
	private GameObject Icon04_go;
	private UISprite Sprite_Function_sp;
	private UILabel Label_Function_txt;
	private UISprite Sprite_haveFunction_sp;
	private UILabel Label_CanCollarNum_txt;

    private BoxCollider functionSpBox;


    private NewFirstRechargeUnit unit;
    
    private InstanceIconItem[] ExtraAwardIcon;

	/// <summary>
    /// 对当前UI面板资源做逻辑表示的初始化工作，如数据初始化等
    /// </summary>
	/// <param name="viewGO"></param>
	public override void OnAwake(GameObject viewGO)
	{
        base.OnAwake(viewGO);

		Obj_IconList_go = mTransform.Find("Obj_IconList_go").gameObject; 
		Icon01_go = mTransform.Find("Obj_IconList_go/Icon01_go").gameObject; 
		Icon02_go = mTransform.Find("Obj_IconList_go/Icon02_go").gameObject; 
		Icon03_go = mTransform.Find("Obj_IconList_go/Icon03_go").gameObject; 
		Icon04_go = mTransform.Find("Obj_IconList_go/Icon04_go").gameObject; 
		Sprite_Function_sp = mTransform.Find("Sprite_Function_sp").GetComponent<UISprite>(); 
		Label_Function_txt = mTransform.Find("Sprite_Function_sp/Label_Function_txt").GetComponent<UILabel>(); 
		Sprite_haveFunction_sp = mTransform.Find("Sprite_haveFunction_sp").GetComponent<UISprite>(); 
		Label_CanCollarNum_txt = mTransform.Find("Label_CanCollarNum_txt").GetComponent<UILabel>(); 
        // This collider is enabled only for a claimable row, so other rows take no clicks on the
        // claim sprite.
        functionSpBox = Sprite_Function_sp.gameObject.GetComponent<BoxCollider>();

        // Fixed at four slots. UpdataItem reads itemID and itemNum at indexes 0 to 3, so both
        // arrays need at least four entries.
        ExtraAwardIcon = new InstanceIconItem[4];
        ExtraAwardIcon[0] = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
        ExtraAwardIcon[1] = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
        ExtraAwardIcon[2] = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
        ExtraAwardIcon[3] = new InstanceIconItem(Icon04_go, IconType.Icon_goods);

        UIEventListener.Get(Sprite_Function_sp.gameObject).onClick = OnClickReceive;
	}

    public void UpdataItem(NewFirstRechargeUnit unit)
    {
        this.unit = unit;

        //0不可领取1可领取2已领取
        Sprite_Function_sp.color = unit.state == 1 ? Color.white : Color.black;
        // When the row cannot be claimed yet, the claim sprite stays visible but black and without
        // an enabled collider; state 2 swaps it for the claimed mark.
        Sprite_Function_sp.gameObject.SetActive(unit.state == 1 || unit.state == 0);
        Sprite_haveFunction_sp.gameObject.SetActive(unit.state == 2);
        

        Label_CanCollarNum_txt.text = ALDAREX.GameDataMgr.newFirstRechargeData.ReturnDayStr(unit.days);
        // Picks between two UI strings, and only state 1 gets the first one.
        Label_Function_txt.text = unit.state == 1 ? JSUtil.FormatUIString(27) : JSUtil.FormatUIString(500021);
        functionSpBox.enabled = unit.state == 1 ? true : false;

        // A slot is shown only for a positive item ID. For example, IDs 101, 0, 0, 0 show just the
        // first icon.
        Icon01_go.SetActive(unit.itemID[0] > 0);
        Icon02_go.SetActive(unit.itemID[1] > 0);
        Icon03_go.SetActive(unit.itemID[2] > 0);
        Icon04_go.SetActive(unit.itemID[3] > 0);

        SetIcon(ExtraAwardIcon[0], unit.itemID[0], unit.itemNum[0]);
        SetIcon(ExtraAwardIcon[1], unit.itemID[1], unit.itemNum[1]);
        SetIcon(ExtraAwardIcon[2], unit.itemID[2], unit.itemNum[2]);
        SetIcon(ExtraAwardIcon[3], unit.itemID[3], unit.itemNum[3]);

    }

    public void SetIcon(InstanceIconItem icon, int id, int num)
    {
        // A slot with an ID of 0 or below keeps its old icon content, and UpdataItem has already
        // hidden its object.
        if (id > 0)
        {
            icon.SetIconType(() =>
            {
                icon.GoodsIcon.Initialize((uint)id);
                icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num, 2));
                icon.GoodsIcon.SetTipsFace(true);
            });
        }
    }

    // 领取日常奖励
    public void OnClickReceive(GameObject go)
    {
        // Second guard next to the disabled collider. The request carries the activity ID, the
        // unit's recharge total and its day as a uint.
        if (unit.state == 0 || unit.state == 2) return;

        MsgNewFirstRecharge.Instance.ReqFirstReceive(ALDAREX.GameDataMgr.newFirstRechargeData.activityID, unit.totalRecharge, (uint)unit.days);
    }

    /// <summary>
    /// 对当前UI面板资源做逻辑表示的删除工作
    /// </summary>
    public override void OnDestroy()
    {
        // The base teardown runs first; then the references are dropped and each wrapped icon is
        // destroyed, which relies on OnAwake having created the array.
        base.OnDestroy();

        Obj_IconList_go = null;
        Icon01_go = null;
        Icon02_go = null;
        Icon03_go = null;
        Icon04_go = null;

        functionSpBox = null;
        Sprite_Function_sp = null;
        Label_Function_txt = null;
        Sprite_haveFunction_sp = null;
        Label_CanCollarNum_txt = null;

        for (int i = 0; i < ExtraAwardIcon.Length; i++)
        {
            ExtraAwardIcon[i].OnDestroy();
        }
        ExtraAwardIcon = null;
    }
}
