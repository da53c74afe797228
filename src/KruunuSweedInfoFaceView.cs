/// <summary>
/// 说明：试炼-Kruunu卡牌 KruunuSweedInfo扫荡详情 界面层  
/// 此cs由工具KruunuSweedInfoUIPanel生成，重新生成会被覆盖
/// 创建时间：03/09/2018 15:57:04
/// <summary>
public class KruunuSweedInfoFaceView : KruunuSweedInfoUIPanel
{
    /// <summary>
    /// Wrap content on Grid_go, fetched in OnAwake; KruunnuSweedInfoFaceMdt adds pooled rows under
    /// it and sets its index range.
    /// </summary>
    public MUIWrapContent Equipwrap;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Equipwrap = Grid_go.GetComponent<MUIWrapContent>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Equipwrap = null;
    }
}
