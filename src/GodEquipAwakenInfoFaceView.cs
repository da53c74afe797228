/// <summary>
/// Empty subclass that adds nothing to GodEquipAwakenInfoUIPanel.
/// </summary>
public class GodEquipAwakenInfoFaceView : GodEquipAwakenInfoUIPanel
{
}
