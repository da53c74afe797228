/*
 * Adds nothing to UnionInfoPanel; all behaviour comes from the base.
 */
using UnityEngine;
public class UnionInfoFaceView : UnionInfoPanel
{
}
