/*
 * Base for UI list items that wrap one Transform. Static helpers call each item's OnDestroy, which
 * destroys the item's GameObject, and then empty the collection; generic overloads skip entries
 * that are not ItemBase.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UI
{
	public abstract class ItemBase
	{
		[HideInInspector]
		public Transform mTransform;

		/// <summary>
		/// mTransform is null before OnAwake and after OnDestroy, so this throws then.
		/// </summary>
		public GameObject gameObject { get { return mTransform.gameObject; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		protected static void Destroy(Object obj) { GameObject.Destroy(obj); }

		public virtual void OnAwake(GameObject viewGO)
		{
			mTransform = viewGO.transform;
		}

		public virtual void OnDestroy()
		{
			// Unity's overloaded null check also catches a Transform whose object was already
			// destroyed.
			if (mTransform != null) {
				GameObject.Destroy(mTransform.gameObject);
			}
			mTransform = null;
		}

		public virtual void SetData(params object[] datas)
		{
		}

		public static void ClearItemBase(Dictionary<GameObject, ItemBase> itemBaseDic) {
			// The enumerator is used directly, so an OnDestroy that alters this dictionary would
			// break the loop.
			var etor = itemBaseDic.GetEnumerator();
			while(etor.MoveNext())
			{
				etor.Current.Value.OnDestroy();
			}
			itemBaseDic.Clear();
		}


		public static void ClearItemBase<T>(Dictionary<GameObject, T> itemBaseDic) {
			var etor = itemBaseDic.GetEnumerator();
			while (etor.MoveNext()) {
				// Non-ItemBase values are left alone, but the dictionary is still cleared
				// afterwards.
				if (etor.Current.Value is ItemBase) {
					(etor.Current.Value as ItemBase).OnDestroy();
				}
			}
			itemBaseDic.Clear();
		}

		/// <summary>
		/// This behaves the same as the Dictionary&lt;int, T&gt; overload of ClearItemBase.
		/// </summary>
		public static void ClearIntItemBase<T>(Dictionary<int, T> itemBaseDic) {
			var etor = itemBaseDic.GetEnumerator();
			while (etor.MoveNext()) {
				if (etor.Current.Value is ItemBase) {
					(etor.Current.Value as ItemBase).OnDestroy();
				}
			}
			itemBaseDic.Clear();
		}



		public static void ClearItemBase<T>(Dictionary<int, T> itemBaseDic) {
			var etor = itemBaseDic.GetEnumerator();
			while (etor.MoveNext()) {
				if (etor.Current.Value is ItemBase) {
					(etor.Current.Value as ItemBase).OnDestroy();
				}
			}
			itemBaseDic.Clear();
		}
		public static void ClearItemBase(List<ItemBase> itemBases) {
			for(int i = 0; i < itemBases.Count; i ++) {
				// A null entry throws here before the list is cleared.
				itemBases[i].OnDestroy();
			}
			itemBases.Clear();
		}
		public static void ClearItemBase<T>(List<T> itemBases) {
			for (int i = 0; i < itemBases.Count; i++) {
				if (itemBases[i] is ItemBase) {
					(itemBases[i]  as ItemBase).OnDestroy();
				}
			}
			itemBases.Clear();
		}

		/// <summary>
		/// Items from startIndex on are destroyed but stay in the list; the caller must remove
		/// them.
		/// </summary>
		public static void ClearItemBase<T>(List<T> itemBases, int startIndex) {
			for (int i = startIndex; i < itemBases.Count; i++) {
				if (itemBases[i] is ItemBase) {
					(itemBases[i] as ItemBase).OnDestroy();
				}
			}
		}
	}
}
