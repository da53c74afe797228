/*
 * Empty view class for the quiz panel.
 */
using DRARIRO;
using UnityEngine;
using UI;

public class WildernessAnswerFaceView : WildernessAnswerUIPanel
{

}
