/*
 * Manages the hero models shown on the main UI. Init wraps every child of the Heros object in a
 * MainUIHero, and Show and Hide toggle the container and its camera. MainUIAction, called each
 * frame, plays an action on a random hero every five seconds. Clear drops all references, so Init
 * must run again before reuse.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
public class ShowAnimMgr {
	private GameObject mainUI;
	private float time = 0;
	private GameObject heroContainer;
	private Camera playerCamera;
	private List<MainUIHero> heroItemList=new List<MainUIHero>();
	public ShowAnimMgr()
	{

	}

	public void Init()
	{
		playerCamera=GameObject.Find("PlayerCamera").GetComponent<Camera>();
		heroContainer=GameObject.Find("Heros");
		for(int i = 0;i<heroContainer.transform.childCount;i++)
		{
			MainUIHero item=new MainUIHero();
			item.OnAwake(heroContainer.transform.GetChild(i).gameObject);
			heroItemList.Add(item);
		}
	}

	public void ShowHeroModelInfo()
	{
		heroContainer.SetActive(true);
		playerCamera.enabled=true;
		for(int i=0;i<heroItemList.Count;i++)
		{
			heroItemList[i].Refresh(i);
		}

	}

	public GameObject GetMainUI()
	{
		if(null==mainUI)
		{
			mainUI= GameObject.Find("UI Root/Camera/MainUI(Clone)");
		}
		return mainUI;
	}

	public void HideHeroModelInfo()
	{
		heroContainer.SetActive(false);
		playerCamera.enabled=false;

		time = 0;
	}

	public void Clear()
	{
		time = 0;
		heroContainer = null; 
		playerCamera = null;
		mainUI = null;
		ItemBase.ClearItemBase<MainUIHero>(heroItemList);
	}

	//5秒切换
	public void MainUIAction()
	{
		time += Time.deltaTime;

		if(time > 5)
		{
			time = 0;
			//没有动作才执行
			int pos = UnityEngine.Random.Range(0,4);
			if(!heroItemList[pos].IsPlayTake001())
			{
				heroItemList[pos].Play(AnimationRunner.AniType.Anim_Take001);
			}
		}
	}
}
