/*
 * Shows a Biaoche unit's name, NPC icon, HP bar with a text readout and a progress marker. Init
 * casts the entity to Biaoche, records the marker track from the start and end transforms, and
 * sets the name and icon. ZUpdate then refreshes the HP display and moves the start marker along
 * the track each frame.
 */
using UnityEngine;
using UI;

public class UIBiaocheIcon : ItemBase, IZUpdate
{
    public const string NAME = "BiaocheUI";

    [SerializeField] UILabel _labName = null;
    [SerializeField] UILabel _labHp = null;
    [SerializeField] UISprite _sprHp = null;
    [SerializeField] private InstanceIconItem _insIcon = null;

    [SerializeField] Transform _trStart = null;
    [SerializeField] Transform _trEnd = null;
    Biaoche _biaoche;
    float _startWay;
    float _sumWay;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _labName = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
        _labHp = mTransform.Find("Sprite_dikuang/Label_hp_txt").GetComponent<UILabel>();
        _sprHp = mTransform.Find("Sprite_dikuang/Sprite_hp_sp").GetComponent<UISprite>();
        _insIcon = new InstanceIconItem(mTransform.Find("Sprite_dikuang/Obj_icon_inicon"), IconType.Icon_npc);

        _trStart = mTransform.Find("Sprite_jindu/Sprite_start").GetComponent<Transform>();
        _trEnd = mTransform.Find("Sprite_jindu/Sprite_end").GetComponent<Transform>();

        AllUpdate.AddUpdate(this);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _labName = null;
        _labHp = null;
        _sprHp = null;
        _insIcon.Clear();
        _insIcon = null;
        _trStart = null;
        _trEnd = null;
        _biaoche = null;
        AllUpdate.RemoveUpdate(this);
    }
    public void Init(CombatEntity entity)
    {
        _biaoche = (Biaoche)entity;
        _startWay = _trStart.localPosition.x;
        // The track is measured once, before the start marker moves; ZUpdate positions the marker
        // relative to this original x.
        _sumWay = _trEnd.localPosition.x - _trStart.localPosition.x;
        _labName.text = _biaoche.showname;
        _insIcon.SetIconType(() =>
        {
            _insIcon.NpcIcon.Initialize((uint)_biaoche.id);
        });
    }
    public void ZUpdate()
    {
        _sprHp.fillAmount = _biaoche.hp / _biaoche.maxHp;
        _labHp.text = EString.EFormat("{0}/{1}", _biaoche.hp, _biaoche.maxHp);
        // At or below 20% HP the bar's TweenAlpha is enabled.
        if (_sprHp.fillAmount <= .2f)
        {
            _sprHp.transform.GetComponent<TweenAlpha>().enabled = true;
        }

        if (_biaoche.MoveJindu > 0)
        {
            // For a start x of -200 and an end x of 200, _sumWay is 400, so MoveJindu 0.25 puts
            // the marker at x -100; y is forced to 0.
            Vector3 newWay = new Vector3(_startWay + _biaoche.MoveJindu * _sumWay, 0, 0);
            _trStart.localPosition = newWay;
        }
    }
}
