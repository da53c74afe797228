using System.Collections.Generic;
using UnityEngine;

namespace ZMG
{
	/// <summary>
	/// Shows a floating text on the UI for a few seconds: a label under the UI root. The first
	/// value is a place or kind when it is not text; the text is the rest, joined.
	/// </summary>
	public static class FloatTextMgr
	{
		public const FLOAT_TEXT_ID RichTxt = FLOAT_TEXT_ID.RichTxt;
		private const float SHOW_TIME = 2f;
		private static List<GameObject> shown = new List<GameObject>();

		public static void FloatText(FLOAT_TEXT_ID id, params object[] args)
		{
			List<string> parts = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] != null && (i > 0 || args[i] is string))
				{
					object[] inner = args[i] as object[];
					parts.Add(inner != null ? string.Join(" ", inner) : args[i].ToString());
				}
			}
			string text = string.Join(" ", parts);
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
