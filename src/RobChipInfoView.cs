/// <summary>
/// Wraps Ins_icon_inicon in an Icon_equip InstanceIconItem on awake, and destroys that wrapper
/// before the base panel.
/// </summary>
public class RobChipInfoView : RobChipInfoUIPanel
{
	public InstanceIconItem Ins_icon;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Ins_icon = new InstanceIconItem(Ins_icon_inicon, IconType.Icon_equip);
	}

	public override void OnDestroy()
	{
		Ins_icon.OnDestroy();
		base.OnDestroy();
		Ins_icon = null;
	}
}
