/*
 * Empty view type binding MsgConnectionDialogFaceMdt to its panel layout.
 */
using UnityEngine;

public class MsgConnectionDialogFaceView : MsgConnectionDialogUIPanel
{
}
