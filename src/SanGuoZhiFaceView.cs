using FairyGUI;
using UnityEngine.UI.Extensions;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Face view that only forwards construction to SanGuoZhiUIPanel.
/// </summary>
public class SanGuoZhiFaceView : SanGuoZhiUIPanel
{
	public SanGuoZhiFaceView():base()
	{
			
	}
}
