/// <summary>
/// Goods kinds of the carnival screens; SOLDIER is the carnival's activity id (2).
/// </summary>
public enum GOODS_TYPE
{
	FRAG = 1,
	SOLDIER = 2
}
