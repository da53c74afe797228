/*
 * Runs the pre-fight lineup panel: five of the player's hero slots and five enemy slots, with
 * power totals and names, plus a fight button that sends the start request. While the panel is
 * open it is registered with AllUpdate, so ZUpdate runs every frame. During a drag, when
 * data.isIconDraging is true, ZUpdate moves data.curEmbattleHeroItem's icon to the clamped pointer
 * position and swaps hero positions through data.ChangeLocation when the pointer enters another
 * own slot. The drag state lives in the shared CrossArena5V5Data; this class writes
 * curEmbattleHeroItem and beforeHeroItemIndex but only reads isIconDraging.
 */
using UI;
using CEvent;
using UnityEngine;
using ZMG;

public class CrossArena5V5FightingFaceMdt : MediatorBase<CrossArena5V5FightingFaceView>,IZUpdate
{
	public override PanelVO uiData
	{
        get { return PanelData.GetPanelVO(PanelID.CrossArena5V5FightingFace); }
    }
	
	private CrossArena5V5Data data;
	/// <summary>
	/// Last clamped world position of the pointer; SetCurHeroItem reuses it to place the icon that
	/// becomes current.
	/// </summary>
	private Vector3 mousePos = Vector3.zero;
	
	public CrossArena5V5HeroItem[] ourGroupItem;
	public CrossArena5V5HeroItem[] enemyGroupItem;
	
	private Camera mCamera;
	private float btnTime;
	
	public override void OnClose()
	{
		AllUpdate.RemoveUpdate (this);
	}
	
	public override void OnOpen() 
    {
		AllUpdate.AddUpdate(this);
		UpdateGroup();
    }
	
	public override void OnDestroy() 
	{
		base.OnDestroy();
		data = null;
		mCamera = null;
	}
	
	public override void OnInit()
	{
		JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		// The camera is captured once here and used every frame to convert pointer coordinates.
		mCamera = UICamera.currentCamera;
		
		ourGroupItem = new CrossArena5V5HeroItem[5];
		for(int i=0; i < ourGroupItem.Length; i++)
		{
			CrossArena5V5HeroItem item = new CrossArena5V5HeroItem();
			item.OnAwake(view.OurGroup_go.transform.GetChild(i).gameObject);
			item.index = i;
			// drawType 1 marks own slots and 2 marks enemy slots; only own slots get the click
			// handler and take part in dragging.
			item.drawType = 1;
			
			UIEventListener.Get(item.HeroIconGo).onClick += OnHeroIconClick;
			
			ourGroupItem[i] = item;
		}
		
		enemyGroupItem = new CrossArena5V5HeroItem[5];
		for(int i=0; i < view.EnemyGroup_go.transform.childCount; i++)
		{
			CrossArena5V5HeroItem item = new CrossArena5V5HeroItem();
			item.OnAwake(view.EnemyGroup_go.transform.GetChild(i).gameObject);
			item.index = i;
			item.drawType = 2;
			
			enemyGroupItem[i] = item;	
		}
		UIEventListener.Get(view.CrossArenaFighting_go).onClick = OnFightClick;
	}
	
	private void OnFightClick(GameObject go)
	{
		// The checks run in order: status -1 rejected, 1 or 2 rejected, then a 2 s throttle, then
		// a scene-loading guard. The throttle stamp is set only after both status checks pass.
		if(data.curEnemy.winOrLoseSelf == -1)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43116) });
			return;
		}
		
		if(data.curEnemy.winOrLoseSelf == 1 || data.curEnemy.winOrLoseSelf == 2)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43117) });
			return;
		}
		
		if(Time.time - btnTime < 2)
			return;
		
		btnTime = Time.time;
		
		if(SceneMgr.isloading)
			return;
		
		MsgCrossArena5V5.Instance.ReqFigntingStart(data.curTeamID, data.curEnemy.teamID, data.curEnemy.roleID, data.curEnemy.cch, data.curEnemy.serverID);
	}
	
	public void UpdateGroup()
	{
		int ourPower = 0;
		int enemyPower = 0;
		
		Fighting[] ourFightingGroup = null;
		if(data.curTeamID == 1)
			ourFightingGroup = data.oneHeroGroup;
		else 
			ourFightingGroup = data.twoHeroGroup;
		
		// Slot i shows hero i of the chosen group, and power is summed as int; e.g. powers 1200,
		// 900 and 800 give 2900.
		for(int i=0; i < ourFightingGroup.Length; i++)
		{
			ourGroupItem[i].UpdateItem(ourFightingGroup[i]);
			ourPower += ourFightingGroup[i].power;
		}
		
		for(int i=0; i < data.curEnemy.fightings.Length; i++)
		{
			enemyGroupItem[i].UpdateItem(data.curEnemy.fightings[i]);
			enemyPower += data.curEnemy.fightings[i].power;
		}
		
		view.OurGroupPower_txt.text = ourPower.ToString();
		view.EnemyGroupPower_txt.text = enemyPower.ToString();
		
		view.OurGroupName_txt.text = ALDAREX.GameDataMgr.playerData.Name;
		view.EnemyGroupName_txt.text = data.curEnemy.roleName;
	}
	
	public void OnHeroIconClick(GameObject go)
	{
		UpdateGroup();
	}
	
	private Vector3 ResetPos(Vector3 pos)
	{
		// Clamps each axis to the rectangle between the two marker objects; e.g. x -1.3 against a
		// left limit of -1 becomes -1.
		if(pos.x < view.DrapLimitDownLeft_go.transform.position.x) pos.x = view.DrapLimitDownLeft_go.transform.position.x;
		if(pos.y < view.DrapLimitDownLeft_go.transform.position.y) pos.y = view.DrapLimitDownLeft_go.transform.position.y;
		if(pos.x > view.DrapLimitTopRight_go.transform.position.x) pos.x = view.DrapLimitTopRight_go.transform.position.x;
		if(pos.y > view.DrapLimitTopRight_go.transform.position.y) pos.y = view.DrapLimitTopRight_go.transform.position.y;
		
		return pos;
	}
	
	private void SetCurHeroItem(CrossArena5V5HeroItem targetItem)
	{
		// Swaps the two heroes' places in the data, returns the old icon to its slot, makes the
		// target current, redraws, then puts the new current icon under the pointer at depth 100.
		data.ChangeLocation(data.curEmbattleHeroItem.fighting, targetItem.fighting);

		data.curEmbattleHeroItem.ResetPosition();	
		
		data.curEmbattleHeroItem = targetItem;
		
		UpdateGroup();
		
		data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x,mousePos.y, 0);
		data.curEmbattleHeroItem.SetDepth(100);
	}
	
	public void ZUpdate()
	{
		if(data.isIconDraging)
		{
			mousePos = mCamera.ScreenToWorldPoint(Input.mousePosition);
			mousePos = ResetPos(mousePos);
			
			data.curEmbattleHeroItem.HeroIconTr.position = new Vector3(mousePos.x,mousePos.y, 0);

			// A beforeHeroItemIndex of 0 or more means a swap was just made; if the pointer leaves
			// the new current slot, the heroes are swapped back and the marker is reset to -1.
			if(data.beforeHeroItemIndex >= 0 && (data.curEmbattleHeroItem.WithinTheItem(mousePos) == false))
			{
				SetCurHeroItem(ourGroupItem[data.beforeHeroItemIndex]);
				data.beforeHeroItemIndex = -1;
				return;
			}
			
			// Empty slots and the slot holding the dragged hero are skipped; the first slot under
			// the pointer triggers a swap, so at most one swap happens per frame.
			for(int i=0; i < ourGroupItem.Length; i++)
			{
				if(ourGroupItem[i].fighting == null)
					continue;
				
				if(ourGroupItem[i].fighting.heroID == data.curEmbattleHeroItem.fighting.heroID)
				{
					continue;
				}
				
				if(ourGroupItem[i].WithinTheItem(mousePos))
				{
					data.beforeHeroItemIndex = data.curEmbattleHeroItem.index;
					SetCurHeroItem(ourGroupItem[i]);
					return;
				}
			}
		}
	}
	
}
