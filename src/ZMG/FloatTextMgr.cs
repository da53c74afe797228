using System.Collections.Generic;
using UnityEngine;

namespace ZMG
{
	/// <summary>
	/// Shows a floating text on the UI for a few seconds: a label under the UI root. The first
	/// value is a place or kind when it is not text; the text is the rest, joined, flags (bools) left out.
	/// </summary>
	public static class FloatTextMgr
	{
		public const FLOAT_TEXT_ID RichTxt = FLOAT_TEXT_ID.RichTxt;
		private const float SHOW_TIME = 2f;
		private static List<GameObject> shown = new List<GameObject>();
		// The kinds that bring their own text when handed none: a star lit up, a star artifice done and its step complete.
		private static readonly Dictionary<FLOAT_TEXT_ID, int> ownTexts = new Dictionary<FLOAT_TEXT_ID, int> { { FLOAT_TEXT_ID.STARTRAIN_ACTIVE_SUCCESSFUL, 900013 }, { FLOAT_TEXT_ID.ARTIFICE_SUCCESS, 4832 }, { FLOAT_TEXT_ID.ARTIFICE_COMPLETE, 4833 } };

		public static void FloatText(FLOAT_TEXT_ID id, params object[] args)
		{
			List<string> parts = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] != null && !(args[i] is bool) && (i > 0 || args[i] is string))
				{
					object[] inner = args[i] as object[];
					parts.Add(inner != null ? string.Join(" ", inner) : args[i].ToString());
				}
			}
			string text = string.Join(" ", parts);
			int own;
			if (text.Length == 0 && ownTexts.TryGetValue(id, out own))
				text = JSUtil.FormatUIString(own);
			EDebug.Log(EString.EFormat("FloatText {0}: {1}", id, text));
			GameObject go = new GameObject("FloatText");
			go.transform.parent = GlobalGOMgr.uiparent;
			go.AddComponent<UILabel>().text = text;
			shown.Add(go);
			BehaviourUtil.DelayCall(SHOW_TIME, () => Remove(go));
		}

		public static void Clear()
		{
			while (shown.Count > 0)
			{
				Remove(shown[0]);
			}
		}

		public static void ClearTeamTips()
		{
			Clear();
		}

		private static void Remove(GameObject go)
		{
			if (shown.Remove(go))
			{
				Object.Destroy(go);
			}
		}
	}
}
