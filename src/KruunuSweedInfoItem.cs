/*
 * One row of a sweep result list: it shows the layer number, two goods icons for honor and copper,
 * and a crit badge. OnAwake caches the child components by their child names. SetData fills them
 * from a KruunuSweepData.Reward. OnDestroy destroys the row's GameObject and clears both icons.
 */
using DRARIRO;
using UnityEngine;
using System;
using CEvent;

public class KruunuSweedInfoItem : UI.ItemBase
{
    public static string NAME = "UI/KruunuUI/KruunuSweedInfoItem.prefab";

    private UILabel numTxt;
    private UISprite select;
    JSCTowerboxCfg towerBoxCfg;
    string[] rewardStrs;
    /// <summary>
    /// Fixed two slots: index 0 shows the ItemData.EXPLOIT item with reward.addHonor, index 1 shows
    /// ItemData.COPPERID with reward.addCopper.
    /// </summary>
    InstanceIconItem[] icons = new InstanceIconItem[2];

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.numTxt = this.mTransform.Find("num1_txt").GetComponent<UILabel>();
        icons[0] = new InstanceIconItem(mTransform.Find("Icon1_1_go"), IconType.Icon_goods);
        icons[1] = new InstanceIconItem(mTransform.Find("Icon1_2_go"), IconType.Icon_goods);
        select = mTransform.Find("select_1_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].Clear();
        }
        numTxt = null;
        icons = null;
        select = null;
    }

    public void SetData(KruunuSweepData.Reward reward)
    {
        // The icon is filled inside the SetIconType callback, not directly, so the Initialize and
        // SetGoodNum calls run whenever InstanceIconItem invokes it.
        icons[0].SetIconType(() => {
            icons[0].GoodsIcon.Initialize(ItemData.EXPLOIT);
            icons[0].GoodsIcon.SetGoodNum(reward.addHonor);
        });
        icons[1].SetIconType(() => {
            icons[1].GoodsIcon.Initialize(ItemData.COPPERID);
            icons[1].GoodsIcon.SetGoodNum(reward.addCopper);
        });

        numTxt.text = reward.layer.ToString();

        SetSelected(reward.crit, select);
    }

    /// <summary>
    /// Maps crit 1, 2 and 3 to three badge sprite names; for example crit 2 gives "dabaoji". Any
    /// other value, including 0, sets the literal sprite name "null".
    /// </summary>
    void SetSelected(uint crit, UISprite sprite)
    {
        if (crit == 1)
        {
            sprite.spriteName = "baoji";
        }
        else if (crit == 2)
        {
            sprite.spriteName = "dabaoji";
        }
        else if (crit == 3)
        {
            sprite.spriteName = "chaobaoji";
        }
        else
        {
            sprite.spriteName = "null";
        }
    }
}
