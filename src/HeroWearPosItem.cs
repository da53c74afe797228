/*
 * Drives one equipment slot of a hero: UpdateView fills the slot's icon and name from an EquipUnit
 * and remembers the hero id, RefreshRedPointState decides whether the slot's red hint dot shows,
 * and a click opens either an equipment selection face or an equipment info face. EquipID and
 * EquipUt are the state these methods share, and both UpdateView and RefreshRedPointState rewrite
 * them. An empty EquipID marks an empty slot. EquipType should be set through SetSlotEquipType
 * before the red point or click logic runs, since both branch on it.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class HeroWearPosItem:UI.ItemBase
{
    /// <summary>
    /// Empty string when the slot holds nothing; OnClickWearEquipBtn treats null or empty as an
    /// empty slot.
    /// </summary>
    public string    EquipID;
    public EQUIP_TYPE EquipType;
    public EquipUnit EquipUt;
    /// <summary>
    /// Snapshot filled by RecordTopAttribute; it stays null until that method is called.
    /// </summary>
    public List<EquipAtt> TopAttStrengList;
    /// <summary>
    /// One-shot request flag: playEffect restarts the effect only while it is true and then resets
    /// it to false.
    /// </summary>
    public bool isPlayEffect = false;



    private NotifyItem   _redPoint;
    private InstanceIconItem _ins_icon;
    private UILabel _label_name;
    private GameObject effect_go;
    private GameObject _obj_effect_add;

    /// <summary>
    /// Set by UpdateView and used by CanExchangeEquip and the click handler, so it is 0 until
    /// UpdateView has run.
    /// </summary>
    private uint _hero_id;
    private bool _isClick = true;

    public override void OnAwake(GameObject viewGO) 
    {
        base.OnAwake(viewGO);
        _label_name =  mTransform.Find("Label_name").GetComponent<UILabel>();
        _ins_icon    = new InstanceIconItem(mTransform, IconType.Icon_equip);
        _redPoint       = new NotifyItem(mTransform.Find("Sprite_red_point"));
        effect_go       = mTransform.Find("Obj_effect").gameObject;
        _obj_effect_add = mTransform.Find("Obj_effect_add").gameObject;
        // Plain assignment replaces any earlier click handler on the view object instead of adding
        // another one.
        UIEventListener.Get(viewGO).onClick = OnClickWearEquipBtn;
        effect_go.gameObject.SetActive(false);
    }

    public void SetSlotEquipType(EQUIP_TYPE type)
    {
        this.EquipType = type;
    }

    public void UpdateView(EquipUnit data, HeroUnit hero, Vector3 loaPos, int openWay)
    {
        this._hero_id = hero.id;
        // The effect is hidden on every refresh; only playEffect shows it again.
        effect_go.gameObject.SetActive(false);
        if(null != data)
        {
            this.EquipID = data.equipId;
            EquipUt      = data;
            // While an earlier icon load is still in progress the icon is not rebuilt, but
            // EquipID, EquipUt and the name label are still updated.
            if(!_ins_icon.IsIconLoading){
                // The callback reads the EquipUt field when it runs, along with the captured
                // loaPos and hero, so it shows whatever equipment is current at that moment.
                _ins_icon.SetIconType(()=>{
                    _ins_icon.EquipIcon.Initialize(EquipUt);
                    _ins_icon.EquipIcon.mTransform.localPosition = loaPos;
                    _ins_icon.EquipIcon.SetLevelState(true, (int)EquipUt.strengthenLv);
                    _ins_icon.EquipIcon.SetRefineLevelState(true,(int)EquipUt.refineLv);
                    _ins_icon.EquipIcon.SetEquipStars(true, (int)EquipUt.starsLv);
                    _ins_icon.EquipIcon.SetTaozhuangEffect(IsSuitByHero(EquipUt,hero));
                });
            }
            
            JSUtil.SetNameStr(_label_name,EquipUt);
        }else
        {
            EquipID = "";
            EquipUt = null;
            _ins_icon.Clear();
            _label_name.text = "";
        }

        // The add effect shows only for an empty slot opened with openWay 0; for example openWay 1
        // hides it even when the slot is empty.
        _obj_effect_add.SetActive(openWay == 0 && data == null);
    }

    /// <summary>
    /// Only openWay 0 evaluates hints, and any other value forces the dot off. It rewrites EquipID
    /// and EquipUt from data without touching the icon, so the hint checks below look at the given
    /// equipment.
    /// </summary>
    public void RefreshRedPointState(int openWay, EquipUnit data)
    {
        if (openWay == 0)
        {
            if (null != data)
            {
                this.EquipID = data.equipId;
                this.EquipUt = data;
            }
            else
            {
                this.EquipID = "";
                this.EquipUt = null;
            }

            // Starts from the exchange check, and the cases below OR further hints into it.
            bool isHintRed = CanExchangeEquip();
            // Slot types not listed here keep only the exchange result.
            switch (EquipType)
            {
                case EQUIP_TYPE.ET_WEAPON:
                case EQUIP_TYPE.ET_HEAD:
                case EQUIP_TYPE.ET_CHEST:
                case EQUIP_TYPE.ET_FOOT:
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isEquipStrengthenRedHint(EquipID);				//装备的强化消息
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isEquipRefineRedHint(EquipID); 					//装备的精炼消息
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isEquipUpstarsRedHint(EquipID);					//装备的星级系统
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isEquipGemstoneRedHint(EquipID);					//装备的宝石镶嵌角标
                    break;
                case EQUIP_TYPE.ET_LEFT:
                case EQUIP_TYPE.ET_RIGHT:
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isTreasureStrengRedHint(EquipID);
                    isHintRed |= ALDAREX.GameDataMgr.equipData.isTreasureRefineRedHint(EquipID);
					// The &= applies to everything gathered so far, including the exchange hint,
					// so below the required player level a left or right slot shows no dot at all.
					isHintRed &= ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetFunctionCfg(43).level; //宝物打开条件
                    break;
            }
            SetRedpointState(isHintRed);
        }
        else
        {
            SetRedpointState(false);
        }
    }

    public void SetRedpointState(bool isState)
    {
        _redPoint.SetShowState(isState);
    }

    public void OnClickWearEquipBtn(GameObject go)
    {
        // SetBtnFunction(false) makes clicks do nothing.
        if(!_isClick) return;
        // The selected equip type and hero id are written to shared data on both branches before
        // either face opens.
        ALDAREX.GameDataMgr.equipData.CurSeleteEquipType = EquipType;
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = _hero_id;
        if (string.IsNullOrEmpty(EquipID))
        {
            // Left and right slots open the selection face only when isOpenBaoWuGoto returns true;
            // otherwise the click ends here, after the selection data above has already been
            // written.
            if (EquipType == EQUIP_TYPE.ET_LEFT || EquipType == EQUIP_TYPE.ET_RIGHT)
            {
                if (!ALDAREX.GameDataMgr.functionData.isOpenBaoWuGoto())
					return;
            }
            EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.equip;
            ALDAREX.FaceCenter.OpenEquipSeleteFace();
        }
        else
        {
            // The selected equip id is set only on this branch, so clicking an empty slot leaves
            // the previous value in place.
            ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = EquipID;
            ALDAREX.FaceCenter.OpenEquipInfoFace(new object[]
            {
                true,
                EquipID,
                null,
                true,
                false,
                true,
                NextEquipType.NT_hero
            });
        }
    }

    public bool CanExchangeEquip()
    {
        // The result depends on _hero_id from UpdateView and on the current EquipID and EquipType.
        return ALDAREX.GameDataMgr.equipData.IsHaveExchangeEquip(EquipID, EquipType, _hero_id);
    }

    public bool CanStrengthenEquip()
    {
        return ALDAREX.GameDataMgr.equipData.isEquipStrengthenRedHint(EquipID);
    }

    // 记录强化前的属性
    public void RecordTopAttribute()
    {
        // New EquipAtt objects copy key and fValue, so later changes to EquipUt's own attribute
        // entries do not alter the snapshot. EquipUt must be non-null here, or reading
        // attStrengList throws.
        TopAttStrengList = new List<EquipAtt>();
        for (int i = 0; i < EquipUt.attStrengList.Count; i++)
        {
            EquipAtt attitem = new EquipAtt();
            attitem.key = EquipUt.attStrengList[i].key;
            attitem.fValue = EquipUt.attStrengList[i].fValue;
            TopAttStrengList.Add(attitem);
        }
    }

    public void SetBtnFunction(bool active)
    {
        _isClick = active;
    }

    public bool IsSuitByHero(EquipUnit equip, HeroUnit hero)
    {
        // Only PT_EQUIP items can count as suit pieces; any other type, or an item without a
        // SuitArr, gives false.
        if (equip.Type != PROP_TYPE.PT_EQUIP)
        {
            return false;
        }

        if (null == equip.SuitArr)
        {
            return false;
        }

        // The same index i is used for SuitArr, wearEquip and wearEquipList, so the arrays are
        // compared position by position. Example: if SuitArr[2] is 5 and the hero wears a
        // different item at index 2 whose wearEquipList entry has id 5, the method returns true at
        // i = 2.
        for (int i = 0; i < equip.SuitArr.Length; ++i)
        {
            // The equipment itself is excluded, so only another worn piece can match; the first
            // match ends the search.
            if(!string.IsNullOrEmpty(hero.wearEquip[i])
                && hero.wearEquip[i] != equip.equipId
                && (int)hero.wearEquipList[i].id == equip.SuitArr[i])
            {
                return true;
            }
        }

        return false;
    }

    public void playEffect()
    {
        if (isPlayEffect)
        {
            // Switching the effect off and back on restarts it even if it is already showing.
            effect_go.gameObject.SetActive(false);
            effect_go.gameObject.SetActive(true);
            isPlayEffect = false;
        }
    }

    public override void OnDestroy()
    {
        // Releases the icon and red point helpers, then drops the object references.
        _ins_icon.Clear();
        _ins_icon = null;
        _redPoint.Clear();
        _redPoint = null;
        effect_go = null;
        _obj_effect_add = null;
    }
}
