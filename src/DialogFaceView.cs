/*
 * Empty view type binding DialogFaceMdt to the DialogUIPanel layout.
 */
using UnityEngine;

public class DialogFaceView : DialogUIPanel
{
}
