/*
 * Wraps one card slot in the card UI. OnAwake finds the icon, name, count, optional particle
 * effect and tweens under the slot's transform. Init fills them from an item config, and Clear
 * blanks the slot and hides its icon and name background until the next Init.
 */
using UnityEngine;
using CEvent;
using UI;
using System;

public class CardItem : ItemBase
{
    public InstanceIconItem InsIcon;
    public UILabel labName;
    public UILabel labNum;
    public ParticleSystem teXiao;
  
    [HideInInspector]
    public PROP_TYPE type;
    [HideInInspector]
    public TweenPosition tp;
    [HideInInspector]
    public TweenScale ts;
    [HideInInspector]
    public JSCItemCfg prop;
    [HideInInspector]
    public GameObject gameObject;
    [HideInInspector]
    public GameObject NameBG;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("CardIcon"), IconType.Icon_goods);
        labName = mTransform.Find("CardIconName").GetComponent<UILabel>();
        labNum = mTransform.Find("CardIconNum").GetComponent<UILabel>();


        // The particle effect child is optional, so teXiao stays null when the slot has no
        // "CardIconps" child; Clear and OnDestroy check for that.
        if (mTransform.Find("CardIconps") != null)
        {
            teXiao = mTransform.Find("CardIconps").GetComponent<ParticleSystem>();
        }

        tp = mTransform.GetComponent<TweenPosition>();
        ts = mTransform.GetComponent<TweenScale>();
        NameBG = mTransform.Find("CardIconName/NameBG").gameObject;
        gameObject = mTransform.gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon.Clear(); InsIcon = null;
        labName = null;
        tp = null;
        ts = null;
        prop = null;
        gameObject = null;
        NameBG = null;
        labNum = null;

        if (teXiao != null)
        {
            teXiao = null;
        }
    }

    /// <summary>
    /// Looks up the item config for id and shows its name, count and icon. For a hero item whose
    /// hero is in cardData.beforeHeroList, the shown item becomes the hero config's next_ship id
    /// and the count becomes its piece_change, so the slot shows that item and amount instead of
    /// the hero.
    /// </summary>
    public void Init(uint id,uint _num)
    {
        uint itemID = id;
        uint count = _num;

        // Reactivates the icon and name background that Clear hides.
        InsIcon.mTransform.gameObject.SetActive(true);
        NameBG.gameObject.SetActive(true);
        prop = CfgMgr.Instance.GetItemCfg((int)itemID);
        type = (PROP_TYPE)prop.type;

        if(type==PROP_TYPE.PT_HERO)
        {
            HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)prop.hero_id);
            if (ALDAREX.GameDataMgr.cardData.beforeHeroList.Contains(hero))
            {
                itemID = (uint)hero.config.next_ship;
                count = (uint)hero.config.piece_change;
                prop = CfgMgr.Instance.GetItemCfg((int)itemID);
            }   
        }

        JSUtil.SetNameStr(labName, prop.name, prop.level);
        labNum.text = EString.EFormat("{0}", count);
        // The callback captures itemID and prop after any hero substitution, so the icon matches
        // the name and count set above.
        InsIcon.SetIconType(delegate()
        {       
            InsIcon.GoodsIcon.Initialize(itemID);
            InsIcon.GoodsIcon.SetChouKa(prop.level);        
            InsIcon.GoodsIcon.SetTipsFace(true);
        });
    }

    public void Clear()
    {
        labName.text = "";
        labNum.text = "";
        InsIcon.mTransform.gameObject.SetActive(false);
        NameBG.gameObject.SetActive(false);

        if (teXiao != null)
        {
            teXiao.gameObject.SetActive(false);
        }
    }
}
