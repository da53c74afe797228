public class JSCUIEffectCfg : JsCfgBase
{
	/// <summary>
	/// Reads 4 cells. lasttime uses float.Parse with the invariant culture, so a cell such as "1.5"
	/// parses the same whatever the device's decimal separator.
	/// </summary>
	public override void Init(string[] _info)
	{
		int pos = 0;
		this.id = int.Parse(_info[pos++]);
		this.name = _info[pos++];
		this.rageres = _info[pos++];
		this.lasttime = float.Parse(_info[pos++], System.Globalization.CultureInfo.InvariantCulture);
	}

	public int id;

	public string name;

	public string rageres;

	public float lasttime;
}
