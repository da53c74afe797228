/*
 * Shows one forging consumable: its icon, its name, an owned-over-needed count, a background
 * sprite and an add marker when more are needed. Init reads the owned count from prop data and
 * uses a zero-count unit when no prop unit exists. Clicking the background opens the get-way panel
 * for the stored ID. SlimInit calls Init but returns early for the goods ID 3271000.
 */
using UI;
using UnityEngine;

public class HallowsConsumItem : ItemBase
{
    public GameObject icon_obj;

    public GameObject prop_add;

    public UILabel consumName_txt;

    private InstanceIconItem consumIcon;

    private UISprite BackGround;

    private UILabel propNum;

    private uint ID;

    /// <summary>
    /// Captured in OnAwake so that non-scroll items can restore the default background after a
    /// scroll item has changed it.
    /// </summary>
    private string orgBGSpName = string.Empty;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        icon_obj = mTransform.Find("icon").gameObject;
        prop_add = mTransform.Find("PropAdd").gameObject;
        consumName_txt = mTransform.Find("consumName").GetComponent<UILabel>();
        BackGround = mTransform.Find("BackGround").GetComponent<UISprite>();
        propNum = mTransform.Find("propNum").GetComponent<UILabel>();
        consumIcon = new InstanceIconItem(icon_obj.gameObject, IconType.Icon_goods);
        orgBGSpName = BackGround.spriteName;
        UIEventListener.Get(BackGround.gameObject).onClick = OnClickGotoBtn;     
    }

    public void Init(uint goodID, uint needNum,string name,bool isActive,bool isStone = false,bool isScroll = false)
    {
        mTransform.gameObject.SetActive(isActive);
        // Inactive items stop here unless isStone is set, and stones are then reactivated below
        // even when isActive is false.
        if (!isActive && !isStone)
            return;

        ID = goodID;
        PropUnit chestUnit = ALDAREX.GameDataMgr.propData.GetPropUnit(ID);

        // A missing prop unit becomes a zero-count unit, so the count reads, for example, 0/5
        // instead of dereferencing null.
        if (chestUnit == null)
        {
            chestUnit = new PropUnit()
            {
                id = ID,
                num = 0
            };
        }

        if (isStone)
        {
            mTransform.gameObject.SetActive(true);
        }

        consumIcon.SetIconType(() =>
        {
            //关闭tips显示
            consumIcon.GoodsIcon.SetTipsFace(false);
            consumIcon.GoodsIcon.Initialize(goodID);
            if (isActive)
                propNum.text = chestUnit.num + "/" + needNum;
            else propNum.text = "0/0";

            consumIcon.GoodsIcon.SetGoodNum("");
            // The goods icon shows only when enough are owned. For example, 3 owned of 5 needed
            // hides the icon and turns on the add marker below.
            consumIcon.mTransform.gameObject.SetActive(isActive && chestUnit.num >= needNum);
        });

        consumName_txt.text = name;
        
        if (isScroll)
        {
            BackGround.spriteName = ALDAREX.GameDataMgr.hallowsData.GetBackGroundSp((int)ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(ALDAREX.GameDataMgr.hallowsData.currentHallowsID).largeSoulJadeUnit.level);
        }
        else
        {
            BackGround.spriteName = orgBGSpName;
        }

        // The add marker appears only for active items that are short of the needed count.
        if (isActive && chestUnit.num < needNum)
        {
            SetView(true);
        }
        else
        {
            SetView(false);
        }
    }

    public void SlimInit(uint goodID, uint needNum, string name, bool isActive)
    {
        ID = goodID;

        // This ID returns before Init, so the ID is stored but the object's active state and
        // display are left as they were.
        if (ID == 3271000)
        {
            return;
        }

        Init(goodID, needNum, name, isActive);
    }

    private void SetView(bool isActive)
    {
        prop_add.SetActive(isActive);
    }

    private void OnClickGotoBtn(GameObject go)
    {
        // The same ID as in SlimInit: clicks on it open nothing.
        if (ID == 3271000)
            return;
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, ID, 0);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        icon_obj = null;
        prop_add = null;
        consumName_txt = null;
        consumIcon.Clear();
        consumIcon = null;
        BackGround = null;
        propNum = null;
        orgBGSpName = null;
    }
}
