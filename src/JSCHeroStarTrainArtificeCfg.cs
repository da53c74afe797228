/// <summary>
/// Turns one row of string cells into a record by reading them strictly left to right through one
/// cursor, pos. Each field's column index is fixed by its place in Init, so the field order must
/// match the column order of the source data. Eighteen leading cells are followed by ten key/value
/// pairs, 38 cells in all.
/// </summary>
public class JSCHeroStarTrainArtificeCfg : JsCfgBase
{ 
    public int id; 
    public int starTrainType; 
    public int starTrainLv; 
    public string uiIcon; 
    public float uiPos_x; 
    public float uiPos_y; 
    public int jinjieLevel; 
    public int level; 
    public int maxLevel; 
    public int heroIntel; 
    public int upChipNum; 
    public int realAttID; 
    public int attType; 
    public string attKey; 
    public int attValue; 
    public int heroRate; 
    public int starTrainRate; 
    public int attKeyNum; 
    public string attKey1; 
    public int attValue1; 
    public string attKey2; 
    public int attValue2; 
    public string attKey3; 
    public int attValue3; 
    public string attKey4; 
    public int attValue4; 
    public string attKey5; 
    public int attValue5; 
    public string attKey6; 
    public int attValue6; 
    public string attKey7; 
    public int attValue7; 
    public string attKey8; 
    public int attValue8; 
    public string attKey9; 
    public int attValue9; 
    public string attKey10; 
    public int attValue10; 
	
	public override void Init (string[] _info)
	{
		// pos is the only state shared by the reads. Each statement reads _info[pos] and then
		// increments it, so inserting one read shifts every later column by one.
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		starTrainType = int.Parse( _info[pos++]); 
		starTrainLv = int.Parse( _info[pos++]); 
		uiIcon = _info[pos++]; 
		// float.Parse uses the invariant culture, so values like "1.5" read the same
		// whatever the device locale's decimal separator is.
		uiPos_x = float.Parse( _info[pos++], System.Globalization.CultureInfo.InvariantCulture); 
		uiPos_y = float.Parse( _info[pos++], System.Globalization.CultureInfo.InvariantCulture); 
		jinjieLevel = int.Parse( _info[pos++]); 
		level = int.Parse( _info[pos++]); 
		maxLevel = int.Parse( _info[pos++]); 
		heroIntel = int.Parse( _info[pos++]); 
		upChipNum = int.Parse( _info[pos++]); 
		realAttID = int.Parse( _info[pos++]); 
		attType = int.Parse( _info[pos++]); 
		attKey = _info[pos++]; 
		attValue = int.Parse( _info[pos++]); 
		heroRate = int.Parse( _info[pos++]); 
		starTrainRate = int.Parse( _info[pos++]); 
		// attKeyNum is not consulted below. All ten pairs are parsed whatever it holds, so a row
		// shorter than 38 cells throws IndexOutOfRangeException.
		attKeyNum = int.Parse( _info[pos++]); 
		// Pair N sits at cells 16+2N (key, raw text) and 17+2N (value). For N = 1 that is cells 18
		// and 19; for N = 10 it is cells 36 and 37.
		attKey1 = _info[pos++]; 
		attValue1 = int.Parse( _info[pos++]); 
		attKey2 = _info[pos++]; 
		attValue2 = int.Parse( _info[pos++]); 
		attKey3 = _info[pos++]; 
		attValue3 = int.Parse( _info[pos++]); 
		attKey4 = _info[pos++]; 
		attValue4 = int.Parse( _info[pos++]); 
		attKey5 = _info[pos++]; 
		attValue5 = int.Parse( _info[pos++]); 
		attKey6 = _info[pos++]; 
		attValue6 = int.Parse( _info[pos++]); 
		attKey7 = _info[pos++]; 
		attValue7 = int.Parse( _info[pos++]); 
		attKey8 = _info[pos++]; 
		attValue8 = int.Parse( _info[pos++]); 
		attKey9 = _info[pos++]; 
		attValue9 = int.Parse( _info[pos++]); 
		attKey10 = _info[pos++]; 
		attValue10 = int.Parse( _info[pos++]); 
	}
}
