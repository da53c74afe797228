/*
 * Holds one icon cell that serves three modes, Totem, LevelUp or Resolve, chosen by an open type.
 * Init sets the mode, binds the data item and wires the handlers. In the two totem modes, a click
 * refreshes the bound totem from the shared totem list and hands it to the matching mediator. In
 * resolve mode, the cell keeps a chosen count that add and minus move between zero and the rune's
 * num, reporting each step to the resolve mediator. UpdateShow recomputes the rune list and notify
 * marker for the totem modes, and OnDestroy destroys the cell's GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;

public class TotemItem : ItemBase
{
    /// <summary>
    /// Asset path of this cell's prefab.
    /// </summary>
    public const string NAME = "UI/TotemUI/TotemItem.prefab";
   
    [SerializeField]
    public UILabel num_txt;

    [SerializeField]
    public UISprite icon_sp;

    [SerializeField]
    public GameObject choice_go;

    [SerializeField]
    public UILabel choiceNum_txt;

    [SerializeField]
    public GameObject minus_go;

    [SerializeField]
    public GameObject select_go;

    [SerializeField]
    public UISprite quality_go;

    [SerializeField]
    public GameObject notify_go;

    [SerializeField]
    public GameObject TipsJudge_go;

    /// <summary>
    /// The underlying values are 0, 1 and 2; Init receives them as an int and SetType as its first
    /// data entry.
    /// </summary>
    private enum OpenType
    {
        Totem,
        LevelUp,
        Resolve
    }
    private OpenType m_OpenType;

    public Totem_Item totem_item;

    public Rune_Item rune_item;

    private int id;


    public List<Rune_Item> runeList;





    /// <summary>
    /// Number of units selected for resolve in this cell; Init resets it to 0 and QuickResolve may
    /// raise it to the full num.
    /// </summary>
    private int chosenCount;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Assigns mTransform from viewGO here so the Find calls below resolve against this cell's
        // root.
        mTransform = viewGO.transform;
        num_txt = mTransform.Find("Num_txt").GetComponent<UILabel>();
        icon_sp = mTransform.Find("TotemItem_sp").GetComponent<UISprite>();
        choice_go = mTransform.Find("choice_go").gameObject;
        choiceNum_txt = mTransform.Find("choiceNum_txt").GetComponent<UILabel>();
        minus_go = mTransform.Find("choice_go/minus_btn").gameObject;
        select_go = mTransform.Find("select_go").gameObject;
        quality_go = mTransform.Find("ItemQuality_sp").GetComponent<UISprite>();
        notify_go = mTransform.Find("Notify_go").gameObject;
        TipsJudge_go = mTransform.Find("TipsJudge_go").gameObject;

    }

    public override void OnDestroy()
    {
        // The GameObject is destroyed before base.OnDestroy and before the fields are cleared, so
        // mTransform must still be set at this point.
        GameObject.Destroy(mTransform.gameObject);

        base.OnDestroy();

        num_txt = null;

        icon_sp = null;

        choice_go = null;

        choiceNum_txt = null;

        minus_go = null;

        select_go = null;

        quality_go = null;

        totem_item = null;

        rune_item = null;

        runeList = null;

        notify_go = null;

        TipsJudge_go = null;
    }

    /// <summary>
    /// data[0] must be an OpenType value and data[1] the item to bind: a Totem_Item for Totem or
    /// LevelUp, or a Rune_Item for Resolve. An out-of-range type leaves m_OpenType unchanged, so
    /// the previous mode then decides which cast is applied.
    /// </summary>
    public void SetType(params object[] data)
    {
        if ((OpenType)data[0] >= OpenType.Totem && (OpenType)data[0] < OpenType.Resolve+1)
        {
            m_OpenType = (OpenType)data[0];
        }
        switch (m_OpenType)
        {
            case OpenType.Totem:
            case OpenType.LevelUp:
                totem_item = (Totem_Item)data[1];
                break;
            case OpenType.Resolve:
                rune_item = (Rune_Item)data[1];
                break;
            default:
                EDebug.Log("TotemItem打开类型错误！" + m_OpenType);
                break;
        }
    }

    /// <summary>
    /// A type outside 0..2 is ignored, which keeps the earlier mode (Totem for a new cell). Totem
    /// and LevelUp need a non-null m_totem because m_totem.id is read; Resolve needs m_rune, and
    /// Quality is passed to QuickResolve. select_go is hidden first in every mode.
    /// </summary>
    public void Init(int type, Totem_Item m_totem = null, Rune_Item m_rune = null,int Quality=0)
    {
        if (type >= (int)OpenType.Totem && type < (int)OpenType.Resolve + 1)
        {
            m_OpenType =(OpenType) type;
        }
        this.select_go.SetActive(false);
        switch (m_OpenType)
        {
            case OpenType.Totem:
                totem_item = m_totem;
                // Rebuilds totem_item.runeList before the notify checks are called with
                // totem_item.
                CurItemRuneCertain(m_totem.id);
                if (ALDAREX.GameDataMgr.totemData.CurNotifyTotemShow(totem_item)||ALDAREX.GameDataMgr.totemData.CurNotifyTotemToRuneShow(totem_item))
                {
                    notify_go.SetActive(true);
                }
                else
                {
                    notify_go.SetActive(false);
                }
                UIEventListener.Get(mTransform.gameObject).onClick = OnChoiceTotemClick;
                // Only Totem mode rotates the cell by -90 degrees about z; LevelUp and Resolve
                // leave the rotation as it is.
                mTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
                // The quality sprite comes from totemquality plus one, cast to PROP_QUATILY, so a
                // totemquality of 2 selects value 3. Resolve mode instead uses the item config's
                // level with no offset.
                this.quality_go.spriteName =ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)(CfgMgr.Instance.GetTotemCfg(totem_item.id).totemquality+1));
                this.icon_sp.spriteName = CfgMgr.Instance.GetTotemCfg(totem_item.id).icon;
                this.choice_go.SetActive(false);
                this.choiceNum_txt.gameObject.SetActive(false);
                this.num_txt.text =string.Format("+{0}",totem_item.level);
                break;
            case OpenType.LevelUp:
                totem_item = m_totem;
                CurItemRuneCertain(m_totem.id);
                // LevelUp checks only the totem-to-rune notify, while Totem mode also checks
                // CurNotifyTotemShow.
                if (ALDAREX.GameDataMgr.totemData.CurNotifyTotemToRuneShow(totem_item))
                {
                    notify_go.SetActive(true);
                }
                else
                {
                    notify_go.SetActive(false); 
                }
                UIEventListener.Get(mTransform.gameObject).onClick = OnChoiceLevelUpClick;
                this.quality_go.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)(CfgMgr.Instance.GetTotemCfg(totem_item.id).totemquality + 1));
                this.icon_sp.spriteName = CfgMgr.Instance.GetTotemCfg(totem_item.id).icon;
                this.choice_go.SetActive(false);
                this.choiceNum_txt.gameObject.SetActive(false);
                this.num_txt.text = string.Format("+{0}", totem_item.level);
                break;
            case OpenType.Resolve:
                // The count is reset before QuickResolve, which may then set it to the full num.
                chosenCount = 0;
                rune_item = m_rune;
                JSCTotemArmoryCfg armoryCfg = CfgMgr.Instance.GetTotemArmoryCfg(rune_item.id);
                JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(armoryCfg.relate_itemid);
                notify_go.SetActive(false);
                // TipPosJudge reads the cell's current local x, so the cell must already be
                // positioned when Init runs in this mode.
                TipPosJudge();
                this.icon_sp.spriteName = itemCfg.icon;
                this.quality_go.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)(itemCfg.level));
                QuickResolve(Quality);
                // A press opens the tip and its release closes it; a click adds one unit, and the
                // minus child removes one.
                UIEventListener.Get(mTransform.gameObject).onPress = OpenTipsFace;
                UIEventListener.Get(mTransform.gameObject).onClick = OnAddClick;
                UIEventListener.Get(minus_go.gameObject).onClick = OnMinusClick;
                // Resolve mode leaves num_txt empty; the count appears in choiceNum_txt through
                // UpdateResolveShow.
                this.num_txt.text = "";
                break;
            default:
                EDebug.Log("TotemItem打开类型错误！" + m_OpenType);
                break;
        }

    }

    /// <summary>
    /// Rebuilds totem_item.runeList from the totem config's comma-separated armoryid. For each part
    /// that parses as an int, every entry of the shared rune list with that id is copied into a new
    /// Rune_Item carrying only id and level. For example, armoryid "3,7" with a shared list holding
    /// id 7 at level 2 gives one rune {7, 2}. A missing config returns with the list untouched, and
    /// an unparseable part is logged and skipped.
    /// </summary>
    private void CurItemRuneCertain(int id)
    {
        JSCTotemCfg totemCfg = CfgMgr.Instance.GetTotemCfg(id);
        if (totemCfg == null)
        {
            return;
        }
        // Cleared only once the config is found and before the loop, so repeated calls rebuild the
        // list rather than append to it.
        totem_item.runeList.Clear();
        string[] armoryId = totemCfg.armoryid.Split(',');
        for (int i = 0; i < armoryId.Length; ++i)
        {
            int index = 0;
            if(int.TryParse(armoryId[i],out index))
            {
                for(int j=0;j<ALDAREX.GameDataMgr.totemData.m_runeList.Count;++j)
                {
                    if(ALDAREX.GameDataMgr.totemData.m_runeList[j].id==index)
                    {
                        Rune_Item rune = new Rune_Item();
                        rune.id = ALDAREX.GameDataMgr.totemData.m_runeList[j].id;
                        rune.level = ALDAREX.GameDataMgr.totemData.m_runeList[j].level;
                        totem_item.runeList.Add(rune);
                    }
                }
            }
            else
            {
                EDebug.Log("图腾系统主界面totem表内读取armoryId读取错误totemId=" + id);
            }
        }
    }
    /// <summary>
    /// Resolve mode has no case here, so only the two totem modes are refreshed.
    /// </summary>
    public void UpdateShow()
    {
        switch (m_OpenType)
        {
            case OpenType.Totem:
                CurItemRuneCertain(totem_item.id);
                if (ALDAREX.GameDataMgr.totemData.CurNotifyTotemShow(totem_item) || ALDAREX.GameDataMgr.totemData.CurNotifyTotemToRuneShow(totem_item))
                {
                    notify_go.SetActive(true);
                }
                else
                {
                    notify_go.SetActive(false);
                }
                break;
            case OpenType.LevelUp:
                CurItemRuneCertain(totem_item.id);
                if (ALDAREX.GameDataMgr.totemData.CurNotifyTotemToRuneShow(totem_item))
                {
                    notify_go.SetActive(true);
                }
                else
                {
                    notify_go.SetActive(false);
                }
                break;
        }
    }


    private void OnChoiceTotemClick(GameObject go)
    {
        if (ALDAREX.FaceCenter.totemFaceMdt != null)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.totemData.m_TotemList.Count;++i )
            {
                // Rebinds to the shared-list entry with the same id. If none matches, the old
                // object is kept; if several match, the last one wins.
                if(ALDAREX.GameDataMgr.totemData.m_TotemList[i].id==totem_item.id)//取最新的图腾
                {
                    totem_item = ALDAREX.GameDataMgr.totemData.m_TotemList[i];
                }
            }
            ALDAREX.FaceCenter.totemFaceMdt.curTotemItem = totem_item;
            // This cell only shows its own select_go and never hides the markers of other cells.
            select_go.SetActive(true);
        }
    }

    private void OnChoiceLevelUpClick(GameObject go)
    {
        if (ALDAREX.FaceCenter.runeLevelUpMdt != null)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.totemData.m_TotemList.Count; ++i)
            {
                if (ALDAREX.GameDataMgr.totemData.m_TotemList[i].id == totem_item.id)
                {
                    totem_item = ALDAREX.GameDataMgr.totemData.m_TotemList[i];
                }
            }
            // Same refresh as the totem click, but the result goes to the level-up mediator's
            // Totem instead.
            ALDAREX.FaceCenter.runeLevelUpMdt.Totem = totem_item;
            select_go.SetActive(true);
        }
    }

    /// <summary>
    /// Each click either reports +1 to the mediator and increments the count, or, once chosenCount
    /// equals num, reports 0 and leaves the count as it is. With num 3, three clicks give 1/3, 2/3
    /// and 3/3, and a fourth keeps 3/3.
    /// </summary>
    private void OnAddClick(GameObject go)
    {
        if (ALDAREX.FaceCenter.runeResolveMdt == null)
        {
            return;
        }
        // Uses != not <, so chosenCount must never pass rune_item.num.
        if (chosenCount != rune_item.num)
        {
            ALDAREX.FaceCenter.runeResolveMdt.UpdatechoiceNum(this, 1);
            chosenCount++;
        }
        else
        {
            ALDAREX.FaceCenter.runeResolveMdt.UpdatechoiceNum(this, 0);
        }
        UpdateResolveShow();
    }

    /// <summary>
    /// Quality 0 clears the selection. A quality of 1 to 5 selects the full num only when the
    /// rune's armoryquality equals it; otherwise chosenCount keeps its value. Any other value
    /// changes nothing, but the display is refreshed in every case.
    /// </summary>
    private void QuickResolve(int quality)
    {
        if (quality == 0)
        {
            chosenCount = 0;
        }
        else if (quality > 0 && quality <= 5)
        {
            JSCTotemArmoryCfg armoryCfg = CfgMgr.Instance.GetTotemArmoryCfg(rune_item.id);
            if (armoryCfg.armoryquality == quality)
            {
                chosenCount = rune_item.num;
            }
        }
        UpdateResolveShow();
    }


    /// <summary>
    /// Mirrors OnAddClick: at zero it reports 0 and stays at zero, otherwise it reports -1 and
    /// decrements, so this handler cannot take the count below zero.
    /// </summary>
    private void OnMinusClick(GameObject go)
    {
        if (ALDAREX.FaceCenter.runeResolveMdt == null)
        {
            return;
        }
        if (chosenCount == 0)
        {
            ALDAREX.FaceCenter.runeResolveMdt.UpdatechoiceNum(this, 0);
        }
        else
        {
            ALDAREX.FaceCenter.runeResolveMdt.UpdatechoiceNum(this, -1);
            chosenCount--;
        }
        UpdateResolveShow();
    }

    /// <summary>
    /// The text reads "chosen/num", for example "2/5". The choice group, which holds the minus
    /// button, shows only when at least one unit is chosen.
    /// </summary>
    private void UpdateResolveShow()
    {
        this.choiceNum_txt.text = string.Format("{0}/{1}", chosenCount, rune_item.num);
        if(chosenCount<=0)
        {
            choice_go.SetActive(false);
        }
        else
        {
            choice_go.SetActive(true);
        }
    }

    public void UpdateSelectGo(bool isTrue)
    {
        select_go.SetActive(isTrue);
    }

    /// <summary>
    /// Cells at local x up to 540 put the tip anchor 200 units to the right; cells beyond that put
    /// it 440 units to the left.
    /// </summary>
    private void TipPosJudge()
    {
        if(mTransform.localPosition.x<=540)
        {
            TipsJudge_go.transform.localPosition = new Vector3(200, 0, 0);
        }
        else
        {
            TipsJudge_go.transform.localPosition = new Vector3(-440, 0, 0);
        }
    }

    /// <summary>
    /// state is true on press and false on release. The tip type, item id and anchor world position
    /// are all written to propData before OpenPropTipsFace is called.
    /// </summary>
    private void OpenTipsFace(GameObject go, bool state)
    {
        if (state == true)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
            JSCTotemArmoryCfg armoryCfg = CfgMgr.Instance.GetTotemArmoryCfg(rune_item.id);
            // The tip shows the armory config's related item, the same item whose icon this cell
            // displays.
            ALDAREX.GameDataMgr.propData.curTipsID = armoryCfg.relate_itemid;
            ALDAREX.GameDataMgr.propData.curtipsPos = TipsJudge_go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }
}
