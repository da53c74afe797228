using UI;
using ZMG;

/// <summary>
/// 由工具自动生成，请勿手工修改
/// </summary>
public class JNHMuBiaoJiangLiFaceView : JNHMuBiaoJiangLiUIPanel
{
    public InstanceIconItem InsIcon;
    
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(InsIcon_inicon, IconType.Icon_goods);
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon.Clear();
        InsIcon = null;
    }
}
