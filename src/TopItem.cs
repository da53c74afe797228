/*
 * Base for ranking list rows; SetData is an empty hook that subclasses override.
 */
using UnityEngine;

public class TopItem : UI.ItemBase {
    public virtual void SetData(params object[] datas)
    {

    }

}
