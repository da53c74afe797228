/*
 * Empty subclass of DekaronInfoPanel, adding no members of its own.
 */
using UnityEngine;

public class DekaronInfoFaceView : DekaronInfoPanel
{
}
