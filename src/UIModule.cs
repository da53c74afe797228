/// <summary>
/// The UI module that a mediator belongs to.
/// </summary>
public enum UIModule
{
	GoldBodyMainFace,
	GoldBodyRoleInfoFace,
	GoldBodyRommFace
}
