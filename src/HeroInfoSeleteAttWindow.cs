/*
 * Pops up a pooled list of training attribute options that the player can toggle. OpenWindow fills
 * one UIItem row per attribute unit, and each row shows four attribute deltas through pooled
 * UIAttItem children. Clicking a row's button flips its selection, applies it to the selected
 * hero's data, and broadcasts SELETE_NOTIFY so listeners can refresh. CloseWindow only hides the
 * window; OnDestroyWindow destroys it and every pooled row.
 */
using UnityEngine;
using Ixlarel.Asset;
using System.Collections.Generic;

public class HeroInfoSeleteAttWindow
    {
    /// <summary>
    /// Event name sent after any selection change. It carries no payload.
    /// </summary>
    public const string SELETE_NOTIFY = "SELETE_NOTIFY";
    public const string PATH = "UI/Hero/HeroInfo/HeroInfoSeleteAttUI.prefab";
    public GameObject gameobject;
    private UIPanel panel;
    private GameObject offset;
    private UIGrid grid;
    private GameObject objItem;
    private List<UIItem> itemList = new List<UIItem>();

    public HeroInfoSeleteAttWindow(GameObject par)
        {
        // The prefab is taken from AssetMgr.GetLoadedAsset rather than loaded here.
        gameobject = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>(PATH));
        GameObject_Hierarchy.ChangeParent(gameobject, par, true);

        panel = gameobject.GetComponent<UIPanel>();
        offset = GameObjectVisitor.FindChild(gameobject, "Obj_offset").gameObject;
        grid = GameObjectVisitor.FindChild(offset, "Grid_itemList").GetComponent<UIGrid>();
        // Inactive template that is cloned into grid rows.
        objItem = GameObjectVisitor.FindChild(offset, "Obj_item").gameObject;
        }

    /// <summary>
    /// Rows are created only when the list outgrows the pool; extra pooled rows from a longer
    /// earlier list are hidden.
    /// </summary>
    public void OpenWindow(int panelDepth,List<HeroTrainAttUnit> attUnits)
        {
        // Depth is set again on every open, so the caller decides the stacking each time.
        panel.depth = panelDepth;
        gameobject.SetActive(true);
        for (int i = 0; i < attUnits.Count; i++)
            {
            if (i >= itemList.Count)
                {
                GameObject itemGo = GameObject_Instantiate.Instantiate(objItem);
                GameObject_Hierarchy.ChangeParent(itemGo, grid.gameObject, true);
                itemGo.SetActive(true);
                UIItem item = new UIItem();
                item.OnAwake(itemGo);
                itemList.Add(item);
                }

            itemList[i].gameObject.SetActive(true);
            itemList[i].UpdateView(attUnits[i]);
            }
        for (int i = attUnits.Count; i < itemList.Count; i++)
            {
            itemList[i].gameObject.SetActive(false);
            }
        // Asks the grid to lay out again after rows were added or hidden.
        grid.repositionNow = true;
        }

    public void CloseWindow()
        {
        gameobject.SetActive(false);
        }

    public void OnDestroyWindow()
        {
        GameObject.Destroy(gameobject);
        gameobject = null;
        panel = null;
        offset = null;
        grid = null;
        objItem = null;

        // Clears the pooled rows after the window object is destroyed.
        UI.ItemBase.ClearItemBase<UIItem>(itemList);
        }

    /// <summary>
    /// One selectable option row, holding the unit it shows and four attribute cells.
    /// </summary>
    private class UIItem : UI.ItemBase
        {
        private GameObject buttonSelete;
        private GameObject seleteState;
        private GameObject attItem;
        private UIGrid grid;
        private UISprite spriteSelete;
        private UISprite spriteUpPower;

        /// <summary>
        /// Always grows to exactly four cells on the first UpdateView, then reuses them.
        /// </summary>
        private List<UIAttItem> itemList = new List<UIAttItem>();
        private HeroTrainAttUnit htaData;

        public override void OnAwake(UnityEngine.GameObject viewGO)
            {
            base.OnAwake(viewGO);

            attItem = mTransform.Find("Obj_att").gameObject;
            buttonSelete = mTransform.Find("Button_selete").gameObject;
            seleteState = mTransform.Find("Button_selete/Sprite_selete").gameObject;
            grid = mTransform.Find("Grid_att").GetComponent<UIGrid>();
            spriteSelete = mTransform.Find("Sprite_bg").GetComponent<UISprite>();
            spriteUpPower = mTransform.Find("Sprite_upPower").GetComponent<UISprite>();

            UIEventListener.Get(buttonSelete).onClick = OnClickSeleteBtn;
            }

        public void UpdateView(HeroTrainAttUnit data)
            {
            htaData = data;
            // The selection visuals start from data.isSelete. Later clicks toggle the visuals and
            // the data together.
            seleteState.SetActive(data.isSelete);
            spriteSelete.gameObject.SetActive(data.isSelete);
            spriteUpPower.gameObject.SetActive(data.isUpPower);

            for (int i = 0; i < 4; i++)
                {
                if (i >= itemList.Count)
                    {
                    GameObject itemGo = GameObject_Instantiate.Instantiate(attItem);
                    GameObject_Hierarchy.ChangeParent(itemGo, grid.gameObject, true);
                    itemGo.SetActive(true);
                    UIAttItem item = new UIAttItem();
                    item.OnAwake(itemGo);
                    itemList.Add(item);
                    }
                }

            // Fixed cell order: attack, hp, physical defence, magic defence.
            itemList[0].UpdateView("attack", data.py_attack);
            itemList[1].UpdateView("hp", data.py_hp);
            itemList[2].UpdateView("phy_def", data.py_phy_def);
            itemList[3].UpdateView("mag_def", data.py_mag_def);

            grid.repositionNow = true;
            }

       

        private void OnClickSeleteBtn(GameObject go)
            {
            // The new state is the opposite of what is on screen now, not a read of
            // htaData.isSelete.
            bool state = !seleteState.activeSelf;

            seleteState.SetActive(state);
            spriteSelete.gameObject.SetActive(state);

            HeroUnit hu = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);

            // Marks the unit and adds its bonuses to the selected hero, or reverses both, so the
            // hero's totals follow each toggle.
            if (state)
                {
                htaData.Selete();
                hu.SeleteAddAttribute(htaData);
                }
            else
                {
                htaData.cancel();
                hu.SeleteLessAttribute(htaData);
                }

            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(SELETE_NOTIFY));
            }

        public override void OnDestroy()
            {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            attItem = null;
            buttonSelete = null;
            seleteState = null;
            grid = null;
            spriteSelete = null;
            spriteUpPower = null;

            UI.ItemBase.ClearItemBase<UIAttItem>(itemList);
            }

        }

    /// <summary>
    /// One attribute cell: a localised name, a signed value, and one of three effects.
    /// </summary>
    private class UIAttItem : UI.ItemBase
        {
        private UILabel labelAtt_key;
        private UILabel labelAtt_value;
        private GameObject effectRed;
        private GameObject effectGreed;
        private GameObject effectZero;

        public override void OnAwake(UnityEngine.GameObject viewGO)
            {
            base.OnAwake(viewGO);

            labelAtt_key = mTransform.Find("Label_att_key").GetComponent<UILabel>();
            labelAtt_value = mTransform.Find("Label_att_value").GetComponent<UILabel>();
            effectRed = mTransform.Find("ui_red").gameObject;
            effectGreed = mTransform.Find("ui_greend").gameObject;
            effectZero = mTransform.Find("ui_zero").gameObject;
            }

        public void UpdateView(string key, int value)
            {
            labelAtt_key.text = JSUtil.GetAttributeName(key);
            // Zero and above show green with a plus sign, for example 5 gives "+5" and 0 gives
            // "+0". Negatives show red with their own minus, for example -3 gives "-3".
            if (value >= 0)
                {
                labelAtt_value.text = JSUtil.GetGreenTxt(EString.EFormat("+{0}", value));
                }
            else
                {
                labelAtt_value.text = JSUtil.GetRedTxt(EString.EFormat("{0}", value));
                }
            // Exactly one of the three effects is active for any value.
            effectRed.SetActive(value < 0);
            effectGreed.SetActive(value > 0);
            effectZero.SetActive(value == 0);
            }

        public override void OnDestroy()
            {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            labelAtt_key = null;
            labelAtt_value = null;
            effectRed = null;
            effectGreed = null;
            }

        }

    }
