/*
 * Holds twenty values that Init reads from _info. They are an id, a name and heroId, then two
 * groups of five floats (scale, y rotation and x, y, z position, repeated with a cf prefix), an
 * animation string, and finally six layout values under uiTile.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// 官职配置表
/// </summary>
[CSVConfigAttribute("fightfor_hero_station", "_id")]
public class JSCFightforHeroStationCfg : JsCfgBase
{
    public int id;
    public string officeName;
    public int heroId;
    
    public float scale;
    public float rotate_y;
    public float pos_x;
    public float pos_y;
    public float pos_z;

    public float cfScale;
    public float cfRotate_y;
    public float cfPos_x;
    public float cfPos_y;
    public float cfPos_z;
    public string animation;

    public int uiTile_dic;
    public float uiTile_x;
    public float uiTile_y;
    public int uiTile_len;
    public float uiTile_name_x;
    public float uiTile_salary_x;

	/// <summary>
	/// The float cells are parsed with the invariant culture, so "1.5" reads the same whatever
	/// the device's decimal separator.
	/// </summary>
	public override void Init(string[] _info)
	{
        int pos = 0;
		id = int.Parse(_info[pos++]);
        officeName = _info[pos++];
        heroId = int.Parse(_info[pos++]);

        // Under the invariant culture a comma is a group separator, not a decimal point, so "1,5"
        // parses as 15 rather than 1.5. Float cells must use a dot.
        scale = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        rotate_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        pos_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        pos_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        pos_z = float.Parse(_info[pos++], CultureInfo.InvariantCulture);

        cfScale = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        cfRotate_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        cfPos_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        cfPos_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        cfPos_z = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        // animation sits at cell 13, between the cf floats and the uiTile block. Moving its column
        // would shift every later read by one cell.
        animation = _info[pos++];

        // The uiTile block mixes types. uiTile_dic and uiTile_len go through int.Parse and reject
        // a decimal such as "2.0", while the other four accept one.
        uiTile_dic = int.Parse(_info[pos++]);
        uiTile_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        uiTile_y = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        uiTile_len = int.Parse(_info[pos++]);
        uiTile_name_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
        uiTile_salary_x = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
	}
}
