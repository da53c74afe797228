/*
 * Declares MoneytreeExchangeFaceView as a MoneytreeExchangeUIPanel subclass that adds no members
 * of its own.
 */
using UnityEngine;
using UI;

public class MoneytreeExchangeFaceView : MoneytreeExchangeUIPanel
{
}
