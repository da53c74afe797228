/*
 * Abstract base for a content item that has a prefab Path, a GameObject and a position, is opened
 * from a pet unit or a pet config at a given depth, and is closed or destroyed by its subclass.
 * Static helpers call OnDestroy on the matching items in a dictionary or list and then clear the
 * collection.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

namespace TogContentItemUI
{
    public abstract class TogContentMediator
    {
        /// <summary>
        /// Static, so a single list is shared by every subclass and lives for the whole process.
        /// Nothing in this class adds to it or reads it.
        /// </summary>
        public static List<TogContentMediator> itemList = new List<TogContentMediator>();
        public abstract string Path
        {
            get;
        }
        public virtual GameObject gameobject
        {
            get;
            set;
        }
        public virtual Vector3 Pos
        {
            get;
            set;
        }

        public abstract void OnInit();
        public abstract void OpenItem(PetUnit petUt, int depth);
        public abstract void OpenItem(JSCPetsCfg petCfg, int depth);
        public abstract void CloseItem();
        public abstract void OnDestroy();
        /// <summary>
        /// Only values that are TogContentMediator get OnDestroy. Other values are dropped without
        /// a call, and the dictionary is always emptied.
        /// </summary>
        public static void ClearItemBase<T>(Dictionary<int, T> itemBaseDic)
        {
            Dictionary<int, T>.Enumerator iter = itemBaseDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value is TogContentMediator)
                    (iter.Current.Value as TogContentMediator).OnDestroy();
            }
            itemBaseDic.Clear();
        }
        /// <summary>
        /// This overload calls OnDestroy on elements that are ItemBase, not TogContentMediator as
        /// in the dictionary overload, and then always empties the list.
        /// </summary>
        public static void ClearItemBase<T>(List<T> itemList)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i] is ItemBase)
                    (itemList[i] as ItemBase).OnDestroy();
            }
            itemList.Clear();
        }

    }
}
