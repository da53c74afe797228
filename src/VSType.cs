/// <summary>
/// The kind of a package version.
/// </summary>
public enum VSType
{
	none,
	fb,
	tw,
}
