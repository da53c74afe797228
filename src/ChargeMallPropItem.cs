/*
 * One exchange slot in the charge mall. OnAwake caches the child widgets, wraps exchangIcon_go in
 * a goods icon item and binds the slot's click. ResetMallPropItem stores a unit and hides the slot
 * when the unit or its cfg is null; otherwise it fills the icon, item count and required integral
 * and sets the sold-out state. A click opens the exchange face for the stored unit only while a
 * charge-mall activity is current.
 */
using UnityEngine;
using ZMG;

public class ChargeMallPropItem :UI.ItemBase
	{
		GameObject				exchangIcon_go;
		UISprite				moneyIcon_sp;
		UILabel					needIntegral_txt;
        UnityEngine.GameObject          soldOut_go;

        BoxCollider             mBoxCollider;
        InstanceIconItem		iconItem;
		ChargeMallPropUnit		unit;


		public override void OnAwake(GameObject go)
		{
			base.OnAwake(go);
		    
		    exchangIcon_go =  mTransform.Find("exchangIcon_go").gameObject;
		    moneyIcon_sp = mTransform.Find("moneyIcon_sp").GetComponent<UISprite >();
		    needIntegral_txt = mTransform.Find("needIntegral_txt").GetComponent<UILabel>();  
		    soldOut_go = mTransform.Find("soldOut_go").gameObject;
            mBoxCollider = mTransform.GetComponent<BoxCollider>();
			iconItem = new InstanceIconItem(exchangIcon_go,IconType.Icon_goods);

			UIEventListener.Get(mTransform.gameObject).onClick = OnOpenExChangeUI;
		}


		public override void OnDestroy()
		{

			base.OnDestroy();
			
		    this.mBoxCollider = null;
			iconItem.Clear();
		    this.exchangIcon_go = null;
		    this.moneyIcon_sp = null;
		    this.needIntegral_txt = null;
		    this.soldOut_go = null;
		}
		
		/// 重置商品
		public void ResetMallPropItem(ChargeMallPropUnit unit)
		{
			this.unit = unit;
            // The slot is hidden when the unit or its cfg is null, and the rest of the method is
            // then skipped.
            mTransform.gameObject.SetActive(unit != null && unit.cfg != null);
            if (unit != null && unit.cfg != null)
			{
                // 加载并设置兑换图标
                iconItem.SetIconType(() =>
                {
                    if (iconItem != null && iconItem.GoodsIcon != null)
                    {
                        iconItem.GoodsIcon.Initialize((uint)unit.exchangeUnit.itemID);
                        iconItem.GoodsIcon.SetGoodNum((uint)unit.exchangeUnit.itemNum);
                    }
                });
               

			    // 设置所需兑换积分
			    needIntegral_txt.text = unit.needExchangeIntegral.ToString();

                // 设置物品状态
                // 兑换次数为-1表示可无限次数兑换,
                // 如果已兑换次数超过服务器最大可兑换数,则设置为无法兑换状态
			    SetItemState((unit.cfg.exchangeTimes != -1 && unit.alreadyExchangeCount >= unit.cfg.exchangeTimes));
			}
		}

        /// <summary>
        /// Sold out shows the overlay and disables the collider, so the slot's click handler cannot
        /// fire.
        /// </summary>
        void SetItemState(bool isSoldOut)
        {
            soldOut_go.SetActive(isSoldOut);
            mBoxCollider.enabled = !isSoldOut;
        }

		void OnOpenExChangeUI(GameObject go)
		{
			// Needs both a current activity unit and a non-zero activityID; otherwise it floats an
			// error text and returns.
			if (ALDAREX.GameDataMgr.chargeMallData.curActivityUnit == null || ALDAREX.GameDataMgr.chargeMallData.activityID == 0)
			{
				ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TYPE_ERROR, 0,JSUtil.FormatUIString(200398));
				return;
			}
			if (unit != null && unit.exchangeUnit != null)
			{
				ALDAREX.FaceCenter.OpenActivityExchangeFace(unit.exchangeUnit);
			}
		}
        
	}
