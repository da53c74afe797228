/*
 * Plain data record for one pet's adventure: scene, pet uid, state, start time and required
 * duration, with reward item and chip lists beside lists of the time points each was gained, plus
 * log time points.
 */
using System.Collections.Generic;
using CEvent;

public class PetAdvRewardData
{
	public int sceneID; //Pet所在的冒险场景id
	public string petUid;
	public AdventureState state; //Pet的冒险状态
	public int startTime; //Pet开始冒险的时间
	public int stopTime; //Pet冒险需要的时间
	private int smallTime;
	private int bigTime;
	public List<PropUnit> itemList = new List<PropUnit>();
	public List<PropUnit> chipList = new List<PropUnit>();
	public List<int> itemTimeList = new List<int>(); //获得某个物品的时间点
	public List<int> chipTimeList = new List<int>(); //获得某个碎片的时间点
	public List<int> logIDList = new List<int>(); //日志记录的时间点
	public List<PropUnit> propSort = new List<PropUnit>();
	public List<int> timeSort = new List<int>();
}
