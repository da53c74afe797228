using UnityEngine;
using UI;

/// <summary>
/// View type for the money tree face.
/// </summary>
public class MoneyTreeFaceView : MoneytreeUIPanel
{
}
