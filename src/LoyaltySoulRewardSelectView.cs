/*
 * Adds the gift panel's scroll view and a list of the four country toggles to the generated reward
 * select panel.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;

/// <summary>
/// Loyalty soul reward select view
/// 界面渲染
/// </summary>

public class LoyaltySoulRewardSelectView : LoyaltySoulRewardSelectUIPanel
{
    public List<UIToggle> selectCountryList;
    public UIScrollView Panel_LoyaltyGift_sc;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Panel_LoyaltyGift_sc = Panel_LoyaltyGift_pn.GetComponent<UIScrollView>();
        // Index order is fixed: 0 Wei, 1 Shu, 2 Wu, 3 Qun.
        selectCountryList = new List<UIToggle>();
        selectCountryList.Add(Sprite_Wei_tog);
        selectCountryList.Add(Sprite_Shu_tog);
        selectCountryList.Add(Sprite_Wu_tog);
        selectCountryList.Add(Sprite_Qun_tog);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (selectCountryList != null)
        {
            selectCountryList.Clear();
        }
        selectCountryList = null;
        Panel_LoyaltyGift_sc = null;
    }
}
