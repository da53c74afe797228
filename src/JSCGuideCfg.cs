/*
 * Holds fifty-one values that Init reads from _info in declaration order, mixing int, uint, bool,
 * float and string cells. The parse call used for each field decides what its column may contain.
 */
using System.Globalization;
using UnityEngine;

[CSVConfigAttribute("guide", "_id")]
public class JSCGuideCfg : JsCfgBase
{
	public int id;
	public uint groupId;
	public int levelIDInException;
	public bool isForceEnd;
	public int forceType;
	public bool forceOr;
	public string forceParam1;
	public string forceParam2;
	public int priority;
	public bool finish;
	public bool isLast;
	public bool finishStory;
	public bool isPauseFB;
	public bool isCloseLock;
	public int postGuidId;
	public float delay;
	public float delayClose;
	public bool isRelActive;
	public uint frontGroupId;
	public int frontGuideId;
	public int teamLevel;
	public int stayFBId;
	public int passFBId;
	public int taskFnish;
	public int npcId;
	public int npcHp;
	public int enterFBId;
	public int upgradeLv;
	public int usingSkillID;
	public bool usingHetiji;
	public int triggerEnemyRound;
	public bool isAnger;
	public int closePanelId;
	public int openPanelId;
	public uint msssageResponseId;
	public int funType;
	public string param1;
	public string param2;
	public string param3;
	public string param4;
	public string param5;
	public string param6;
	public string param7;
	public string param8;
	public string param9;
	public string param10;
	public bool mouse_move;
	public bool NonMandatory;
	public int finishCondition;
	public int ConditionParam;
	public int ConditionInException;

	public override void Init(string[] _info)
	{
		int pos = 0;
		id = int.Parse(_info[pos++]);
		// groupId, frontGroupId (cell 18) and msssageResponseId (cell 34) go through uint.Parse,
		// so "-1" in any of them throws OverflowException. The int cells accept "-1".
		groupId = uint.Parse(_info[pos++]);
		levelIDInException = int.Parse(_info[pos++]);
		// Twelve cells are read with bool.Parse and must hold "True" or "False". A value of "1",
		// "0" or an empty cell throws FormatException.
		isForceEnd = bool.Parse(_info[pos++]);
		forceType = int.Parse(_info[pos++]);
		forceOr = bool.Parse(_info[pos++]);
		// forceParam1 and forceParam2 are kept as text, so their format is not checked here.
		forceParam1 = _info[pos++];
		forceParam2 = _info[pos++];
		priority = int.Parse(_info[pos++]);
		finish = bool.Parse(_info[pos++]);
		isLast = bool.Parse(_info[pos++]);
		finishStory = bool.Parse(_info[pos++]);
		isPauseFB = bool.Parse(_info[pos++]);
		isCloseLock = bool.Parse(_info[pos++]);
		postGuidId = int.Parse(_info[pos++]);
		// delay and delayClose are floats parsed with the invariant culture.
		delay = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		// delayClose is cell 16. A comma in it is read as a group separator, so "0,5" becomes 5
		// rather than 0.5.
		delayClose = float.Parse(_info[pos++], CultureInfo.InvariantCulture);
		isRelActive = bool.Parse(_info[pos++]);
		frontGroupId = uint.Parse(_info[pos++]);
		frontGuideId = int.Parse(_info[pos++]);
		teamLevel = int.Parse(_info[pos++]);
		stayFBId = int.Parse(_info[pos++]);
		passFBId = int.Parse(_info[pos++]);
		taskFnish = int.Parse(_info[pos++]);
		npcId = int.Parse(_info[pos++]);
		npcHp = int.Parse(_info[pos++]);
		enterFBId = int.Parse(_info[pos++]);
		upgradeLv = int.Parse(_info[pos++]);
		usingSkillID = int.Parse(_info[pos++]);
		usingHetiji = bool.Parse(_info[pos++]);
		triggerEnemyRound = int.Parse(_info[pos++]);
		isAnger = bool.Parse(_info[pos++]);
		closePanelId = int.Parse(_info[pos++]);
		openPanelId = int.Parse(_info[pos++]);
		msssageResponseId = uint.Parse(_info[pos++]);
		funType = int.Parse(_info[pos++]);
		// param1 to param10 fill cells 36 to 45 as raw strings. A missing column among them shifts
		// every later read by one, so mouse_move would receive the next cell's text.
		param1 = _info[pos++];
		param2 = _info[pos++];
		param3 = _info[pos++];
		param4 = _info[pos++];
		param5 = _info[pos++];
		param6 = _info[pos++];
		param7 = _info[pos++];
		param8 = _info[pos++];
		param9 = _info[pos++];
		param10 = _info[pos++];
		mouse_move = bool.Parse(_info[pos++]);
		NonMandatory = bool.Parse(_info[pos++]);
		finishCondition = int.Parse(_info[pos++]);
		ConditionParam = int.Parse(_info[pos++]);
		// ConditionInException is the last read, at index 50, so the array needs at least 51
		// cells.
		ConditionInException = int.Parse(_info[pos++]);
	}
}
