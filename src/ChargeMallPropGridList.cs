/*
 * One row of the charge-mall exchange grid. OnAwake clones the PropItem_go template four times
 * under the grid. ResetMallPropItemList fills the row from a flat exchange list, where the row
 * index selects a block of four entries, and shows the shadow object only while entries remain
 * after this row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChargeMallPropGridList :UI.ItemBase
	{
        public UIGrid					propList_grd;
		public GameObject				PropItem_go;
		public GameObject				yinying_go;
		public GameObject				guang_go;  

		public override void OnAwake(GameObject go)
		{
            base.OnAwake(go);
    
            propList_grd = mTransform.Find("propList_grd").GetComponent<UIGrid>();
		    PropItem_go =  mTransform.Find("PropItem_go").gameObject;
		    yinying_go =  mTransform.Find("yinying_go").gameObject;
		    guang_go =  mTransform.Find("guang_go").gameObject;
			
            // 4个道具每行
			for(int i = 0; i<4;i++)
			{
				// Each clone is wrapped in its own item and kept in propItemList, so the row holds
				// four items after OnAwake.
				GameObject mPropItem_go = NGUITools.AddChild(propList_grd.gameObject,PropItem_go);		
				ChargeMallPropItem	mPropItem = new ChargeMallPropItem();
			    mPropItem.OnAwake(mPropItem_go);
				propItemList.Add(mPropItem);  
			}
		}


		public override void OnDestroy()
		{
			base.OnDestroy ();
			this.propList_grd = null;
		    this.PropItem_go = null;
		    this.yinying_go = null;
		    this.guang_go = null;
			UI.ItemBase.ClearItemBase<ChargeMallPropItem>(propItemList);
		}
		
		/// 负责重置道具列表
		public void ResetMallPropItemList(int index,int propNum,List<ChargeMallPropUnit> exchangeList)
		{
			for(int i = 0; i<propItemList.Count;i++)
			{
				propItemList[i].mTransform.gameObject.SetActive(i<propNum);
				if(i<propNum)
				{
				    // Reads entry index*4+i, so row 2, slot 1 reads entry 9; propNum must not
				    // exceed the entries left from that row.
				    propItemList[i].ResetMallPropItem(exchangeList[index*4+i]);    
				}
			}
		    propList_grd.repositionNow = true;
		    // With 10 entries, row 1 with 4 items gives 8 < 10, so the shadow shows; row 2 with 2
		    // items gives 10, so it hides.
		    yinying_go.SetActive(index*4+propNum < exchangeList.Count);
		}
		

		List<ChargeMallPropItem>		propItemList = new List<ChargeMallPropItem>();
	}
