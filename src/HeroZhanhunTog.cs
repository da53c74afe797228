/*
 * Draws a hero's Zhanhun entries as cards inside a scroll panel, with line sprites joining each
 * card to the next. UpdateItem keeps two index-aligned pools in step with heroUt.uiZhanhunList. It
 * hides surplus pooled cards and lines, creates missing ones, and rebuilds a card whose side (left
 * or right) has changed. A line is then placed from each card's start point, except the last
 * card's. The first time a line shows as active within a height threshold it plays a particle
 * effect and reveals itself after a delay, until ClearLineState rearms it.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;
using System;

/// <summary>
/// OnAwake must run before any other member, because it looks up the templates and panels that
/// every other method uses.
/// </summary>
public class HeroZhanhunTog : UI.ItemBase
{
    public const string PATH = "UI/Hero/HeroZhanhun/HeroZhanhuiTog.prefab";

    /// <summary>
    /// Templates cloned under panelZhanhun: the left card for direction 1, the right card for
    /// direction 2, and the line sprite.
    /// </summary>
    GameObject objItemLeft;
    GameObject objItemRight;
    GameObject objItemLine;
    UIPanel panelZhanhun;
    UIPanel panelTipJiantou;

    /// <summary>
    /// Entries past the current count stay in the pool hidden rather than destroyed, so a later,
    /// longer list reuses them.
    /// </summary>
    List<UIZhanhunItem> zhanhunItemList = new List<UIZhanhunItem>();
    List<UILineItem> lineItemList = new List<UILineItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        objItemLeft = mTransform.Find("Obj_leftZhanhun_item").gameObject;
        objItemRight = mTransform.Find("Obj_rightZhanhun_item").gameObject;
        objItemLine = mTransform.Find("Sprite_lineItem").gameObject;
        panelZhanhun = mTransform.Find("Panel_zhanhunList").GetComponent<UIPanel>();
        panelTipJiantou = mTransform.Find("Panel_tip_jiantou").GetComponent<UIPanel>();
    }

    /// <summary>
    /// 复位scrollView
    /// </summary>
    public void RestScrollView()
    {
        panelZhanhun.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Rearms every pooled line so its effect plays again on its next active display, and cancels
    /// any pending delayed reveal.
    /// </summary>
    public void ClearLineState()
    {
        for (int m = 0; m < lineItemList.Count; m++)
        {
            lineItemList[m].Clear();
        }
    }
	
    public void UpdateItem(HeroUnit heroUt, int panelDepth)
    {
        panelZhanhun.depth = panelDepth;
        // The arrow panel sits one depth above the list so it draws over the cards.
        panelTipJiantou.depth = panelDepth + 1;

        // Hides from the end down to the new count; with 5 pooled cards and 3 entries, indexes 4
        // and 3 are hidden.
        int removeZhanhunCount = zhanhunItemList.Count - 1;
        for (int m = removeZhanhunCount; m >= heroUt.uiZhanhunList.Count; m--)
        {
            zhanhunItemList[m].mTransform.gameObject.SetActive(false);
        }
        int removeLineCount = lineItemList.Count - 1;
        // Keeps only count-1 lines visible. With zero nodes the bound is 0, so every pooled line
        // is hidden.
        for (int m = removeLineCount; m >= Math.Max(heroUt.uiZhanhunList.Count - 1, 0); m--)
        {
            lineItemList[m].mTransform.gameObject.SetActive(false);
        }

        for (int i = 0; i < heroUt.uiZhanhunList.Count; i++)
        {
            // Cards follow the order of the ids in uiZhanhunList.
            ZhanhunUnit ztUt = heroUt.GetZhanhunUnit(heroUt.uiZhanhunList[i]);
            if (i >= zhanhunItemList.Count)
            {
                UIZhanhunItem ui_Item = new UIZhanhunItem();
                ui_Item.OnAwake((GetZhanhunItem(ztUt.cfg.direct)));
                // This item's own localPosition becomes the card's offset, which
                // UIZhanhunItem.UpdateItem subtracts from the unit's Pos.
                ui_Item.SetPosition(ztUt.cfg.direct, mTransform.localPosition);
                zhanhunItemList.Add(ui_Item);
            }
            // A card created just above already matches and skips this; a reused card from the
            // other side is destroyed and cloned from the other template.
            if (zhanhunItemList[i].direction != ztUt.cfg.direct)
            {
                zhanhunItemList[i].OnDestroy();
                zhanhunItemList[i].OnAwake(GetZhanhunItem(ztUt.cfg.direct));
                zhanhunItemList[i].SetPosition(ztUt.cfg.direct, mTransform.localPosition);
            }
            zhanhunItemList[i].UpdateItem(ztUt, heroUt);
        }
        // Runs over the node count, so cards hidden in this call get no line here.
        for (int j = 0; j < (heroUt.uiZhanhunList.Count - 1); j++)
        {
            if (j >= lineItemList.Count)
            {
                GameObject lineItem = NGUITools.AddChild(panelZhanhun.gameObject, objItemLine);
                UILineItem ui = new UILineItem();
                ui.OnAwake(lineItem);
                lineItemList.Add(ui);
            }
            ZhanhunUnit zhanhunUt = zhanhunItemList[j].zhanhunUt;
            // Line j starts at card j's start point and takes its colour and facing from card j's
            // state and direction.
            lineItemList[j].UpdateItem(zhanhunUt.state == 1, zhanhunItemList[j].LinePointPos, zhanhunUt.cfg.direct);
            lineItemList[j].mTransform.gameObject.name = EString.EFormat("line_{0}", j);
        }
    }

    /// <summary>
    /// Returns null for any direction other than 1 or 2.
    /// </summary>
    GameObject GetZhanhunItem(int dir)
    {
        GameObject item = null;
        if (dir == 1)
        {
            item = NGUITools.AddChild(panelZhanhun.gameObject,objItemLeft);
        }
        else if(dir == 2)
        {
            item = NGUITools.AddChild(panelZhanhun.gameObject, objItemRight);
        }
        return item;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(zhanhunItemList);
        UI.ItemBase.ClearItemBase(lineItemList);

        objItemLeft = null;
        objItemRight = null;
        objItemLine = null;
        panelZhanhun = null;
        panelTipJiantou = null;
    }






    /// <summary>
    /// Connector sprite with a one-shot reveal effect.
    /// </summary>
    class UILineItem : UI.ItemBase
    {
        UISprite spriteLine;
        /// <summary>
        /// Stays true until the line is first shown active above the height threshold; only Clear
        /// sets it back.
        /// </summary>
        bool isFirst = true;
        ParticleSystem effect;
        /// <summary>
        /// Id of the pending ShowLine call, so Clear can cancel it.
        /// </summary>
        uint delayId;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            spriteLine = this.mTransform.GetComponent<UISprite>();
            effect = mTransform.Find("effect_jiantou/ui_zhanhun_jinjie").GetComponent<ParticleSystem>();
            // Stopped at creation so nothing plays before the first activation.
            effect.Stop();
        }

        public void UpdateItem(bool isActive,Vector3 pos, int dir)
        {
            mTransform.gameObject.SetActive(true);
            // Direction 1 keeps the sprite as authored; any other value turns it 180 degrees
            // around Y to mirror it.
            mTransform.rotation = Quaternion.Euler(new Vector3(0, (dir == 1 ? 0 : 180), 0));
            mTransform.position = pos;

            // Active lines are drawn white; inactive lines lose the red channel and show as
            // (0,1,1).
            spriteLine.color = new Color(isActive ? 1 : 0,1f,1f);

            // On first active display hide the sprite, play the effect and show the sprite again
            // after 0.3 seconds. An inactive or lower line leaves isFirst true, so a later update
            // can still trigger the effect.
            if (isFirst && isActive && mTransform.localPosition.y >= -536)
            {
                isFirst = false;
                spriteLine.enabled = false;
                effect.Play();
                delayId = BehaviourUtil.DelayCall(0.3f, ShowLine);
            }
            else
            {
                effect.Stop();
                spriteLine.enabled = true;
            }
        }
		
		/// <summary>
		/// Leaves the sprite as it is; the next UpdateItem sets its visibility.
		/// </summary>
		public void Clear()
        {
            isFirst = true;
            BehaviourUtil.StopCoroutine(delayId);
            delayId = 0;
            effect.Stop();
        }
		


        public override void OnDestroy()
        {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            spriteLine = null;
            effect = null;
        }

        private void ShowLine()
        {
            spriteLine.enabled = true;
            effect.Stop();
        }
    }

    /// <summary>
    /// One card for a single Zhanhun; it opens that entry's detail face when clicked while
    /// unlocked.
    /// </summary>
    class UIZhanhunItem : UI.ItemBase
    {
        UISprite spriteBg;
        UISprite spriteIcon;//战魂头像
        UILabel labelName;
        UILabel labelAttKey;
        UILabel labelAttValue;
        UILabel labelLevel;//未解锁等级需求文本
        BoxCollider boxCollider;//是否已解锁则碰撞器开关
        GameObject objStarPos; //直线开始点

        public ZhanhunUnit zhanhunUt;
        public HeroUnit heroUt;
        /// <summary>
        /// Stays 0 until SetPosition, and the owner compares it with the config direction to decide
        /// on a rebuild.
        /// </summary>
        public int direction = 0;
        public Vector3 offsetPos;//修正锚点偏移的坐标

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            spriteBg = mTransform.Find("Sprite_bg").GetComponent<UISprite>();
            spriteIcon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
            labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
            labelAttKey = mTransform.Find("Label_att_key").GetComponent<UILabel>();
            labelAttValue = mTransform.Find("Label_att_value").GetComponent<UILabel>();
            labelLevel = mTransform.Find("Label_level").GetComponent<UILabel>();
            boxCollider = mTransform.GetComponent<BoxCollider>();
            objStarPos = mTransform.Find("Obj_pos").gameObject;

            UIEventListener.Get(mTransform.gameObject).onClick = OnClickUpBtn;
        }
	
		public void SetPosition(int dir,Vector3 offsetPos)
        {
            direction = dir;
            this.offsetPos = offsetPos;
        }
		
        public void UpdateItem(ZhanhunUnit zhanhunUt, HeroUnit heroUt)
        {
            mTransform.gameObject.name = zhanhunUt.cfg.name;
            mTransform.gameObject.SetActive(true);
            this.zhanhunUt = zhanhunUt;
            this.heroUt = heroUt;
            // Position relative to the card's parent, e.g. Pos (300, -120) with offset (100, 20)
            // gives (200, -140).
            mTransform.localPosition = new Vector3(zhanhunUt.Pos.x - offsetPos.x, zhanhunUt.Pos.y - offsetPos.y, 0);


            // State 1 counts as unlocked; every other state is drawn as locked.
            bool isActive = (zhanhunUt.state == 1);
            spriteBg.spriteName = isActive ? "zhanhuntubiaokuang" : "tubiaokuangweijiesuo";

            // A locked card shows UI string 5212 filled with the unlock value in place of the
            // name.
            labelName.text = isActive ? zhanhunUt.cfg.name : JSUtil.FormatUIString(5212, zhanhunUt.cfg.unlock);
            labelLevel.text = JSUtil.FormatUIString(5213, zhanhunUt.lv);//武魂等级
            spriteIcon.gameObject.SetActive(isActive);
            labelAttKey.gameObject.SetActive(isActive);
            labelAttValue.gameObject.SetActive(isActive);
            // Locked cards get no collider, so they never receive clicks.
            boxCollider.enabled = isActive;
            if (isActive)
            {
                spriteIcon.spriteName = zhanhunUt.cfg.icon;
                JSCHeroZhanhunUpgradeCfg upCfg = zhanhunUt.GetZhanhunUpgradeCfg();
                labelAttKey.text = JSUtil.GetAttributeName(upCfg.value);
                if (!zhanhunUt.IsAttPer)
                {
                    labelAttValue.text = EString.EFormat("+{0}", upCfg.value_number);
                }
                else
                {//1000代表10% 
                    // The stored value is divided by 10000, e.g. 2500 becomes 0.25 before
                    // formatting.
                    labelAttValue.text = EString.EFormat("+{0}", JSUtil.GetPercent(upCfg.value_number_per / 10000f));
                }
            }
        }

        /// <summary>
        /// World position of Obj_pos, used as the start point of the line after this card.
        /// </summary>
        public Vector3 LinePointPos
        {
            get
            {
                return objStarPos.transform.position;
            }
        }

        public override void OnDestroy()
        {
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            spriteBg = null;
            spriteIcon = null;
            labelName = null;
            labelAttKey = null;
            labelAttValue = null;
            labelLevel = null;
            boxCollider = null;
            objStarPos = null;
        }

        void OnClickUpBtn(GameObject go)
        {
            // Guards the click even though locked cards have their collider turned off.
            if (zhanhunUt.state == 0)
                return;

            ALDAREX.FaceCenter.OpenHeroZhanhunFace(heroUt.id, zhanhunUt.id);
        }
    }
}
