/*
 * Wraps one small hero icon used for reserve heroes. OnAwake builds an InstanceIconItem on the
 * Icon_sp child and caches the UIPanel. SetData or SetCFData then fill the icon and set the panel
 * depth, and ResetRefresh repositions and rescales it. OnDestroy destroys the icon's own
 * GameObject.
 */
using UnityEngine;
using UI;

public class HelpItem : ItemBase
{
    [SerializeField]
    InstanceIconItem m_Icon;
    public int id;
    [SerializeField]
    UIPanel panel;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        m_Icon = new InstanceIconItem(mTransform.Find("Icon_sp"), IconType.Icon_hero);
        panel = mTransform.GetComponent<UIPanel>();
    }
    public override void OnDestroy()
    {
        Destroy(mTransform.gameObject);
        base.OnDestroy();
        m_Icon.OnDestroy();
        m_Icon = null;
        panel = null;
    }

    /// <summary>
    /// Arguments are hero id, depth, then an optional scale (default 0.8) and an optional local
    /// position (default zero). The first two must be boxed ints and the third a boxed float, or
    /// the unboxing casts throw.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        base.SetData(datas);
        int heroId = (int)datas[0];
        int index = (int)datas[1];
        float proportion = 0.8f;
        if (datas.Length > 2)
        {
            proportion = (float)datas[2];
        }
        Vector3 _pos = Vector3.zero;
        if(datas.Length > 3)
        {
            _pos = (Vector3)datas[3];
        }
        id = heroId;
        panel.depth = index;
        mTransform.localPosition = _pos;
        // The icon is filled inside the callback given to SetIconType, which captures heroId and
        // proportion.
        m_Icon.SetIconType(() =>
        {
            m_Icon.HeroIcon.InitializeLocal((uint)heroId);
            m_Icon.HeroIcon.SetScale(proportion);
        });
    }

    public void ResetRefresh(int depth, Vector3 pos, float proportion = 0.8f)
    {
        panel.depth = depth;
        mTransform.localPosition = pos;
        m_Icon.HeroIcon.SetScale(proportion);
    }

    public void SetCFData(CFHeroUnit hero, int depth, float proportion = 0.8f)
    {
        id = (int)hero.id;
        panel.depth = depth;
        m_Icon.SetIconType(() =>
        {
            m_Icon.HeroIcon.Init(hero.icon, HeroData.GetIconQuatily(hero.quatily), HeroData.GetIconBasemap(hero.quatily));
            m_Icon.HeroIcon.SetGrade(hero.intelligenceTip);
            m_Icon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", hero.level));
            m_Icon.HeroIcon.SetJinhuaLv(hero.quatily);
        });
    }

    public void HideMask(bool isShow = false)
    {
        // Passing true unlocks the icon; the default false locks it.
        m_Icon.HeroIcon.LockIcon(!isShow);
    }
}
