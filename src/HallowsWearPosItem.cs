/*
 * Drives one hallows equip slot. OnAwake binds the child widgets and the click handler, Init fixes
 * which hallows type the slot holds, and UpdateView fills or empties the slot from a HallowsUnit.
 * A click opens the selection face when the slot is empty and the forging face when it is filled,
 * and it first writes the type or the id into the shared hallows data. SetBtnFunction controls
 * both clicking and the add effect, and callers recompute the red point through
 * RefreshHallowsRedPointState.
 */
using UI;
using UnityEngine;

public class HallowsWearPosItem : ItemBase
{
    /// <summary>
    /// 武魂类型
    /// </summary>
    public HALLOWS_TYPE HallowsType;
    /// <summary>
    /// Empty while the slot has no hallows; the click handler tests this string, not hallowsUnit,
    /// to choose between selecting and forging.
    /// </summary>
    public string HallowsID = string.Empty;
    public HallowsUnit hallowsUnit;
    /// <summary>
    /// One-shot request flag set from outside and consumed by playEffect.
    /// </summary>
    public bool isPlayEffect;

    private NotifyItem _redPoint;
    private bool _isClick = true;
    private InstanceIconItem _ins_icon;
    private UILabel _label_name;
    private GameObject effect_go;
    private GameObject _obj_effect_add;
    private uint _hero_id;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _label_name = mTransform.Find("Content/Label_name").GetComponent<UILabel>();
        _ins_icon = new InstanceIconItem(mTransform, IconType.Icon_hallows);//加载特殊图片：
        _redPoint = new NotifyItem(mTransform.Find("Content/Sprite_red_point"));
        effect_go = mTransform.Find("Content/Obj_effect").gameObject;
        _obj_effect_add = mTransform.Find("Content/Obj_effect_add").gameObject;
        UIEventListener.Get(viewGO).onClick = OnClickWearHallowsBtn;
        effect_go.gameObject.SetActive(false);
    }
    /// <summary>
    /// 根据武魂类型进行初始化
    /// </summary>
    public void Init(HALLOWS_TYPE type)
    {
        this.HallowsType = type;
    }
    /// <summary>
    /// 更新视图
    /// </summary>
    public void UpdateView(HallowsUnit hallowsUnit)
    {
        if (hallowsUnit == null)
        {
            HallowsID = "";
            this.hallowsUnit = null;
            _ins_icon.Clear();
            _label_name.text = "";
        }
        else
        {
            this.hallowsUnit = hallowsUnit;
            HallowsID = hallowsUnit.hallowsID;
            // While an icon load is in flight the request is skipped, so a quick second update can
            // leave the earlier unit's icon, while the name label below is still rewritten.
            if (!_ins_icon.IsIconLoading)
            {
                _ins_icon.SetIconType(() =>
                {
                    _ins_icon.HallowsIcon.Initialize(hallowsUnit.hallowsRewardUnit);
                });
            }
            JSUtil.SetNameStr(_label_name, hallowsUnit.hallowsRewardUnit.hallowsName, hallowsUnit.hallowsRewardUnit.quatily);
        }
        // The add effect appears only when the slot is empty and accepts clicks; after
        // SetBtnFunction(false) it stays hidden.
        _obj_effect_add.SetActive(_isClick && hallowsUnit == null);
    }
    void OnClickWearHallowsBtn(GameObject go)
    {
        if (!_isClick) { return; }
         
        if (string.IsNullOrEmpty(HallowsID))
        {
            ALDAREX.GameDataMgr.hallowsData.currentSelectHallowsType = HallowsType;
            EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.hallows;
            ALDAREX.FaceCenter.OpenEquipSeleteFace();
        }
        else
        {
            ALDAREX.GameDataMgr.hallowsData.currentHallowsID = hallowsUnit.hallowsID;
            ALDAREX.FaceCenter.OpenHallowsForgingFace();
        }
    }
    public void playEffect()
    {
        if (isPlayEffect)
        {
            // Turning the effect off before turning it on restarts it even if it is already
            // active; clearing the flag makes it play once per request.
            effect_go.gameObject.SetActive(false);
            effect_go.gameObject.SetActive(true);
            isPlayEffect = false;
        }
    }

    /// <summary>
    /// 设置按钮功能
    /// </summary>
    public void SetBtnFunction(bool active)
    {
        // Clicks are gated at once, but the add effect only follows this value at the next
        // UpdateView.
        _isClick = active;
    }
    public void SetRedpointState(bool isState)
    {
        _redPoint.SetShowState(isState);
    }
    /// <summary>
    /// 刷新武魂显示状态红点
    /// </summary>
    /// <param name="_openTheway">开启途径，0可以强化，1只能替换，不可强化</param>
    public void RefreshHallowsRedPointState(int _openTheway)
    {
        bool isState = false;
        // Checks run in priority order: any way other than 0 hides the point, then a forgeable
        // equipped hallows shows it, otherwise the hallows data check for this type and the
        // currently selected hero decides.
        if (_openTheway != 0)
        {
            SetRedpointState(isState);
            return;
        }

        if (hallowsUnit != null && ALDAREX.GameDataMgr.hallowsData.IsAllowForing(hallowsUnit))
        {
            //武魂可以强化
            isState = true;
            SetRedpointState(isState);
            return;
        }
        //可以装备
        var _heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        isState = ALDAREX.GameDataMgr.hallowsData.IsHaveHallowsOrBestOne(HallowsType, _heroUnit);
        SetRedpointState(isState);
    }

    public override void OnDestroy()
    {
        _ins_icon.Clear();
        _ins_icon = null;
        _redPoint.Clear();
        _redPoint = null;
        effect_go = null;
        _obj_effect_add = null;
    }
}
