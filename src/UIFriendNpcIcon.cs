/*
 * Shows a friend NPC's name, NPC icon and HP bar with a text readout. Init stores the entity and
 * its id and captures maxHp once. ZUpdate reads the current hp each frame, rounds it, and updates
 * the fill and label; at 20% or less it enables the bar's TweenAlpha.
 */
using UnityEngine;
using UI;

public class UIFriendNpcIcon : ItemBase, IZUpdate
{
    public const string NAME = "FriendNpcUI.prefab";

    public int ID;

    [SerializeField] UILabel _labName = null;
    [SerializeField] UILabel _labHp = null;
    [SerializeField] UISprite _sprHp = null;
    [SerializeField] private InstanceIconItem _insIcon = null;

    private CombatEntity _entity;
    private float _hp; 
    private float _maxHp;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _labName = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
        _labHp = mTransform.Find("Sprite_dikuang/Label_hp_txt").GetComponent<UILabel>();
        _sprHp = mTransform.Find("Sprite_dikuang/Sprite_hp_sp").GetComponent<UISprite>();
        _insIcon = new InstanceIconItem(mTransform.Find("Sprite_dikuang/Obj_icon_inicon"), IconType.Icon_npc);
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
        AllUpdate.RemoveUpdate(this);
    }
    public void Init(CombatEntity entity)
    {
        // ID is public and is also used as the NPC icon id.
        ID = entity.id;
        _entity = entity;
        _hp = _entity.hp;
        _maxHp = _entity.maxHp;
        _labName.text = _entity.showname;
        _insIcon.SetIconType(() =>
        {
            _insIcon.NpcIcon.Initialize((uint)ID);
        });
    }
    public void ZUpdate()
    {
        if (null != _entity)
        {
            // For example hp 1234.6 rounds to 1235, which with maxHp 2000 gives the label
            // 1235/2000 and a fill of 0.6175.
            _hp = Mathf.Round(_entity.hp);
        }
        else
        {
            // A null entity counts as 0 HP, which shows an empty bar.
            _hp = 0;
        }
     
        _sprHp.fillAmount = _hp / _maxHp;
        _labHp.text = EString.EFormat("{0}/{1}", _hp, _maxHp);
        if (_sprHp.fillAmount <= .2f)
        {
            _sprHp.transform.GetComponent<TweenAlpha>().enabled = true;
        }
    }
}
