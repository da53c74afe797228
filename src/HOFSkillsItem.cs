/*
 * Shows a row of up to six hall-of-fame item slots and marks which of them are already in a given
 * list. The row binds six fixed children by name, and SetData fills them from config entries and
 * hides any spare slots. Each SkillItem reads its config by item ID. Pressing a slot opens prop
 * tips and toggles its selection through the prop-info face mediator, and releasing it closes the
 * tips. That same mediator also receives the initial selection state on every SetData.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;
using ZMG;

public class HOFSkillsItem : ItemBase
{
    public const string NAME = "UI/HallOfFameUI/HOFSkillsItem.prefab";
    private SkillItem[] skillitems;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The slot count is fixed at six, matching child objects skill1 to skill6. If a child is
        // missing, Find returns null and the SkillItem constructor fails.
        skillitems = new SkillItem[6];
        skillitems[0] = new SkillItem(mTransform.Find("skill1"));
        skillitems[1] = new SkillItem(mTransform.Find("skill2"));
        skillitems[2] = new SkillItem(mTransform.Find("skill3"));
        skillitems[3] = new SkillItem(mTransform.Find("skill4"));
        skillitems[4] = new SkillItem(mTransform.Find("skill5"));
        skillitems[5] = new SkillItem(mTransform.Find("skill6"));
    }

    /// <summary>
    /// Slot i shows cfgs[i] while i is below cfgs.Count, and the rest are hidden. For example, 4
    /// configs fill skill1 to skill4 and hide skill5 and skill6, and configs past the sixth are
    /// ignored.
    /// </summary>
    public void SetData(List<HallOfFameData.ItemInfo> cfgs, List<HallOfFameData.ItemInfo> itemInfoList)
    {
        for (int i = 0; i < skillitems.Length; i++)
        {
            if (i < cfgs.Count)
            {
                skillitems[i].SetData(cfgs[i], itemInfoList);
            }
            else
            {
                skillitems[i].Hide();
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (skillitems != null)
        {
            for (int i = 0; i < skillitems.Length; i++)
            {
                if (skillitems[i] != null)
                    skillitems[i].OnDestory();
            }
        }
        skillitems = null;
    }

    /// <summary>
    /// One slot's widgets, plus the config and item info last passed to SetData. The press handler
    /// reads cfg, so SetData must run before the slot can be pressed.
    /// </summary>
    public class SkillItem
    {
        public UISprite icon;
        private UISprite select;
        private GameObject mask;
        private UILabel name;
        private UILabel selectname;
        private UISprite mrt;
        private UISprite bg;
        private UISprite quatily;
        private UILabel lv;
        private GameObject skillObj;
        public bool isSelect;

        public void OnDestory()
        {
            icon = null;
            select = null;
            mask = null;
            name = null;
            selectname = null;
            mrt = null;
            bg = null;
            quatily = null;
            lv = null;
            skillObj = null;
            cfg = null;
            itemCfg = null;
            itemInfo = null;
        }

        public SkillItem(Transform viewGo)
        {
            skillObj = viewGo.gameObject;
            icon = skillObj.GetComponent<UISprite>();
            select = viewGo.Find("select").GetComponent<UISprite>();
            mask = viewGo.Find("mask").gameObject;
            mrt = viewGo.Find("mrt").GetComponent<UISprite>();
            quatily = viewGo.Find("quatily").GetComponent<UISprite>();
            bg = viewGo.Find("bg").GetComponent<UISprite>();
            name = viewGo.Find("name").GetComponent<UILabel>();
            lv = viewGo.Find("Lv_txt").GetComponent<UILabel>();
            selectname = viewGo.Find("selectname").GetComponent<UILabel>();
            // The press handler is on the slot root, whose own UISprite is the icon. It fires on
            // both press and release.
            UIEventListener.Get(icon.gameObject).onPress = OpenTipsFace;
        }

        /// <summary>
        /// On press down it fills the shared prop data with this item's ID and screen position and
        /// opens the tips, except while a guide is running. It then toggles selection either way.
        /// On release it closes the tips.
        /// </summary>
        private void OpenTipsFace(GameObject go, bool state)
        {
            if (state)
            {
                if (!ALDAREX.GuideMgr.IsGuide)
                {
                    ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
                    ALDAREX.GameDataMgr.propData.curTipsID = cfg.id;
                    ALDAREX.GameDataMgr.propData.curtipsPos = icon.transform.position;
                    ALDAREX.FaceCenter.OpenPropTipsFace();
                }
                OnSelectClick(go);
            }
            else
            {
                ALDAREX.FaceCenter.ClosePropTipsFace();
            }
        }

        private void OnSelectClick(GameObject go)
        {
            // It asks for the opposite of the current selection frame state, so each press flips
            // the selection. The third argument is true here and false in SetData.
            ALDAREX.FaceCenter.hallOfFamePropInfoFaceMdt.SelectItem(this, !select.gameObject.activeSelf, true);
        }

        public void Select(bool isSelect)
        {
            select.gameObject.SetActive(isSelect);
            name.gameObject.SetActive(!isSelect);
            mask.SetActive(isSelect);
            selectname.gameObject.SetActive(isSelect);
            this.isSelect = isSelect;
        }

        public JSCHallofFameItemsCfg cfg;
        public JSCItemCfg itemCfg;
        public HallOfFameData.ItemInfo itemInfo;

        public void SetData(HallOfFameData.ItemInfo itemInfo, List<HallOfFameData.ItemInfo> itemInfoList)
        {
            this.cfg = CfgMgr.Instance.GetHallofFameItemsCfg((int)itemInfo.itemID);
            this.itemCfg = CfgMgr.Instance.GetItemCfg((int)itemInfo.itemID);
            this.itemInfo = itemInfo;
            // The item counts as selected when any non-null entry in itemInfoList has the same
            // itemID. A null or empty list leaves it unselected.
            bool found = false;
            if (itemInfoList != null && itemInfoList.Count > 0)
            {
                for (int i = 0; i < itemInfoList.Count; i++)
                {
                    if (itemInfoList[i] != null)
                        if (itemInfoList[i].itemID == itemInfo.itemID)
                            found = true;
                }
            }

            ALDAREX.FaceCenter.hallOfFamePropInfoFaceMdt.SelectItem(this, found, false);
            skillObj.SetActive(true);
            name.text = cfg.name;
            selectname.text = cfg.name;
            mrt.spriteName = cfg.type;
            // The type marker is drawn one depth above the quality frame so it stays on top.
            mrt.depth = quatily.depth + 1;
            quatily.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)itemCfg.level);
            lv.text = JSUtil.FormatUIString(3625, itemInfo.level);
            icon.spriteName = cfg.icon;
        }

        public void Hide()
        {
            skillObj.SetActive(false);
        }
    }
}
