/*
 * Declares an empty view subclass of HolidayActivityUIPanel adding no elements.
 */
using UnityEngine;

public class HolidayActivityFaceView : HolidayActivityUIPanel
{
	#region 元素类型
    #endregion
}
