/*
 * Handles several client duties through per-frame polling and events: debug and shake-panel input,
 * a one-off device-info HTTP request, and combat sampling. The device request is armed from the
 * version's sdkinfo at construction and fired once from ZUpdate when its start time passes. A
 * failed request is retried with growing delays, and a successful one is marked done in
 * PlayerPrefs. Sampling adds one SampingInfo per call to a list tied to a single checkpoint;
 * UploadSampingData thins that list to ten entries, sends it and resets the series.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using DRARIRO;

public class MiscMgr : IZUpdate
{
	private const string REQUEST_KEY="requestDeviceInfo";
	private const int MAX_REQUEST_COUNT=6;
	private int tryRequestCount;
	/// <summary>
	/// Seconds since startup at which the device request fires; -1 means it is not armed or has
	/// already been sent.
	/// </summary>
	private float requestDeviceInfoTime=-1;
	private string requestDeviceInfoURL="";
	private Dictionary<string, string> requestArgDic;
	private bool isRelease;
	private float new_y;
	private float old_y;
	private float d_y;
	public MiscMgr()
	{
		// The GM tilt shortcut in ZUpdate is only active when ShowError.isShow is true.
		isRelease = !ShowError.isShow;
		AllUpdate.AddUpdate(this);
		old_y = UnityEngine.Input.acceleration.y;
		ZEventCenter.AddEventListener("MSG_REQUEST_END", ConnectSever);
		ZEventCenter.AddEventListener("OnLogin33013", OnLogin33013);

		InitRequestDeviceInfo();
	}
	private void OnLogin33013(ZEvent ev)
	{
		// Expects four args in the order isFollow, updateID, isBind, updateID_bind; the casts
		// throw if the types differ.
		object[] datas=ev.args;
		bool isFollow=(bool)datas[0];
		string updateID=(string)datas[1];
		bool isBind=(bool)datas[2];
		string updateID_bind=(string)datas[3];
		
		MsgMisc.Instance.Req19011(isFollow, updateID, isBind, updateID_bind);
		
	}
	private void ConnectSever(ZEvent ev)
	{
		//向服务器发送请求，以便处理参数。
		ZEventCenter.RemoveEventListener("MSG_REQUEST_END", ConnectSever);
		// The listener is removed first, so only the first MSG_REQUEST_END triggers the login
		// event.
		ZEventCenter.DispatchEvent(new ZEvent("OnLogin11011"));
	}

	private void InitRequestDeviceInfo()
	{
		// Skipped when the key exists, so a device request that once succeeded is never armed
		// again.
		if(VersionMgr.enabled&&!VersionMgr.Instance.isReview&&!PlayerPrefs.HasKey(REQUEST_KEY))
		{
			string sdkinfo=VersionMgr.Instance.currentVS.sdkinfo;
			int index=sdkinfo.IndexOf("DeviceInfo");
			if(index>-1)
			{
				int endIndex=sdkinfo.IndexOf("|", index);
				if(endIndex==-1)
				{
					endIndex=sdkinfo.Length;
				}
				// Example: sdkinfo a|DeviceInfo_h_30|b gives arginfo DeviceInfo_h_30, which splits
				// into DeviceInfo, h and 30. So h becomes the host and the request fires 30
				// seconds after startup. Without a following | the segment runs to the end of the
				// string.
				string arginfo=sdkinfo.Substring(index, endIndex-index);
				string[] args=arginfo.Split('_');
				if(args.Length>=3)
				{
					// Int Random.Range excludes the max, so this picks one of the four ports,
					// index 0 to 3.
					int portIndex=Random.Range(0, 4);
					string[] ports_id="21131_21132_21133_21134".Split('_');
					requestDeviceInfoURL=EString.EFormat("http://{0}:{1}/api/server/chuangqiUpdate?", args[1], ports_id[portIndex]);
					requestDeviceInfoTime=float.Parse(args[2]);
				}else
				{
					EDebug.LogError("参数个数不正确 arginfo:"+arginfo);
				}
			}
		}
	}
	
	public void ZUpdate()
	{
		//更新
		if(UnityEngine.Input.GetMouseButton(2))
		{
			//打开GM
			ALDAREX.FaceCenter.OpenGM();
		}
        if(UnityEngine.Input.GetKeyDown(KeyCode.F1)&&ALDAREX.UIMgr.isOpenFace(PanelID.MainFace))
        {
            ALDAREX.FaceCenter.OpenShakeFace();
        }
        new_y = UnityEngine.Input.acceleration.y;
		d_y = new_y - old_y;
		old_y = new_y;
		// A frame-to-frame change of more than 1.9 in vertical acceleration counts as a shake; the
		// phone vibrates only when the shake panel actually opened.
		if(d_y>1.9f||d_y<-1.9f){
			
			if(ALDAREX.UIMgr.isOpenFace(PanelID.MainFace)&&ALDAREX.FaceCenter.OpenShakeFace())
			{
				JSUtil.MobileVebrate();
			}
		}
		
		if(!isRelease)
		{
			if(UnityEngine.Input.acceleration.x<=-0.97f)
			{
				ALDAREX.FaceCenter.OpenGM();
			}
		}
		if (requestDeviceInfoTime > 0 && (Time.realtimeSinceStartup > requestDeviceInfoTime))
		{
			
			// Reset first so the request is sent only once from here; retries go through
			// OnRequestDeviceInfo.
			requestDeviceInfoTime=-1;
			string[] sdkinfo=VersionMgr.Instance.currentVS.sdkinfo.Split('|');
			string hotCloudID="";
			for(int i=0;i<sdkinfo.Length;i++)
			{
				if(sdkinfo[i].Contains("devAddRyType_"))
				{
					// hotCloudID stays empty when no segment carries the devAddRyType_ prefix.
					hotCloudID=sdkinfo[i].Replace("devAddRyType_", "");
					break;
				}
			}
			requestArgDic=new Dictionary<string, string>();
			requestArgDic.Add("cmdID", "5011");
			requestArgDic.Add("userType", VersionMgr.Instance.userType.ToString());
			requestArgDic.Add("hotCloudID", hotCloudID);
			requestArgDic.Add("idfa", PluginsSdkMgr.Instance.Game_getDeviceId());
			ALDAREX.JSSDKMgr.JSRequest(requestDeviceInfoURL, requestArgDic, OnRequestDeviceInfo);
				
		}
	}

	private void OnRequestDeviceInfo(bool success, string arg)
	{
		if(!success)
		{
			tryRequestCount++;
			// Retry delays grow as 2, 4, 6, 8 and 10 for counts 1 to 5; the sixth failure stops,
			// giving six attempts in all.
			if(tryRequestCount < MAX_REQUEST_COUNT)
			{
				//延时操作
				BehaviourUtil.DelayCall((tryRequestCount*2),()=>
				                        {
					ALDAREX.JSSDKMgr.JSRequest(requestDeviceInfoURL, requestArgDic, OnRequestDeviceInfo);
				});
			}
		}else{
			// Persisted so InitRequestDeviceInfo skips the request on later launches.
			PlayerPrefs.SetInt(REQUEST_KEY, 1);
			PlayerPrefs.Save();
		}
	}

	private TimerMgr.Timer combatSampingTimer;
	/// <summary>
	/// 采样时间间隔
	/// </summary>
	public void BeginSampingData(System.Action action)
	{
		// Only the latest timer handle is kept; EndSampingData and a checkpoint change in
		// SampingData stop that one.
		combatSampingTimer = TimerMgr.instance.Begin(3f, action, -1, null);
	}

	public void EndSampingData()
	{
		TimerMgr.instance.End(combatSampingTimer);
	}

	public class SampingInfo
	{
		public int checkNum;
		public float timeSec;
		public uint checkPointID;

		public List<HeroAttSampingInfo> heros=new List<HeroAttSampingInfo>();
		public List<HeroAttSampingInfo> npcHeros=new List<HeroAttSampingInfo>();
	}

	public class HeroAttSampingInfo
	{
		public uint heroId;

		public double attack;
		public double attackPlus;
		
		public double hp;
		public double maxHp;
		public double maxHpPlus;
		
		public double phyDef;
		public double phyDefPlus;
		
		public double magDef;
		public double magDefPlus;
		
		public uint damageBonus;
		public uint damageBonusPlus;
		
		public uint damageReduce;
		public uint damageReducePlus;
		
		public uint lv;

		public CReportInfo reportInfo;

		public string exts;
	}

	public class CReportInfo
	{
		public double damage;
		public double cure;
		public double bearDamage;
	}
	private int index;
	private uint tempCheckPointID;
	private List<SampingInfo> sampingInfoList=new List<SampingInfo>();
	/// <summary>
	/// 挂机抽样数据
	/// </summary>
	/// <param name="timeSec">Time sec.</param>
	/// <param name="checkPointID">Check point I.</param>
	/// <param name="heros">Heros.</param>
	public void SampingData(float timeSec, uint checkPointID ,List<HeroUnitCsObj> heros, 
	                        List<HeroUnitCsObj> npcHeros=null)
	{
		if(heros==null)return;
		// A new checkpoint id starts a fresh series: numbering restarts, earlier samples are
		// dropped and the sampling timer is stopped.
		if (checkPointID != tempCheckPointID) {
				index=0;
				tempCheckPointID = checkPointID;
				sampingInfoList.Clear();
				EndSampingData();
		}
		// checkNum counts from 1 within a checkpoint, so the third call for the same id gets 3.
		index ++;
		SampingInfo sampingInfo=new SampingInfo();
		sampingInfo.checkNum=index;
		sampingInfo.timeSec=timeSec;
		sampingInfo.checkPointID=checkPointID;

		for(int i=0; i<heros.Count; i++)
		{
			HeroAttSampingInfo heroAttSamplingInfo=new HeroAttSampingInfo();
			HeroUnitCsObj csHeroUnit=heros[i];
			uint heroId=csHeroUnit.id;
			heroAttSamplingInfo.heroId=heroId;
			heroAttSamplingInfo.attack=csHeroUnit.attack;
			// maxHp takes the unit snapshot's hp, while hp is filled from the live hero below and
			// stays 0 when no hero is found.
			heroAttSamplingInfo.maxHp=csHeroUnit.hp;
			heroAttSamplingInfo.phyDef=csHeroUnit.phy_def;
			heroAttSamplingInfo.magDef=csHeroUnit.mag_def;
			heroAttSamplingInfo.damageBonus=csHeroUnit.damage_bonus;
			heroAttSamplingInfo.damageReduce=csHeroUnit.damage_reduce;
			heroAttSamplingInfo.lv=csHeroUnit.lv;
			Hero hero=HeroMgr.instance.GetHero((int)heroId);
			if(hero!=null)
			{
				// The long casts drop fractions before the values are stored as double; for
				// example, 12.7 becomes 12.
				heroAttSamplingInfo.attackPlus=(long)hero.atkPower;
				heroAttSamplingInfo.hp=(long)hero.hp;
				heroAttSamplingInfo.maxHpPlus=(long)hero.maxHp;
				heroAttSamplingInfo.phyDefPlus=(long)hero.PD;
				heroAttSamplingInfo.magDefPlus=(long)hero.MD;
				heroAttSamplingInfo.damageBonusPlus=(uint)hero.hurtP;
				heroAttSamplingInfo.damageReducePlus=(uint)hero.hurtL;
			}
			HeroUnit heroUnit=ALDAREX.GameDataMgr.heroData.GetHeroUnit (heroId);
			// reportInfo stays null for heroes without a HeroUnit.
			if (heroUnit != null) {
				CReportInfo reportInfo=new CReportInfo();
				reportInfo.damage=(long)heroUnit.hurt;
				reportInfo.cure=(long)heroUnit.cure;
				reportInfo.bearDamage=(long)heroUnit.behurt;
				heroAttSamplingInfo.reportInfo=reportInfo;
			}
			sampingInfo.heros.Add(heroAttSamplingInfo);

		}

	
		if (npcHeros != null) {
			for(int i=0; i<npcHeros.Count; i++)
			{
				HeroAttSampingInfo heroAttSamplingInfo=new HeroAttSampingInfo();
				HeroUnitCsObj csHeroUnit=npcHeros[i];
				uint heroId=csHeroUnit.id;
				heroAttSamplingInfo.heroId=heroId;
				heroAttSamplingInfo.attack=csHeroUnit.attack;
				heroAttSamplingInfo.maxHp=csHeroUnit.hp;
				heroAttSamplingInfo.phyDef=csHeroUnit.phy_def;
				heroAttSamplingInfo.magDef=csHeroUnit.mag_def;
				heroAttSamplingInfo.damageBonus=csHeroUnit.damage_bonus;
				heroAttSamplingInfo.damageReduce=csHeroUnit.damage_reduce;
				heroAttSamplingInfo.lv=csHeroUnit.lv;


				List<CombatEntity> npcList= NpcMgr.instance.GetHeroNpcList();
				if(npcList != null){
					CombatEntity ce=null;
					for(int n=0; n<npcList.Count; n++)
					{   
						// There is no break, so when ids repeat the last matching entity wins.
						if(npcList[n].id == heroId)
							ce=npcList[n];
					}
					if(ce!=null)
					{
						
						heroAttSamplingInfo.attackPlus=(long)ce.atkPower;
						heroAttSamplingInfo.hp=(long)ce.hp;
						heroAttSamplingInfo.maxHpPlus=(long)ce.maxHp;
						heroAttSamplingInfo.phyDefPlus=(long)ce.PD;
						heroAttSamplingInfo.magDefPlus=(long)ce.MD;
						heroAttSamplingInfo.damageBonusPlus=(uint)ce.hurtP;
						heroAttSamplingInfo.damageReducePlus=(uint)ce.hurtL;
					}
				}
				

				// NPC report data comes from the level data for the current function type instead
				// of from the hero data.
				HeroUnit  heroUnit = ALDAREX.GameDataMgr.levelData.GetHeroUnitByFunction(ALDAREX.GameDataMgr.levelData.functionType,
					false,(int)heroId);
			
				if(heroUnit !=null){
					CReportInfo reportInfo=new CReportInfo();
					reportInfo.damage=(long)heroUnit.hurt;
					reportInfo.cure=(long)heroUnit.cure;
					reportInfo.bearDamage=(long)heroUnit.behurt;
					heroAttSamplingInfo.reportInfo=reportInfo;
				}
				sampingInfo.npcHeros.Add(heroAttSamplingInfo);
				
			}
		}

		sampingInfoList.Add(sampingInfo);
	}

	/// <summary>
	/// 发送抽样数据
	/// </summary>
	public void UploadSampingData()
	{
		// Thins the list before sending, so at most ten samples go out.
		SelectSampingData ();

		// Picks 1, 2 or 3 with equal chance, which chooses one of three request messages for the
		// same list.
		int randomIndex = Random.Range(1, 4);
		switch (randomIndex) {
		case 1:
			MsgMisc.Instance.Req19001 (sampingInfoList);
			break;
		case 2:
			MsgMisc.Instance.Req19003 (sampingInfoList);
			break;
		case 3:
			MsgMisc.Instance.Req19005 (sampingInfoList);
			break;
		default:
			MsgMisc.Instance.Req19001 (sampingInfoList);
			break;
		}
		// Reset so the next SampingData call starts a new series.
		index =0;
		tempCheckPointID = 0;
		sampingInfoList.Clear ();
		EndSampingData ();
	}

	//删除部分抽样数据
	private void SelectSampingData()
	{
		if (sampingInfoList.Count <= 10)
			return;
		// The int range keeps the first two and last two samples. With 12 samples, an index from 2
		// to 9 is removed, then one from 2 to 8, leaving 10.
		int randomIndex = Random.Range (2, sampingInfoList.Count-2);
		sampingInfoList.RemoveAt (randomIndex);

		SelectSampingData ();
	}
}
