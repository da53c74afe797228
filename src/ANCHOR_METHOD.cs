/// <summary>
/// The anchor type that JSUtil.SetAnchor writes into the anchored object's name.
/// </summary>
public enum ANCHOR_METHOD
{
	LOWER_RIGHT
}
