/*
 * Adds nothing to its base panel; the pop-up tip mediator uses it as its view.
 */
using UnityEngine;

public class YouJianTanChuangFaceView : YouJianTanChuangUIPanel {
}
