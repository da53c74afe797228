/// <summary>
/// AttributeInfoFace界面--UI呈现部分
/// </summary>
public class AttributeInfoFaceView : AttributeInfoUIPanel
{

}
