/*
 * Groups the panel's widgets into per-player bundles: one for the local player and three for other
 * players. OnAwake runs base.OnAwake and then copies fields the class does not declare into new
 * ServicePlayerInfoView objects. OnDestroy runs base.OnDestroy and then drops both bundles.
 */
using UnityEngine;

public class ArenaInterServiceFaceView : ArenaInterServiceUIPanel
{
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The local player's bundle gets no effect_boom_go or succeed_sp, so those stay null for
        // it.
        mineServicePlayerInfoView = new ServicePlayerInfoView();
        mineServicePlayerInfoView.item_go = myitem_go;
        mineServicePlayerInfoView.icon_sp = icon_sp;
        mineServicePlayerInfoView.rank_txt = rank_txt;
        mineServicePlayerInfoView.mModel_go = mModel_go;
        mineServicePlayerInfoView.serverName_txt = serverName_txt;
        mineServicePlayerInfoView.score_txt = score_txt;
        mineServicePlayerInfoView.name_txt = name_txt;
        mineServicePlayerInfoView.power_txt = power_txt;

        // Slots are fixed at three. Index 0 takes the widgets suffixed 1, index 1 those suffixed
        // 2, and index 2 those suffixed 3.
        servicePlayerInfoViews = new ServicePlayerInfoView[3];
        servicePlayerInfoViews[0] = new ServicePlayerInfoView();
        servicePlayerInfoViews[0].item_go = item1_go;
        servicePlayerInfoViews[0].icon_sp = icon1_sp;
        servicePlayerInfoViews[0].rank_txt = rank1_txt;
        servicePlayerInfoViews[0].mModel_go = mModel1_go;
        servicePlayerInfoViews[0].serverName_txt = serverName1_txt;
        servicePlayerInfoViews[0].score_txt = score1_txt;
        servicePlayerInfoViews[0].name_txt = name1_txt;
        servicePlayerInfoViews[0].power_txt = power1_txt;
        // Only the three other-player slots get an effect object and a succeed sprite.
        servicePlayerInfoViews[0].effect_boom_go = ui_kuafujingjichang1_go;
        servicePlayerInfoViews[0].succeed_sp = succeed1_sp;

        servicePlayerInfoViews[1] = new ServicePlayerInfoView();
        servicePlayerInfoViews[1].item_go = item2_go;
        servicePlayerInfoViews[1].icon_sp = icon2_sp;
        servicePlayerInfoViews[1].rank_txt = rank2_txt;
        servicePlayerInfoViews[1].mModel_go = mModel2_go;
        servicePlayerInfoViews[1].serverName_txt = serverName2_txt;
        servicePlayerInfoViews[1].score_txt = score2_txt;
        servicePlayerInfoViews[1].name_txt = name2_txt;
        servicePlayerInfoViews[1].power_txt = power2_txt;
        servicePlayerInfoViews[1].effect_boom_go = ui_kuafujingjichang2_go;
        servicePlayerInfoViews[1].succeed_sp = succeed2_sp;

        servicePlayerInfoViews[2] = new ServicePlayerInfoView();
        servicePlayerInfoViews[2].item_go = item3_go;
        servicePlayerInfoViews[2].icon_sp = icon3_sp;
        servicePlayerInfoViews[2].rank_txt = rank3_txt;
        servicePlayerInfoViews[2].mModel_go = mModel3_go;
        servicePlayerInfoViews[2].serverName_txt = serverName3_txt;
        servicePlayerInfoViews[2].score_txt = score3_txt;
        servicePlayerInfoViews[2].name_txt = name3_txt;
        servicePlayerInfoViews[2].power_txt = power3_txt;
        servicePlayerInfoViews[2].effect_boom_go = ui_kuafujingjichang3_go;
        servicePlayerInfoViews[2].succeed_sp = succeed3_sp;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // After this, indexing servicePlayerInfoViews throws a NullReferenceException, so nothing
        // should read these bundles once the panel is destroyed.
        servicePlayerInfoViews = null;
        mineServicePlayerInfoView = null;
    }

    /// <summary>
    /// Holds exactly three entries between OnAwake and OnDestroy. It is null before OnAwake and
    /// after OnDestroy.
    /// </summary>
    public ServicePlayerInfoView[] servicePlayerInfoViews;
    public ServicePlayerInfoView mineServicePlayerInfoView;
}

/// <summary>
/// Holds one player's widgets and data, with no behavior of its own.
/// </summary>
public class ServicePlayerInfoView
{
    public GameObject item_go;
    public UISprite icon_sp;
    public UILabel rank_txt;
    public GameObject mModel_go;
    public UILabel serverName_txt;
    public UILabel score_txt;
    public UILabel name_txt;
    public UILabel power_txt;

    /// <summary>
    /// This panel never assigns modelGo or aisPlayerData, so they stay null until other code sets
    /// them; modelGo is a separate field from mModel_go.
    /// </summary>
    public GameObject modelGo;
    public AISPlayerData aisPlayerData;
    public GameObject effect_boom_go;
    public UISprite succeed_sp;
}
