/// <summary>
/// Empty subclass of GodEquipAdvancedUIPanel that adds no members or behaviour.
/// </summary>
public class GodEquipAdvancedView : GodEquipAdvancedUIPanel
{
}
