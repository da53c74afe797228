/*
 * Drives a panel that ranks heroes by damage dealt. SetData chooses the hero list: the first
 * argument if one is passed, or else the player's lineup from GetHeroUnitList_fighting4, or its
 * peak-trial variant at peak-trial checkpoints. OnOpen sorts that list, totals the damage and
 * fills one pre-made grid slot per hero, hiding the rest. SetData must run before OnOpen, because
 * OnOpen reads heroUnitList.
 */
using System;
using UnityEngine;
using UI;

public class HurtRecordFaceMdt : MediatorBase<HurtRecordUIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HurtRecordFace);
        }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Obj_BG/Texture_diban").GetComponent<UIWidget>(),
        263, -553, -2, 2,  go, 2);
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            heroUnitList = (System.Collections.Generic.List<HeroUnit>)datas[0];
        }
        else
        {
            if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
            {
                heroUnitList = ALDAREX.GameDataMgr.playerData.GetHeroUnitList_fighting4_peakTrial();
            }
            else
            {
                heroUnitList = ALDAREX.GameDataMgr.playerData.GetHeroUnitList_fighting4();
            }

        }
    }
    /// <summary>
    /// Row wrappers are cached by slot index, kept across opens and released through
    /// ItemBase.ClearItemBase in OnDestroy.
    /// </summary>
    System.Collections.Generic.List<HeroHurtItem> heroHurtItemList = new System.Collections.Generic.List<HeroHurtItem>();
    System.Collections.Generic.List<HeroUnit> heroUnitList =null;
    public override void OnOpen()
    {
        // Sorts in descending order of hurt, so the top damage dealer fills the first slot.
        heroUnitList.Sort((a, b) => { return b.hurt.CompareTo(a.hurt); });
        double sumHurt=0;
        for (int i = 0; i < heroUnitList.Count; i++)
        {
            HeroUnit heroUnit = heroUnitList[i];
            sumHurt += heroUnit.hurt;
        }
        // Loops over the view's slots, not the heroes. A slot with no matching hero, or holding a
        // null hero, is hidden. Wrappers are created lazily, and a null entry is replaced.
        for (int i = 0; i < view.Grid_hero_list.Count; i++)
        {
            bool isshow = false;
            if (i < heroUnitList.Count)
            {
                if (i >= heroHurtItemList.Count)
                {
                    heroHurtItemList.Add(new HeroHurtItem());
                }
                if (heroHurtItemList[i] == null)
                {
                    heroHurtItemList[i] = new HeroHurtItem();
                }
                // Runs on every open, binding the wrapper to the slot's widgets again before
                // UpdateView fills them.
                heroHurtItemList[i].OnAwake(view.Grid_hero_list[i]);
                if (heroUnitList[i] !=null)
                {
                    isshow = true;
                    heroHurtItemList[i].UpdateView(heroUnitList[i].id,heroUnitList[i].lv,
                        heroUnitList[i].hurt, sumHurt);
                }
            }
          

            view.Grid_hero_list[i].SetActive(isshow);

        }
    }
    public override void OnClose()
    {

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase<HeroHurtItem>(heroHurtItemList);
    }
}
