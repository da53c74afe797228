/*
 * Shows one hero's experience gain on the result screen. OnAwake finds the icon, gain label and
 * bar, and registers for updates. Init sets the hero, shows the gain, and starts the bar from the
 * hero's pre-battle snapshot in winData. ZUpdate then fills the bar over about one second,
 * levelling up as needed, and finally snaps it to the hero's current level and experience.
 * OnDestroy destroys the row object and unregisters.
 */
using UnityEngine;
using Ixlarel.Asset;
using EDataType = System.UInt32;

public class WinHeroItem : UI.ItemBase, IZUpdate
{
    /// <summary>
    /// Same prefab path that WinFaceView.OnClick loads for these rows.
    /// </summary>
    public const string PATH = "UI/WinUI/WinHeroIcon.prefab";
    public EDataType ID;
    private InstanceIconItem _icon;
    private UILabel _lab_add_exp;
    private UISprite _sp_exp;

    HeroUnit hero;
    private EDataType _lv;
    private float _add_exp;
    private float _speed;

    private bool _isPlay;
    private float _exp;

    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        _icon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_hero);
        _lab_add_exp = mTransform.Find("EXPBG/AddExp1_txt").GetComponent<UILabel>();
        _sp_exp = mTransform.Find("EXPBG/EXPBar1_sp").GetComponent<UISprite>();

        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _icon.Clear();
        _icon = null;
        _lab_add_exp = null;
        _sp_exp = null;
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(EDataType id, EDataType addExp)
    {
        this.ID = id;
        _add_exp = addExp;

        //加载并显示图标
        _icon.SetIconType(()=>{
        _icon.HeroIcon.Initialize(ID);

        });
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ID);

        _lab_add_exp.text = EString.EFormat("+{0}", addExp);

        WinUIData.WinHeroData d = ALDAREX.GameDataMgr.winData.GetWinHeroData(hero.id);
        // Dividing by one second means the gain is fully added after about one second of updates.
        _speed = _add_exp / 1;
        // Without a snapshot, _lv and _exp keep their defaults of 0.
        if (d != null)
        {
            _lv = d.heroLv;
            _exp = d.heroExp;
        }
        RereshData();
        _isPlay = true;
    }

    void RereshData()
    {
        // The fill uses the hero's current upgrade config, while ZUpdate picks the level threshold
        // from _lv.
        _sp_exp.fillAmount = (1f * _exp / hero.HeroUpgradeCfg.exp);
    }

    // Update is called once per frame
    public void ZUpdate()
    {
        // Nothing animates once Init has not run, the animation has finished, or the hero is at
        // max level.
        if (!_isPlay || hero.lv >= ALDAREX.GameDataMgr.heroData.HERO_MAX_LEVEL)
        {
            return;
        }
        if (_add_exp > 0)
        {
            _add_exp -= Time.deltaTime * _speed;
            _exp += Time.deltaTime * _speed;

            // Levelling up resets experience to 0; any overflow past the threshold is dropped.
            if (_exp >= hero.GetHeroUpgraeCfg((int)_lv).exp)
            {
                _lv++;
                _exp = 0;
            }
        }
        else
        {
            // Stops the animation and shows the hero's real values.
            _isPlay = false;
            _lv = hero.lv;
            _exp = hero.exp;
        }

        RereshData();
    }


}
