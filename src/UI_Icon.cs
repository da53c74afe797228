/*
 * Base class for icon wrappers. OnAwake records the starting depth of every child widget,
 * including inactive ones. SetDepth then adds an offset to those recorded values, so repeated
 * calls do not pile up. Initialize stores the id; the string overload resolves the id through
 * equipment data.
 */
using UnityEngine;

public class UI_Icon : UI.ItemBase
{
    public bool IsLoading;
    public uint UID { get; protected set; }
    public string equipItem { get; protected set; }

    protected UIWidget[] widgets;
    private int[] depths;

    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);
        // Passing true includes inactive widgets, so widgets shown later are layered as well.
        widgets = mTransform.GetComponentsInChildren<UIWidget>(true);
        if (widgets != null && widgets.Length != 0)
        {
            depths = new int[widgets.Length];
            for (int i = 0; i < widgets.Length; i++)
            {
                depths[i] = widgets[i].depth;
            }
        }
        // Set to true on every awake.
        IsLoading = true;
    }

    public virtual void Initialize(uint _id)
    {
        UID = _id;
    }

    public virtual void Initialize(string _id)
    {
        this.equipItem = _id;
        // The string is kept as equipItem, and UID comes from the equip unit found for it.
        this.UID = ALDAREX.GameDataMgr.equipData.GetEquipUnit(_id).id;
    }

    /// <summary>
    /// 获取品质
    /// </summary>
    /// <param name="qua"></param>
    /// <returns></returns>
    protected virtual string GetIconQuatily(PROP_QUATILY qua)
    {
        return ALDAREX.GameDataMgr.propData.GetIconQuatily(qua);
    }

    public virtual void SetScale(float _scale)
    {
        mTransform.localScale = new Vector3(_scale, _scale, 0);
    }

    /// <summary>
    /// Example: a widget recorded at depth 2 gets depth 12 after SetDepth(10) and depth 22 after
    /// SetDepth(20), not 32.
    /// </summary>
    public virtual void SetDepth(int _depth)
    {
        for (int i = 0; i < widgets.Length; i++)
        {
            widgets[i].depth = depths[i] + _depth;

        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        widgets = null;
    }
}
