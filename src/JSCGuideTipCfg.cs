/*
 * Holds seven values that Init reads from _info in order: id, two invariant-culture floats, two
 * integer rotations, file and sound.
 */
using System.Globalization;
using UnityEngine;

[CSVConfigAttribute("guide_tip", "_id")]
public class JSCGuideTipCfg : JsCfgBase
{
	public int id;
	public float pos_x;
	public float pos_y;
	public int rot_x;
	public int rot_y;
	public string file;
	public int sound;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		pos_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		pos_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		// rot_x and rot_y use int.Parse, so "90.0" throws FormatException.
		rot_x = int.Parse(_info[pos++]);
		rot_y = int.Parse(_info[pos++]);
		file = _info[pos++];
		sound = int.Parse(_info[pos++]);
	}
}
