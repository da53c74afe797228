/// <summary>
/// The kind of an artifact gem (the type column of the gem config): the five elements of the
/// preview groups, then the exclusive gems.
/// </summary>
public enum GOD_GEMS_TYPE
{
	LIGHTNING = 1,
	WATER,
	FIRE,
	EARTH,
	LIGHT,
	SPECIAL
}
