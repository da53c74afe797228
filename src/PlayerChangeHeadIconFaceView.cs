/*
 * Extends the head-icon panel by fetching its scroll view and wrap content, then indexing ten
 * toggle objects by their HeadToggle value, both in a lookup and in order.
 */
using System.Collections.Generic;
using UnityEngine;

	public class PlayerChangeHeadIconFaceView : PlayerChangeHeadIconUIPanel
	{
		public UIScrollView HeadIcon_sv;

		public MUIWrapContent HeadIconWarp;

		public Dictionary<GameObject, HeadToggle> headDic;

		public List<GameObject> headList;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			HeadIcon_sv = HeadIcon_pn.GetComponent<UIScrollView>();
			HeadIconWarp = HeadIcon_go.GetComponent<MUIWrapContent>();
			headDic = new Dictionary<GameObject, HeadToggle>();
			headList = new List<GameObject>();
			// Index i maps to (HeadToggle)i: 0–3 are Toggle1_pn children 0–3 and 4–9 are
			// Toggle2_pn children 0–5, so those parents need at least four and six children.
			for (int i = 0; i < 10; i++)
			{
				if (i < 4)
				{
					headDic.Add(Toggle1_pn.transform.GetChild(i).gameObject, (HeadToggle)i);
					headList.Add(Toggle1_pn.transform.GetChild(i).gameObject);
				}
				else
				{
					headDic.Add(Toggle2_pn.transform.GetChild(i - 4).gameObject, (HeadToggle)i);
					headList.Add(Toggle2_pn.transform.GetChild(i - 4).gameObject);
				}
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			HeadIcon_sv = null;
			HeadIconWarp = null;
			headDic.Clear();
		}
	}
