/*
 * Shows one formation tab: an icon that is tinted and disabled while the player's level is below
 * the formation's level limit, a selection frame, and a notice marker that is created
 * asynchronously. SetData fills the tab from a selected flag, a formation position and a formation
 * config. The player-info and formation level-up events refresh the marker. Clicking an unlocked
 * tab whose config fits the position's node count cancels any pending preview level-up, stores the
 * formation id as current and asks the formation view to redraw.
 */
using UnityEngine;
using Ixlarel.Asset;
using UI;
using ZMG;

public class EmbattleItem : ItemBase
{
    [SerializeField] private UISprite m_icon;
    [SerializeField] public UISprite m_select;
    [SerializeField] private UIButton m_iconBtn;

    EmbattlePosition ePosition;

    public JSCEmbattleCfg embattleCfg;

    bool isSelect = false;

    Ixlarel.Asset.ABLoadOperation.AssetOperation aoCache;

    NotifyItem notifyItem;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        m_icon = mTransform.Find("Icon_sp").GetComponent<UISprite>();
        m_select = mTransform.Find("Select_sp").GetComponent<UISprite>();
        m_iconBtn = mTransform.Find("Icon_sp").GetComponent<UIButton>();
        
        UIEventListener.Get(m_iconBtn.gameObject).onClick = OnClick_SetTab;
        
        CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", Notify);
        CEvent.ZEventCenter.AddEventListener("Embattle_UpLevel", Notify);

        // The marker arrives in a callback, so notifyItem stays null until then and SetData and
        // Notify skip it. Keeping the operation lets OnDestroy clear the pending load.
        aoCache = ALDAREX.NotifyMgr.CreatNotify(mTransform.gameObject,new Vector3(138f, 12f, 0f),m_select.depth + 2, (NotifyItem np) =>
        {
            notifyItem = np;
            Notify(null);
        });
    }

    public override void OnDestroy()
    {

        CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", Notify);
        CEvent.ZEventCenter.RemoveEventListener("Embattle_UpLevel", Notify);
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        m_icon = null;
        m_select = null;
        m_iconBtn = null;
        if (aoCache != null)
        {
            aoCache.ClearOnLoad();
            aoCache = null;
        }
    }
    /// <summary>
	/// bool isSelect, EmbattlePosition ePosition,Data
	/// </summary>
	/// <param name="datas"></param>
	public void SetData(params object[] datas)
    {
        // With null or empty datas, only the selection resets to false; the previous position and
        // config stay in use. Otherwise the three entries must come in order: bool,
        // EmbattlePosition, JSCEmbattleCfg.
        isSelect = false;
        if (datas != null && datas.Length > 0)
        {
            isSelect = (bool)datas[0];
            ePosition = (EmbattlePosition)datas[1];
            embattleCfg =(JSCEmbattleCfg)datas[2]; 
        }
        mTransform.name = embattleCfg.name;

        // The tab is locked while the level is strictly below the limit: level 24 with limit 25
        // locks, and level 25 unlocks.
        bool isLock = ALDAREX.GameDataMgr.playerData.Level < embattleCfg.levelLimit;
        SetUnLock(isLock);
        SetSelect(isSelect);
        if (notifyItem != null)
        {
            notifyItem.SetShowState(ALDAREX.GameDataMgr.embattleData.NotifyEmbattle(embattleCfg));
        }
       
    }

    void Notify(CEvent.ZEvent e)
    {
        // Only real events update the marker; a null event does nothing.
        if (e != null && notifyItem != null)
        {
            notifyItem.SetShowState(ALDAREX.GameDataMgr.embattleData.NotifyEmbattle(embattleCfg));
        }
    }

    public bool IsCurItem(int id)
    {
        return embattleCfg.id == id;
    }
    /// <summary>
	/// 设置选中状态
	/// </summary>
	/// <param name="isSelect"></param>
	public void SetSelect(bool isSelect)
    {
        m_select.gameObject.SetActive(isSelect);
        m_iconBtn.enabled = false;
    }

    /// <summary>
    /// The argument means locked. Locked zeroes the red channel of the tint and disables the
    /// button, with the plain icon as its pressed sprite. Unlocked restores red to 1 and uses the
    /// icon name plus "(h)" as the pressed sprite, so "abc" becomes "abc(h)".
    /// </summary>
    void SetUnLock(bool isLock)
    {
        m_icon.spriteName = embattleCfg.icon;
        if (isLock)
        {
            m_icon.color = new Color(0, m_icon.color.g, m_icon.color.b, m_icon.color.a);
            m_iconBtn.state = UIButtonColor.State.Disabled;
            m_iconBtn.normalSprite = embattleCfg.icon;
            m_iconBtn.pressedSprite = embattleCfg.icon;
            m_iconBtn.SetState(UIButtonColor.State.Disabled, true);
            m_iconBtn.enabled = false;
        }
        else
        {
            m_icon.color = new Color(1, m_icon.color.g, m_icon.color.b, m_icon.color.a);
            m_icon.spriteName = embattleCfg.icon;
            m_iconBtn.normalSprite = embattleCfg.icon;
            m_iconBtn.pressedSprite = embattleCfg.icon+"(h)";
            m_iconBtn.enabled = true;
        }
    }

    public void UpdateLockState(EmbattleLock eLock)
    {
        SetUnLock(eLock.IsLock);
    }

    /// <summary>
	/// 点击事件
	/// </summary>
	/// <param name="obj"></param>
	private void OnClick_SetTab(GameObject obj)
    {
        // This is the same level rule as in SetData: a tab below its limit shows a floating error
        // with the limit instead of switching.
        if(embattleCfg.levelLimit > ALDAREX.GameDataMgr.playerData.Level)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(127, embattleCfg.levelLimit));
            return;
        }
        // The number of comma-separated entries in the formation's frontzf may not exceed the
        // nodes held by this position; otherwise only an error is logged.
        if (ePosition == null || embattleCfg.frontzf.Split(',').Length > ePosition.embattleNodeList.Count)
        {
            Debug.LogError("客户端和服务器端配置不一致！！！");
            return;
        }
        // Any preview is cancelled before the current formation id changes and the view redraws
        // for it.
        ALDAREX.FaceCenter.embattleFaceMdt.CanelPreLevelUp();
        ALDAREX.GameDataMgr.embattleData.currentEmbattleID = embattleCfg.id;
        ALDAREX.FaceCenter.embattleFaceMdt.RefreshShow(embattleCfg.id);
    }
}
