/*
 * Wraps a host GameObject and lazily loads one of ten shared icon prefabs, chosen by
 * CurrentIconType, then builds the matching UI_Icon subclass around the loaded copy. Callers ask
 * for the icon through one of three SetIconType overloads. If the icon already exists, the
 * callback runs at once. Otherwise the callback is stored and an async load starts, unless one is
 * already running; LoadIcon then instantiates the prefab under the host and runs the stored
 * callbacks. Hide makes a load that is still running produce a hidden icon, and OnDestroy sets
 * isNull so later requests are ignored.
 */
using Ixlarel.Asset;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;
using System;
public class InstanceIconItem : UI.ItemBase
{
    /// <summary>
    /// Picks both the prefab path and the UI_Icon subclass; End matches no case in the load and
    /// build switches.
    /// </summary>
    public IconType CurrentIconType = IconType.End;
    [NonSerialized]
    private UI_Icon item;

    private UIWidget _widget;

    /// <summary>
    /// Callback from the parameterless overload; LoadIcon runs it but does not clear it, while the
    /// index callback below is cleared after one call.
    /// </summary>
    private Action _curAction;
    private LoadIconCallBack _curCallBack;
    /// <summary>
    /// -1 means no index callback is pending; it is the same sentinel that SetIconType(int, ...)
    /// rejects.
    /// </summary>
    private int callBackIndex = -1;
    /// <summary>
    /// Read at the end of LoadIcon: when false, the freshly instantiated icon is deactivated. Hide
    /// sets it to false and each SetIconType request sets it back to true.
    /// </summary>
    private bool isInitShow = true;

    /// <summary>
    /// The pending or finished load operation; OnDestroy and Clear call ClearOnLoad on it and drop
    /// the reference.
    /// </summary>
    private AssetOperation ao;

    /// <summary>
    /// Set only by OnDestroy; both request overloads return immediately once it is true.
    /// </summary>
    private bool isNull;

    public InstanceIconItem()
    {
    }

    /// <summary>
    /// OnAwake runs before the type is assigned, which works because OnAwake only forwards to the
    /// base class.
    /// </summary>
    public InstanceIconItem(GameObject viewGo, IconType CurrentIconType)
    {
        OnAwake(viewGo);
        this.CurrentIconType = CurrentIconType;
    }

    public InstanceIconItem(UIWidget viewTr, IconType CurrentIconType)
    {
        OnAwake(viewTr.gameObject);
        this.CurrentIconType = CurrentIconType;
    }

    public InstanceIconItem(Transform viewTr, IconType CurrentIconType)
    {
        OnAwake(viewTr.gameObject);
        this.CurrentIconType = CurrentIconType;
    }

    /// <summary>
    /// Does not reload: an icon already held in item keeps its class, while the typed accessors key
    /// on the new value.
    /// </summary>
    public void UpdateIconType(IconType CurrentIconType)
    {
        this.CurrentIconType = CurrentIconType;
    }

    public InstanceIconItem(GameObject viewGo)
    {
        OnAwake(viewGo);
    }

    public InstanceIconItem(Transform viewTr)
    {
        OnAwake(viewTr.gameObject);
    }

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    /// <summary>
    /// Destroys the host GameObject, which is also the parent of the instantiated icon. It then
    /// marks the wrapper dead and releases the load operation and the wrapped icon.
    /// </summary>
    public override void OnDestroy()
    {
        if (mTransform != null)
        {
            UnityEngine.Object.Destroy(mTransform.gameObject);
        }
        base.OnDestroy();

        isNull = true;
        if (ao != null)
        {
            ao.ClearOnLoad();
            ao = null;
            _curAction = null;
        }
        Clear();
    }

    /// <summary>
    /// Returns early when no icon has been built, so in that case a pending operation in ao is left
    /// untouched.
    /// </summary>
    public void Clear()
    {
        if (item == null)
        {
            return;
        }
        this.item.OnDestroy();
        this.item = null;
        if (ao != null)
        {
            ao.ClearOnLoad();
            ao = null;
        }
    }

    /// <summary>
    /// Each typed accessor returns item cast to its class only when CurrentIconType matches, and
    /// null otherwise; it is also null while the load is still running.
    /// </summary>
    public UI_Icon_goods GoodsIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_goods)
            {
                return (UI_Icon_goods)item;
            }
            return null;
        }
    }

    public UI_Icon_hero HeroIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_hero)
            {
                return (UI_Icon_hero)item;
            }
            return null;
        }
    }

    public UI_Icon_equip EquipIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_equip)
            {
                return (UI_Icon_equip)item;
            }
            return null;
        }
    }

    public UI_Icon_npc NpcIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_npc)
            {
                return (UI_Icon_npc)item;
            }
            return null;
        }
    }

    public UI_Icon_skill SkillIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_skill)
            {
                return (UI_Icon_skill)item;
            }
            return null;
        }
    }

    public UI_Icon_Task TaskIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_task)
            {
                return (UI_Icon_Task)item;
            }
            return null;
        }
    }

    public UI_Icon_player PlayerIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_player)
            {
                return (UI_Icon_player)item;
            }
            return null;
        }
    }

    public UI_Icon_pet PetIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_pet)
            {
                return (UI_Icon_pet)item;
            }
            return null;
        }
    }

    public UI_Icon_hallows HallowsIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_hallows)
            {
                return (UI_Icon_hallows)item;
            }
            return null;
        }
    }

    public UI_Icon_beauty BeautyIcon
    {
        get
        {
            if (CurrentIconType == IconType.Icon_beauty)
            {
                return (UI_Icon_beauty)item;
            }
            return null;
        }
    }

    /// <summary>
    /// Caches the host's UIWidget on first access; its depth is the base that gets added to the
    /// icon's own widget depths.
    /// </summary>
    public UIWidget Widget
    {
        get
        {
            if (null == _widget)
            {
                _widget = mTransform.GetComponent<UIWidget>();
            }
            return _widget;
        }
    }

    /// <summary>
    /// Set to true when a load starts and to false at the end of LoadIcon; a request made while it
    /// is true only replaces the stored callback.
    /// </summary>
    public bool IsIconLoading { get; set; }

    public delegate void IconCallBack(UI_Icon icon);
    public delegate void LoadIconCallBack(int index);

    /// <summary>
    /// Example: SetIconType(3, cb) with no icon stores cb and 3 and starts the load. If
    /// SetIconType(5, cb2) arrives before the load finishes, only cb2(5) runs, once, when LoadIcon
    /// completes.
    /// </summary>
    public virtual void SetIconType(int index, LoadIconCallBack action)
    {
        if (isNull)
        {
            return;
        }
        // -1 is the "nothing pending" value of callBackIndex, so it cannot be used as a real
        // index.
        if (index == -1)
            return;
        if (item != null)
        {
            if (action != null)
            {
                action(index);
            }
            return;
        }
        this._curCallBack = action;
        callBackIndex = index;
        // Undoes an earlier Hide so the coming icon is shown.
        isInitShow = true;
        if (this.IsIconLoading)
        {
            return;
        }
        this.IsIconLoading = true;
        // Each type maps to its own prefab; the task path uses the capitalised UI_Icon_Task name.
        switch (CurrentIconType)
        {
            case IconType.Icon_goods:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_goods.prefab", LoadIcon);
                break;
            case IconType.Icon_hero:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_hero.prefab", LoadIcon);
                break;
            case IconType.Icon_equip:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_equip.prefab", LoadIcon);
                break;
            case IconType.Icon_npc:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_npc.prefab", LoadIcon);
                break;
            case IconType.Icon_skill:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_skill.prefab", LoadIcon);
                break;
            case IconType.Icon_task:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_Task.prefab", LoadIcon);
                break;
            case IconType.Icon_player:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_player.prefab", LoadIcon);
                break;
            case IconType.Icon_pet:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_pet.prefab", LoadIcon);
                break;
            case IconType.Icon_hallows:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_hallows.prefab", LoadIcon);
                break;
            case IconType.Icon_beauty:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_beauty.prefab", LoadIcon);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The action is stored before the existing-icon check, so it replaces any earlier action even
    /// when it is run immediately.
    /// </summary>
    public virtual void SetIconType(Action action)
    {
        if (isNull)
        {
            return;
        }
        _curAction = action;
        if (item != null)
        {
            if (_curAction != null)
            {
                _curAction();
            }
            return;
        }
        // Same loading path as the index overload: a load already in flight is reused and only
        // picks up the new action.
        isInitShow = true;
        if (this.IsIconLoading)
        {
            return;
        }
        this.IsIconLoading = true;
        switch (CurrentIconType)
        {
            case IconType.Icon_goods:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_goods.prefab", LoadIcon);
                break;
            case IconType.Icon_hero:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_hero.prefab", LoadIcon);
                break;
            case IconType.Icon_equip:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_equip.prefab", LoadIcon);
                break;
            case IconType.Icon_npc:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_npc.prefab", LoadIcon);
                break;
            case IconType.Icon_skill:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_skill.prefab", LoadIcon);
                break;
            case IconType.Icon_task:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_Task.prefab", LoadIcon);
                break;
            case IconType.Icon_player:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_player.prefab", LoadIcon);
                break;
            case IconType.Icon_pet:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_pet.prefab", LoadIcon);
                break;
            case IconType.Icon_hallows:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_hallows.prefab", LoadIcon);
                break;
            case IconType.Icon_beauty:
                ao = AssetMgr.LoadAssetAsync("UI/Share/UI_Icon_beauty.prefab", LoadIcon);
                break;
            default:
                break;
        }
    }

    uint _curId;
    /// <summary>
    /// Builds an action that initializes the typed icon with the id and then hands item to the
    /// optional callback. _curId is read when the action runs, so the latest id given before the
    /// load finishes is the one used.
    /// </summary>
    public void SetIconType(uint id, IconCallBack action = null)
    {
        this._curId = id;
        SetIconType(() =>
        {
            switch (CurrentIconType)
            {
                case IconType.Icon_goods:
                    this.GoodsIcon.Initialize(_curId);
                    break;
                case IconType.Icon_equip:
                    this.EquipIcon.Initialize(_curId);
                    break;
                case IconType.Icon_hero:
                    this.HeroIcon.Initialize(_curId);
                    break;
                case IconType.Icon_npc:
                    this.NpcIcon.Initialize(_curId);
                    break;
                case IconType.Icon_skill:
                    this.SkillIcon.Initialize(_curId);
                    break;
                case IconType.Icon_task:
                    this.TaskIcon.Initialize(_curId);
                    break;
                case IconType.Icon_player:
                    this.PlayerIcon.Initialize(_curId);
                    break;
                case IconType.Icon_pet:
                    this.PetIcon.Initialize(_curId);
                    break;
                case IconType.Icon_hallows:
                    this.HallowsIcon.Initialize(_curId);
                    break;
                case IconType.Icon_beauty:
                    this.BeautyIcon.Initialize(_curId);
                    break;
            }
            if (action != null)
            {
                action(item);
            }
        });
    }


    /// <summary>
    /// The parameter shadows the ao field. Steps run in order: instantiate under the host, build
    /// the wrapper for the current type, awake it, apply the host depth, run the action, run the
    /// index callback once, and finally hide the icon if Hide was called meanwhile.
    /// </summary>
    private void LoadIcon(AssetOperation ao)
    {
        if (this.ao != null)
        {
            this.ao.ClearOnLoad();
        }
        // If the host transform is gone, nothing is instantiated, but IsIconLoading is still reset
        // below.
        if (mTransform != null)
        {
            var entity = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
            GameObject_Hierarchy.ChangeParent(entity, mTransform.gameObject, true);
            switch (CurrentIconType)
            {
                case IconType.Icon_goods:
                    item = new UI_Icon_goods();
                    break;
                case IconType.Icon_hero:
                    item = new UI_Icon_hero();
                    break;
                case IconType.Icon_equip:
                    item = new UI_Icon_equip();
                    break;
                case IconType.Icon_npc:
                    item = new UI_Icon_npc();
                    break;
                case IconType.Icon_skill:
                    item = new UI_Icon_skill();
                    break;
                case IconType.Icon_task:
                    item = new UI_Icon_Task();
                    break;
                case IconType.Icon_player:
                    item = new UI_Icon_player();
                    break;
                case IconType.Icon_pet:
                    item = new UI_Icon_pet();
                    break;
                case IconType.Icon_hallows:
                    item = new UI_Icon_hallows();
                    break;
                case IconType.Icon_beauty:
                    item = new UI_Icon_beauty();
                    break;
            }
            item.OnAwake(entity);
            // Offsets every widget in the icon by the host widget's depth so it draws at the
            // host's layer.
            item.SetDepth(Widget.depth);
            if (_curAction != null)
            {
                _curAction();
            }
            // The index callback runs once and is then reset, so a later load does not fire it
            // again.
            if (_curCallBack != null && callBackIndex != -1)
            {
                _curCallBack(callBackIndex);
                _curCallBack = null;
                callBackIndex = -1;
            }
            // Deactivation comes after the callbacks, so they still run on an icon that ends up
            // hidden.
            if (isInitShow == false)
            {
                entity.SetActive(false);
            }
        }
        this.IsIconLoading = false;
    }

    /// <summary>
    /// Re-applies the host depth after the host widget's depth has changed; it does nothing while
    /// no icon exists.
    /// </summary>
    public void SetDepth()
    {
        if (item != null)
            item.SetDepth(Widget.depth);
    }

    /// <summary>
    /// Hides an existing icon, cancels any pending index callback and makes an in-flight load come
    /// out inactive. _curAction is kept, so it still runs when the load completes.
    /// </summary>
    internal void Hide()
    {
        if (item != null)
        {
            item.mTransform.gameObject.SetActive(false);
        }
        callBackIndex = -1;
        _curCallBack = null;
        isInitShow = false;
    }
}
