/*
 * The four addValue fields are signed, so a decrease such as -5 fits.
 */
using UnityEngine;

public class Response15619 : Message {
	public int addValueAttack;
	public int addValueHp;
	public int addValueDefPhy;
	public int addValueDefMag;
	public Value[] totalTrainValue;

	public class Value
	{
		public uint itemID;
		public uint num;
	}
}
