/*
 * Empty view type that gives the big draw face its panel base.
 */
using UnityEngine;


/// <summary>
/// LuckyBigDrawFace
/// </summary>
public class LuckyBigDrawFaceView : LuckyBigDrawUIPanel
{
	public LuckyBigDrawFaceView(){ }

};
