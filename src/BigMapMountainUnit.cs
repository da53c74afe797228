/*
 * Map marker for a location config, positioned from its coordinates.
 */
using UnityEngine;

public class BigMapMountainUnit
{
	public int index;

	public int id;

	public bool isShow;

	public JSCCrossCityLocationCfg cfg;

	public Vector3 GetPosition()
	{
		return new Vector3(cfg.location_x, cfg.location_y);
	}
}
