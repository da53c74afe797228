using System.Globalization;
/// <summary>
/// Fills one level record from a row read in fixed order through the pos cursor: twelve leading
/// columns, the artifice start/end ids, attKeyNum, then eight key/value pairs, 31 cells in all.
/// Text cells are kept as given, and numeric ones go through int.Parse or float.Parse. If a cell
/// fails to parse, Init throws, and the fields assigned before it keep their new values.
/// </summary>
public class JSCHeroStarTrainLevelCfg : JsCfgBase
{ 
    public int id; 
    public int type; 
    public int level; 
    public int heroIntelligence; 
    public string uiTextureName; 
    public string uiEffectName1; 
    public string uiEffectName2; 
    public float coordinate1; 
    public float coordinate2; 
    public string uiArtificeBg; 
    public string uiLineName; 
    public int needStarLv; 
    public int artificeStartId; 
    public int artificeEndId; 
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
	
	public override void Init (string[] _info)
	{
		int pos = 0; 
		id = int.Parse( _info[pos++]); 
		type = int.Parse( _info[pos++]); 
		level = int.Parse( _info[pos++]); 
		heroIntelligence = int.Parse( _info[pos++]); 
		uiTextureName = _info[pos++]; 
		uiEffectName1 = _info[pos++]; 
		uiEffectName2 = _info[pos++]; 
		// Coordinates are parsed with the invariant culture, so they do not depend on the device
		// locale.
		coordinate1 = float.Parse( _info[pos++], CultureInfo.InvariantCulture); 
		coordinate2 = float.Parse( _info[pos++], CultureInfo.InvariantCulture); 
		uiArtificeBg = _info[pos++]; 
		uiLineName = _info[pos++]; 
		needStarLv = int.Parse( _info[pos++]); 
		artificeStartId = int.Parse( _info[pos++]); 
		artificeEndId = int.Parse( _info[pos++]); 
		// All eight pairs are read whatever attKeyNum holds. Pair N occupies cells 13+2N and
		// 14+2N, so pair 1 is cells 15–16 and pair 8 is cells 29–30, the last cell Init touches.
		attKeyNum = int.Parse( _info[pos++]); 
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
	}
}
