/*
 * Info popup for the selected hero's shard. It has two tabs, info and get-way routes, and a 3D
 * model bound to a texture. It shows name, element and type sprites, a shard progress bar, base
 * stats, fate rows, skill icons and the acquisition route rows. The static heroType and
 * FaceToggle, set before opening, decide whether the shard bar shows and which tab opens first.
 * SetData can supply a callback that OnClose runs once. Fate rows are pooled across openings,
 * while route rows are built on every open and destroyed on close.
 */
using UnityEngine;
using Ixlarel.Asset;
using System;
using UI;
using System.Collections.Generic;
using CEvent;


public class HeroChipInfoMdt : MediatorBase<HeroChipInfoView>
{
    int _curIndex;
    HeroUnit _curHero;
    UIToggle _curToggle;

    JSCHerosCfg heroCfg;
    JSCItemCfg propCfg;
    UIFBXDisplaySprite fbx_sprite;

    /// <summary>
    /// Pooled fate rows reused by index, destroyed only in OnDestroy.
    /// </summary>
    List<HeroFateItem> _fateList = new List<HeroFateItem>();
    /// <summary>
    /// Route items and their GameObjects, added when the route prefab finishes loading and released
    /// in OnClose.
    /// </summary>
    private List<ItemBase> _itemList = new List<ItemBase>();
    private List<GameObject> _objList = new List<GameObject>();

    public UIScrollView info_sv;
    public UIScrollView getWay_sv;
    /// <summary>
    /// Skill configs collected during UpdateHeroInfo; the icon callbacks index into this list. It
    /// is cleared in OnClose, so the list starts empty on each opening.
    /// </summary>
    List<JSCSkillCfg> skills = new List<JSCSkillCfg>();

    public enum HeroType
    {
        hero = 0,
        chip = 1,
    }

    /// <summary>
    /// Static, so it is shared by all instances and keeps its value after the panel closes until a
    /// caller sets it again.
    /// </summary>
    public static HeroType heroType = HeroType.chip;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HeroChipInfoFace); }
    }



    public enum HeroChipToggle
    {
        ChipInfo = 0, ChipGetWay = 1
    }

    /// <summary>
    /// Static initial tab, read in OnOpen; a tab click does not write it back.
    /// </summary>
    public static HeroChipToggle FaceToggle = HeroChipToggle.ChipInfo;

    public override int needPanelNum
    {
        get { return 4; }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < _fateList.Count; i++)
        {
            _fateList[i].OnDestroy();
        }
        _fateList.Clear();
        heroCfg = null;
        _curToggle = null;
        ItemBase.ClearItemBase(_itemList);
        _objList.Clear();
        fbx_sprite = null;
        info_sv = null;
        getWay_sv = null;
    }

    System.Action colseCall = null;
    public override void OnClose()
    {
        // EV_BACK_SOUL_BOX is dispatched 0.3 seconds after the close, not during it.
        BehaviourUtil.DelayCall(0.3f, () =>
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_BACK_SOUL_BOX"));

        });
        fbx_sprite.UnBind();
        ItemBase.ClearItemBase(_itemList);
        skills.Clear();
        for (int i = 0; i < _objList.Count; i++)//获得途径的obj的销毁
        {
            GameObject.Destroy(_objList[i]);
        }
        // The callback runs once and is then cleared, so a later close without a new SetData call
        // runs nothing.
        if (colseCall != null)
        {
            colseCall();
            colseCall = null;
        }
    }

    /// <summary>
    /// Only datas[0] is read, and it must be a System.Action or the cast throws.
    /// </summary>
    public override void SetData(params object[] datas)
    {
         if(datas != null && datas.Length > 0)
        {
            colseCall = (System.Action)datas[0];
        }
    } 

    public override void OnOpen()
    {
        info_sv.ResetPosition();
        getWay_sv.ResetPosition();
        fbx_sprite.Bind(UIModelDisplayType.HERO_Tanchuang);
        
        // Sub-panels are stacked above the popup's panel: get-way at +1, info at +2 and the frame
        // at +3.
        view.Panel_GetWay_pn.depth =  view.mTransform.GetComponent<UIPanel>().depth + 1;
        view.Panel_info_pn.depth = view.mTransform.GetComponent<UIPanel>().depth + 2;
        view.Panel_bjkuang_pn.depth = view.mTransform.GetComponent<UIPanel>().depth + 3;

        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);

        // Initial tab chosen from FaceToggle. null is passed as the sender because the handlers do
        // not use it.
        if (FaceToggle == HeroChipToggle.ChipInfo)
        {
                _curToggle = view.Toggle_ChipInfo_tog;
                ToggleChip(null);
        }
        else if (FaceToggle == HeroChipToggle.ChipGetWay)
        {
            _curToggle = view.Toggle_GetWay_tog;
            ToggleGetWay(null);
        }

        UpdateHeroInfo();
    }

    void CreatHeroModel()
    {
        // The model is attached asynchronously. Once it is ready, the callback positions it with
        // the hero's offsets, links the texture's SpinWithMouse to it, calls ChangeGaoliangShader
        // with true and plays the COME_OUT animation.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.HERO_Tanchuang, (int)_curHero.id, () =>
        {
            UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos,_curHero.OffsetRot, UIModelDisplayType.HERO_Tanchuang, (int)_curHero.id,1);
            UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_go.GetComponent<SpinWithMouse>(), 
                UIModelDisplayType.HERO_Tanchuang, (int)_curHero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.HERO_Tanchuang, (int)_curHero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.HERO_Tanchuang, (int)_curHero.id, global::AnimationRunner.AniType.COME_OUT);
        },true);
    }

    void UpdateHeroInfo()
    {
        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        heroCfg = _curHero.config;
        CreatHeroModel();

        view.Label_name_txt.text = _curHero.NameQty;
        view.Sprite_attribut_sp.spriteName = HeroData.GetHeroElement(_curHero.HeroElement);
        view.Sprite_attack_sp.spriteName = HeroData.GetHeroType(_curHero.HeroType);
        view.Sprite_attack_sp.GetComponent<UISprite>().MakePixelPerfect();
        propCfg = CfgMgr.Instance.GetItemCfg(_curHero.NextPiece);

        view.Label_HeroResume_txt.text = heroCfg.resume;
        HeroData.SetGrade(view.Sprite_Quality_sp, view.Sprite_Quality02_sp, _curHero.IntelligenceTip);
        uint itemNum;//当前拥有数量
        // The count is 0 unless at least one NextPiece is owned, in which case it is the unit's
        // num.
        if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)_curHero.NextPiece, 1))
        {
            itemNum = 0;
        }
        else
        {
            itemNum = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)_curHero.NextPiece).num;
        }
        if (heroType == HeroType.chip)
        {
            view.Obj_ChipBar_go.SetActive(true);
            // The bar compares owned shards with piece_call. 25 owned of 50 shows "25/50" and a
            // fill of 0.5.
            int chipNum = heroCfg.piece_call;
            view.Label_ChipNum_txt.text = EString.EFormat("{0}/{1}", itemNum, chipNum);
            view.Sprite_ChipBar_sp.fillAmount = 1f * itemNum / chipNum;
        }
        else
        {
            view.Obj_ChipBar_go.SetActive(false);
        }
        // Each key and value label is emptied, then built by appending two lines to it.
        view.Label_HeroAttKey01_txt.text = "";
        view.Label_HeroAttKey02_txt.text = "";
        view.Label_HeroAttKey01_txt.text += EString.EFormat("{0}\n", JSUtil.FormatUIString(303));
        view.Label_HeroAttKey01_txt.text += EString.EFormat("{0}\n", JSUtil.FormatUIString(304));

        view.Label_HeroAttKey02_txt.text += EString.EFormat("{0}\n", JSUtil.FormatUIString(305));
        view.Label_HeroAttKey02_txt.text += EString.EFormat("{0}\n", JSUtil.FormatUIString(306));

        view.Label_HeroAttValue01_txt.text = "";
        view.Label_HeroAttValue02_txt.text = "";
        view.Label_HeroAttValue01_txt.text += EString.EFormat("{0}\n", heroCfg.attack);
        view.Label_HeroAttValue01_txt.text += EString.EFormat("{0}\n", heroCfg.hp);

        view.Label_HeroAttValue02_txt.text += EString.EFormat("{0}\n", heroCfg.phy_def);
        view.Label_HeroAttValue02_txt.text += EString.EFormat("{0}\n", heroCfg.mag_def);


        // Fate rows are filled when the prefab load completes. The pool grows only when the hero
        // has more entries than rows, and rows past WithEage.Length are hidden.
        AssetMgr.LoadAssetAsync("UI/Hero/HeroInfo/HeroFate.prefab", (ao) =>
        {
            for (int i = 0; i < _curHero.WithEage.Length; i++)
            {
                if (i >= _fateList.Count)
                {
                    GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                    go.ChangeParent(view.Grid_heroFate_grd.gameObject);
                    HeroFateItem heroFateItem = new HeroFateItem();
                    heroFateItem.OnAwake(go);
                    _fateList.Add(heroFateItem);
                }
                _fateList[i].Init(_curHero.WithEage[i]);
            }
            for (int i = 0; i < _fateList.Count; i++)
            {
                _fateList[i].gameObject.SetActive(i < _curHero.WithEage.Length);
            }
            view.Grid_heroFate_grd.repositionNow = true;
        });

        string skillstr = "";

        for (int i = 0; i < _curHero.skillList.Count; i++)
        {
            SkillData skill = _curHero.skillList[i];
            // Only skill types 0, 1, 4 and 5 are collected. A type-4 skill's description becomes
            // the captain-skill text, and if there are several, the last one wins.
            if (skill.cfg.type == 0 || skill.cfg.type == 1 || skill.cfg.type == 5 || skill.cfg.type == 4)
            {
                skills.Add(skill.cfg);
                if (skill.cfg.type == 4)
                {
                    skillstr = skill.SkillDescribe();
                }
            }
        }
        view.Label_HeroCaptainSkill_txt.text = skillstr;

        for (int i = 0; i < view.InsIcons.Length; i++)
        {
            // SetIconType hands the index back as ii, and the callback uses that index into both
            // InsIcons and skills.
            int index = i;
            if (index < skills.Count)
            {
                view.InsIcons[i].SetIconType(index,(ii)=>
                {
            
                    view.InsIcons[ii].mTransform.gameObject.SetActive(true);
                    // Skill id 0 is skipped, leaving the icon shown but not initialised.
                    if ( skills[ii] != null &&  skills[ii].id != 0)
                    {
                        view.InsIcons[ii].SkillIcon.Initialize((uint)skills[ii].id);
                        view.InsIcons[ii].SkillIcon.SetTipsFace(true);
                    }
                });

            }
            else {
                // Icons past the number of collected skills are hidden.
                view.InsIcons[i].mTransform.gameObject.SetActive(false);
            }
                     
        }

        // Stores get-way data for a prop-type lookup, with the hero id and PieceCall as arguments.
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, _curHero.id, (uint)_curHero.PieceCall);
        // Route ids come from the item config of the hero's NextPiece.
        int[] getwayArr = JSUtil.GetArticle_Int(propCfg.getwayArr);//获取途径列表，道具的
        // One GetwayItem is instantiated per route id each time this runs. The rows are destroyed
        // in OnClose.
        AssetMgr.LoadAssetAsync("UI/PropGetwayUI/GetwayItem.prefab", (ao) =>
        {
            for (int i = 0; i < getwayArr.Length; i++)
            {
                var go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                go.ChangeParent(view.GetWay_grd.gameObject);
                GetwayItem item = new GetwayItem();
                item.OnAwake(go);
                item.UpdateView(getwayArr[i]);
                _itemList.Add(item);
                _objList.Add(go);
            }
            view.GetWay_grd.repositionNow = true;
        });
    }

    public override void OnInit()
    {
        fbx_sprite = view.Texture_hero_go.GetComponent<UIFBXDisplaySprite>();

        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseHeroChipInfoFace();
        };
        UIEventListener.Get(view.Toggle_GetWay_tog.gameObject).onClick = ToggleGetWay;
        UIEventListener.Get(view.Toggle_ChipInfo_tog.gameObject).onClick = ToggleChip;

 
        info_sv = view.Panel_info_pn.GetComponent<UIScrollView>();
        getWay_sv = view.Panel_GetWay_pn.GetComponent<UIScrollView>();

    }
    /// <summary>
    /// Switches to the get-way section: it sets the toggle, swaps the visible object and highlights
    /// this tab's label while dimming the other.
    /// </summary>
    void ToggleGetWay(GameObject go)
    {

        view.Toggle_GetWay_tog.value = true;
        view.Obj_chipInfo_go.SetActive(false);
        view.Obj_GetWay_go.SetActive(true);
        Lableliang(view.Label_GetWay_txt);
        Lablehui(view.Label_ChipInfo_txt);
    }

    /// <summary>
    /// The mirror of ToggleGetWay for the info section.
    /// </summary>
    void ToggleChip(GameObject go)
    {

        view.Toggle_ChipInfo_tog.value = true;
        view.Obj_chipInfo_go.SetActive(true);
        view.Obj_GetWay_go.SetActive(false);
        Lableliang(view.Label_ChipInfo_txt);
        Lablehui(view.Label_GetWay_txt);
    }

    /// <summary>
    /// Highlight gradient from white at the top to a warm tan at the bottom.
    /// </summary>
    void Lableliang(UILabel label)
    {
        label.gradientTop = Color.white;
        label.gradientBottom = new Color(0.886f, 0.741f, 0.514f);
    }

    /// <summary>
    /// Dim gradient running between two muted browns.
    /// </summary>
    void Lablehui(UILabel label)
    {
        label.gradientTop = new Color(0.682f, 0.631f, 0.549f);
        label.gradientBottom = new Color(0.522f, 0.443f, 0.318f);
    }
}
