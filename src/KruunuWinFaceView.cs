/*
 * Declares a view type that adds no members to its KruunuWinUIPanel base.
 */
using CEvent;
using UnityEngine;
using Ixlarel.Asset;
using System;
using static Ixlarel.Asset.ABLoadOperation;
using EDataType = System.UInt32;
using UI;

public class KruunuWinFaceView : KruunuWinUIPanel
{
}
