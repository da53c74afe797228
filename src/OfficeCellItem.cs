/*
 * Drives one office cell in the office list: it shows the office's name and base icon, whether it
 * is locked, the hero placed in it, whether it is the current selection, and a red point.
 * SetOfficeID must run first, because it loads the config, sets Country and caches
 * officeSystemData, and UpdateView and UpdateRedPoint read all of these. UpdateView and
 * UpdateRedPoint then take an OfficeCellUnit with that office's live state. UnLockView shows the
 * lock by moving BaseIcon_sp's depth above or below the background sprite.
 */
using UI;
using UnityEngine;

public class OfficeCellItem : ItemBase
{
    public static string NAME = "UI/OfficeSystemUI/OfficeCellItem.prefab";

    public GameObject bg_go;

    public UILabel officeName_txt;

    public UISprite BaseIcon_sp;

    public GameObject Locksp_go;

    public GameObject HeroIcon_go;

    public GameObject Select_sp;


    private UISprite bg_sp;

    public int OfficeID { get; private set; }

    public int Country { get; private set; }

    public OfficeSystemFaceMdt.OfficePaneState panelState { get; private set; }

    public bool IsRedPoint { get; private set; }

    private NotifyItem NotifyCell;

    private InstanceIconItem heroicon;

    private JSCGZCfg gzCfg;

    private OfficeSystemData officeSystemData;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Each path must match the prefab hierarchy; a missing child makes Find return null and
        // throws here.
        bg_go = mTransform.Find("bg_go").gameObject;
        officeName_txt = mTransform.Find("officeName_txt").GetComponent<UILabel>();
        BaseIcon_sp = mTransform.Find("BaseIcon_sp").GetComponent<UISprite>();
        Locksp_go = mTransform.Find("Locksp_go").gameObject;
        HeroIcon_go = mTransform.Find("HeroIcon/HeroIcon_go").gameObject;
        Select_sp = mTransform.Find("Select_sp").gameObject;
        NotifyCell = new NotifyItem(mTransform.Find("Notify_Cell_ny"));

        bg_sp = bg_go.GetComponent<UISprite>();

        heroicon = new InstanceIconItem(HeroIcon_go, IconType.Icon_hero);
    }

    /// <summary>
    /// Expects OfficeID to be a key of the config dictionary.
    /// </summary>
    public void SetOfficeID(int OfficeID)
    {
        this.OfficeID = OfficeID;

        gzCfg = CfgMgr.Instance.GetGZCfgDic()[OfficeID];
        Country = gzCfg.country;

        // Starts as Lock and keeps it until UpdateView copies the unit's PanelState.
        panelState = OfficeSystemFaceMdt.OfficePaneState.Lock;

        officeSystemData = ALDAREX.GameDataMgr.officeSystemData;

        UpdateBaseView();
    }

    public void UpdateView(OfficeCellUnit officeCellUnit)
    {
        if (officeCellUnit == null)
            return;

        panelState = officeCellUnit.PanelState;

        // In the UNLOCK state the cell looks unlocked only when officeSystemData allows the
        // unlock; the hero icon is left as it was.
        if (officeCellUnit.state == (int)Office_Lock_State.UNLOCK)
        {
            if (!ALDAREX.GameDataMgr.officeSystemData.IsAllowUnLock(Country, OfficeID))
            {
                UnLockView(false);
            }
            else
            {
                UnLockView(true);
            }
        }
        else
        {
            UnLockView(true);
            if (officeCellUnit.heroID != 0)
            {
                heroicon.mTransform.gameObject.SetActive(true);
                // Hero icon setup runs in the SetIconType callback, so it happens only once the
                // icon is ready.
                heroicon.SetIconType(() => {
                    heroicon.HeroIcon.Initialize((uint)officeCellUnit.heroID);
                });
            }
            else
            {
                heroicon.mTransform.gameObject.SetActive(false);
            }
        }
        // The base icon appears only when no hero sits in the office, in any state.
        BaseIcon_sp.gameObject.SetActive(officeCellUnit.heroID == 0);

        // Marks this cell as selected when its officeID matches the current office in
        // officeSystemData.
        Select_sp.SetActive(officeSystemData.curOfficeID == officeCellUnit.officeID);
    }

    void UpdateBaseView()
    {
        officeName_txt.text = gzCfg.name;

        BaseIcon_sp.spriteName = ALDAREX.GameDataMgr.officeSystemData.GetBaseSpriteName(gzCfg.difficult_level);
    }

    /// <summary>
    /// With bg depth 5, true puts BaseIcon_sp at 6, above the background, and hides the lock. False
    /// puts it at 4, so the background covers it.
    /// </summary>
    void UnLockView(bool flag)
    {
        Locksp_go.SetActive(!flag);

        if (flag)
        {
            BaseIcon_sp.depth = bg_sp.depth + 1;
        }
        else
        {
            BaseIcon_sp.depth = bg_sp.depth - 1;
        }
    }

    /// <summary>
    /// Each lock state runs one check, and any other state leaves the red point off. It reads
    /// country and officeID from the unit, not from this cell's own fields.
    /// </summary>
    public void UpdateRedPoint(OfficeCellUnit officeCellUnit)
    {
        bool IsRedPoint1 = false;
        bool IsRedPoint2 = false;
        bool IsRedPoint3 = false;
        bool IsRedPoint4 = false;

        if(officeCellUnit.state == (int)Office_Lock_State.UNLOCK)
        {
            IsRedPoint1 = officeSystemData.IsAllowUnLock(officeCellUnit.country, officeCellUnit.officeID);
        }
        else if (officeCellUnit.state == (int)Office_Lock_State.CURRENT_LOCK)
        {
            IsRedPoint2 = officeSystemData.IsAllowUnLockTask(officeCellUnit.country, officeCellUnit.officeID);
        }
        else if (officeCellUnit.state == (int)Office_Lock_State.HINE_UNLOCK)
        {
            IsRedPoint4 = officeSystemData.IsAllowsSeleceHero(officeCellUnit.country, officeCellUnit.officeID);
        }
        else if (officeCellUnit.state == (int)Office_Lock_State.ASK_FINISH)
        {
            IsRedPoint3 = officeSystemData.IsAllowLevelUp(officeCellUnit.country, officeCellUnit.officeID);
        }

        IsRedPoint = IsRedPoint1 || IsRedPoint2 || IsRedPoint3|| IsRedPoint4;

        NotifyCell.SetShowState(IsRedPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        bg_go = null;
        officeName_txt = null;
        BaseIcon_sp = null;
        Locksp_go = null;
        HeroIcon_go = null;
        Select_sp = null;
        bg_sp = null;

        if(heroicon!=null)
            heroicon.Clear();

        if(NotifyCell!=null)
            NotifyCell.Clear();

        gzCfg = null;

        officeSystemData = null;
    }
}
