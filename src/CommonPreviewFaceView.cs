/*
 * Preview panel view that adds nothing to its CommonPreviewUIPanel base.
 */
#region 模块二合一脚本
public class CommonPreviewFaceView : CommonPreviewUIPanel
#endregion
{

}
