/*
 * Holds an id, a fight type, two distances, a targetPoin string and an effect_friend integer,
 * which Init fills from _info in that order.
 */
using System.Globalization;
using UnityEngine;

[CSVConfigAttribute("friend_npc", "_id")]
public class JSCFriendNpcCfg : JsCfgBase
{
	public int id;
	public int fightType;
	public float viewDistance;
	public float fightDistance;
	public string targetPoin;
	public int effect_friend;
	/// <summary>
	/// Reads 6 cells. The distances are floats parsed with the invariant culture.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		fightType = int.Parse(_info[pos++]);
		viewDistance = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		fightDistance = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		// targetPoin is stored without parsing, so Init accepts any content in it, including an
		// empty cell.
		targetPoin = _info[pos++];
		effect_friend = int.Parse(_info[pos++]);
	}
}
