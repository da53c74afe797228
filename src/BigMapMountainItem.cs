/*
 * Pooled mountain marker on the big map. OnAwake parks it off-screen and marks it free. UpdateItem
 * shows the config's location icon at the unit's position, names the object after the config id
 * and claims it. HideItem hides it and frees it again.
 */
using UnityEngine;
using DRARIRO;

public class BigMapMountainItem : UI.ItemBase
{
    private BigMapMountainUnit unit;

    public bool isFree = false;
    
    public const string PATH = "UI/CrossCityWarUI/BigMapMountainItem.prefab";
    
    private UISprite BG_sp;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
     
        mTransform.localPosition = new Vector3(-10000, 10000, 0);
        isFree = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void HideItem()
    {
        mTransform.gameObject.SetActive(false);
        isFree = true;
    }

    public void UpdateItem(BigMapMountainUnit unit)
    {
       
        // Unlike the city item, there is no null check here, so unit and unit.cfg must both be
        // set.
        BG_sp.spriteName = unit.cfg.location_icon;
        BG_sp.MakePixelPerfect();
        mTransform.localPosition = unit.GetPosition();
        mTransform.gameObject.SetActive(true);
        mTransform.name = unit.cfg.id.ToString();
        isFree = false;
    }
}
