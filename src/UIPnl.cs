using UnityEngine;

/// <summary>
/// The component of a child panel's prefab: FaceCenter.OpenChildPnl hands it the panel's data.
/// </summary>
public class UIPnl : MonoBehaviour
{
	public virtual void SetData(params object[] datas)
	{
	}
}
