/*
 * Generic base for tab content panes. Each instance owns a view of type T, created with the
 * instance and woken when its GameObject is assigned. OnInit registers the instance in the shared
 * TogContentMediator.itemList. Both OpenItem overloads use only depth: they show the view and
 * close every other registered item.
 */
using UI;
using UnityEngine;

namespace TogContentItemUI
{
	public abstract class TogContentMediatorBase<T>:TogContentMediator where T:PanelBase,new()
	{
		protected T view=new T();

		public override Vector3 Pos
		{
			get{ return new Vector3(455,-36,0); }
		}

		public override GameObject gameobject
		{
			get { return base.gameobject; }
			set 
			{
				// Each non-null assignment runs view.OnAwake again; assigning null, as OnDestroy
				// does, only clears the base value.
				base.gameobject = value;
				if (value != null)
				{
					view.OnAwake(value);
				}
			}
		}

		public override void OnInit()
		{
			TogContentMediator.itemList.Add(this);
		}

		public override void OpenItem(PetUnit petUt, int depth)
		{
			view.panel.depth = depth;
			view.mTransform.gameObject.SetActive(true);
			UpdateTogState();
		}

		public override void OpenItem(JSCPetsCfg petCfg, int depth)
		{
			view.panel.depth = depth;
			view.mTransform.gameObject.SetActive(true);
			UpdateTogState();
		}

		public override void CloseItem()
		{
			view.mTransform.gameObject.SetActive(false);
		}

		void UpdateTogState()
		{
			// itemList is static and shared, so opening one item closes all the other registered
			// items.
			for (int i = 0; i < TogContentMediator.itemList.Count; i++)
			{
				if (TogContentMediator.itemList[i] != this)
				{
					TogContentMediator.itemList[i].CloseItem();
				}
			}
		}

		public override void OnDestroy()
		{
			GameObject.Destroy(view.mTransform.gameObject);
			TogContentMediator.itemList.Remove(this);
			view.OnDestroy();
			gameobject = null;
			view = null;
		}
	}
}
