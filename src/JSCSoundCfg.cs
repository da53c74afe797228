using System.Globalization;
using UnityEngine;

/// <summary>
/// Sound row; loop needs "True" or "False" text, and volume is parsed with the invariant culture's
/// decimal point.
/// </summary>
public class JSCSoundCfg : JsCfgBase
{
    public int id;
	public string path;
	public bool loop;
	public int soundtype;
	public int playtype;
	public int replacetype;
	public float volume;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		path = _info[_index++];
		loop = bool.Parse(_info[_index++]);
		soundtype = int.Parse(_info[_index++]);
		playtype = int.Parse(_info[_index++]);
		replacetype = int.Parse(_info[_index++]);
		volume = float.Parse(_info[_index++], CultureInfo.InvariantCulture);
    }

}
