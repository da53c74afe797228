/*
 * Drives one tab button in a ranking screen, showing either the "kuafu" subtree (layer 1) or the
 * "benfu" subtree (layer 2), each as a normal/selected sprite pair. OnAwake caches the child
 * widgets by path and hooks the click. SetData stores a TabTopItemView and redraws through
 * SetView. A click only hands that view to topInfoMdt, so the display changes only when SetView
 * runs again, for example through UpdateSelect after the caller changes isSelect.
 */
using System;
using UnityEngine;

public class TabTopItem : TopItem
{
    private GameObject ziji;
    private UISprite cHold;
    private UISprite cHoldSelect;
    private UILabel cHoldLable;
    private UILabel cHoldSelectLable;

    private GameObject fuji;
    private UISprite pHold;
    private UISprite pHoldSelect;
    private UILabel pHoldlable;
    private UILabel pHoldSelectLable;
    private UISprite pArrow;
    private UISprite pArrowSelect;
    private int indexType;
    /// <summary>
    /// The data currently drawn; SetView reads it and the click handler passes it on.
    /// </summary>
    public TabTopItemView tabTopItemView;
    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);
        // These paths must match the prefab hierarchy; if a child is missing, Find returns null
        // and the chained call throws.
        fuji = mTransform.Find("kuafu").gameObject;
         pHold = mTransform.Find("kuafu/Hold1").GetComponent<UISprite>();
         pHoldSelect = mTransform.Find("kuafu/HoldSelect").GetComponent<UISprite>();
         pArrow = mTransform.Find("kuafu/Hold1/Arrow").GetComponent<UISprite>();
       
         pArrowSelect = mTransform.Find("kuafu/HoldSelect/Arrow").GetComponent<UISprite>();
        
         pHoldlable = mTransform.Find("kuafu/Hold1/power").GetComponent<UILabel>();
         pHoldSelectLable = mTransform.Find("kuafu/HoldSelect/power").GetComponent<UILabel>();
        
        ziji = mTransform.Find("benfu").gameObject;
        cHold = mTransform.Find("benfu/Hold1").GetComponent<UISprite>();
        cHoldSelect = mTransform.Find("benfu/HoldSelect").GetComponent<UISprite>();
        cHoldLable = mTransform.Find("benfu/Hold1/power").GetComponent<UILabel>();
        cHoldSelectLable = mTransform.Find("benfu/HoldSelect/power").GetComponent<UILabel>();

        // The benfu pair starts hidden so nothing shows from it until SetView chooses the layer
        // and state.
        cHold.gameObject.SetActive(false);
        cHoldSelect.gameObject.SetActive(false);

        // Registering on the item's root GameObject makes the whole item the click target;
        // assignment replaces any earlier handler.
        UIEventListener.Get(this.mTransform.gameObject).onClick = this.OnClick_TabBtn;
    }

    public override void OnDestroy()
    {
        // The item's GameObject is destroyed before the base cleanup runs and the cached
        // references are cleared.
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        fuji = null;
        pHold = null;
        pHoldSelect = null;
        pArrow = null;
        pArrowSelect = null;
        pHoldlable = null;
        pHoldSelectLable = null;
        ziji = null;
        cHold = null;
        cHoldSelect = null;
        cHoldLable = null;
        cHoldSelectLable = null;
    }
    private void OnClick_TabBtn(GameObject obj)
    {
       ALDAREX.FaceCenter.topInfoMdt.UpdateTabItem(this.tabTopItemView);
      
    }
   

    public override void SetData(params object[] datas)
    {
        // Null or empty datas keeps the previous view and only redraws; a non-null first element
        // that is not a TabTopItemView makes the cast throw.
        if (datas != null && datas.Length > 0)
        {
            tabTopItemView = (TabTopItemView)datas[0];
        }
        SetView();
    }

    private void SetView()
    {
       // With no view yet, every widget keeps its current state.
       if(tabTopItemView!= null)
        {
            // Only layers 1 and 2 are handled; any other value changes nothing.
            if(tabTopItemView.layer == 1)
            {
                 this.ziji.SetActive(false);
                this.fuji.SetActive(true);

                // Both labels get the name, so the text is right whichever sprite of the pair is
                // visible.
                this.pHoldlable.text = tabTopItemView.name;
                this.pHoldSelectLable.text = tabTopItemView.name;
                
                // The pair is first reset to unselected and then flipped, so exactly one of the
                // two is active afterwards.
                pHoldSelect.gameObject.SetActive(false);
                pHold.gameObject.SetActive(true);
                if (tabTopItemView.isSelect)
                {
                    pHoldSelect.gameObject.SetActive(true);
                    pHold.gameObject.SetActive(false);
                }
            }
            else if(tabTopItemView.layer == 2)
            {
                this.ziji.SetActive(true);
                this.fuji.SetActive(false);
                // Layer 2 takes its text from topCfg.name instead of name; with a null topCfg the
                // labels keep their old text.
                if(tabTopItemView.topCfg!= null)
                {
                    this.cHoldLable.text = tabTopItemView.topCfg.name;
                    this.cHoldSelectLable.text = tabTopItemView.topCfg.name;
                }
                this.cHold.gameObject.SetActive(true);
                this.cHoldSelect.gameObject.SetActive(false);
                if (tabTopItemView.isSelect)
                {
                    cHold.gameObject.SetActive(false);
                    cHoldSelect.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Call this after changing isSelect on the shared view so the sprites follow the new state.
    /// </summary>
    public void UpdateSelect()
    {
        this.SetView();
    }

}

public class TabTopItemView{
    public bool isSelect;
    public int type;
    /// <summary>
    /// 1 draws the kuafu subtree and 2 the benfu subtree; type is not read in this file.
    /// </summary>
    public int layer;
    public string name;
    public JSCTopCfg topCfg;
}
