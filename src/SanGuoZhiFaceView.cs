/*
 * An empty panel subclass whose constructor only forwards to the base constructor.
 */
using UnityEngine;

public class SanGuoZhiFaceView : SanGuoZhiUIPanel
{
	public SanGuoZhiFaceView():base()
	{
			
	}
}
