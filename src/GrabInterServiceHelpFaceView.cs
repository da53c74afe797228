/*
 * Builds four HelpItem rows from HelpItem1 to HelpItem4 under helpItems_go and empties the list on
 * destroy. Each HelpItem wraps one row. SetData shows the row and fills its area sprite, name and
 * up to three reward goods icons from a config entry. Hide deactivates the row.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;
using CEvent;


public class GrabInterServiceHelpFaceView : GrabInterServiceHelpUIPanel 
{
    public List<HelpItem> helpItemList;

  
	public override void OnAwake(GameObject viewGO)
	{
        base.OnAwake(viewGO);
        helpItemList = new List<HelpItem>();
        helpItemList.Add(new HelpItem(helpItems_go.transform.Find("HelpItem1")));
        helpItemList.Add(new HelpItem(helpItems_go.transform.Find("HelpItem2")));
        helpItemList.Add(new HelpItem(helpItems_go.transform.Find("HelpItem3")));
        helpItemList.Add(new HelpItem(helpItems_go.transform.Find("HelpItem4")));
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
        helpItemList.Clear();
	}

    public class HelpItem
    {
        private Transform mTransform;
        private UISprite areaIcon;
        private InstanceIconItem icon1;
        private InstanceIconItem icon2;
        private InstanceIconItem icon3;
        private UILabel name;

        public HelpItem(Transform mTransform)
        {
            this.mTransform = mTransform;
            areaIcon = mTransform.Find("areaIcon").GetComponent<UISprite>();
            name = mTransform.Find("name").GetComponent<UILabel>();
            icon1 = new InstanceIconItem(mTransform.Find("Icon1"), IconType.Icon_goods);
            icon2 = new InstanceIconItem(mTransform.Find("Icon2"), IconType.Icon_goods);
            icon3 = new InstanceIconItem(mTransform.Find("Icon3"), IconType.Icon_goods);
        }

        /// <summary>
        /// Each reward icon is filled only when its id is above 0. An icon whose id is 0 or less is
        /// left as an earlier call set it. Reward ids and counts are cast to uint for the goods
        /// icon.
        /// </summary>
        public void SetData(JSCCrossdigKuangqudesCfg cfg)
        {
            mTransform.gameObject.SetActive(true);
            areaIcon.spriteName = cfg.icon;
            name.text=cfg.name;

            if (cfg.reward1_id > 0)
            {
                // The goods setup runs as the callback given to SetIconType, so it takes effect
                // when the icon item invokes it.
                icon1.SetIconType(() =>
                {
                    icon1.GoodsIcon.Initialize((uint)cfg.reward1_id);
                    icon1.GoodsIcon.SetGoodNum((uint)cfg.reward1_nb);
                    icon1.GoodsIcon.SetTipsFace(true);
                    
                });
        
            }
            if (cfg.reward2_id > 0)
            {
                icon2.SetIconType(() =>
                {
                    icon2.GoodsIcon.Initialize((uint)cfg.reward2_id);
                    icon2.GoodsIcon.SetGoodNum((uint)cfg.reward2_nb);
                    icon2.GoodsIcon.SetTipsFace(true);
                });

            }
            if (cfg.reward3_id > 0)
            {
                icon3.SetIconType(() =>
                {
                    icon3.GoodsIcon.Initialize((uint)cfg.reward3_id);
                    icon3.GoodsIcon.SetGoodNum((uint)cfg.reward3_nb);
                    icon3.GoodsIcon.SetTipsFace(true);
                });
            }
        }

        public void Hide()
        {
            mTransform.gameObject.SetActive(false);
        }

    }
    
}
