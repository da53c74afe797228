/*
 * Runs a one-time camera fly-out and return at scene start. After a two-second wait it switches
 * off the main camera's smooth-follow, tweens the camera to a fixed point, then tweens it back to
 * where it began and turns following on again. The start position saved in cameraPoint links the
 * two tweens.
 */
using UnityEngine;

public class CombatApproachCamera : MonoBehaviour
{
    private Vector3 cameraPoint = Vector3.zero;
    private CameraSmoothFollow cameraSmoothFollow;
    TweenPosition tweenCamera;

    void Start ()
    {
	    cameraSmoothFollow = Camera.main.GetComponent<CameraSmoothFollow>();
        StartCoroutine(Do());
    }

    System.Collections.IEnumerator Do()
    {
        yield return new WaitForSeconds(2);

        // Following stays off for both tweens and is only switched back on in the second tween's
        // finish callback.
        cameraSmoothFollow.enabled = false;
        tweenCamera = Camera.main.gameObject.AddComponent<TweenPosition>();
        tweenCamera.duration = 3;
        tweenCamera.delay = 1;
        // Saved before the first tween starts so that OnCameraMove can bring the camera back here.
        cameraPoint = Camera.main.transform.position;
        tweenCamera.from = cameraPoint;
        tweenCamera.to = new Vector3(71.72f, 17.47f, 41.77f);
        tweenCamera.style = UITweener.Style.Once;
        tweenCamera.PlayForward();

        EventDelegate.Add(tweenCamera.onFinished, OnCameraMove);
    }

    void OnCameraMove()
    {
        // The first tween has finished, so it is unhooked and destroyed before a fresh
        // TweenPosition is added for the return leg.
        EventDelegate.Remove(tweenCamera.onFinished, OnCameraMove);
        Destroy(tweenCamera);

        tweenCamera = Camera.main.gameObject.AddComponent<TweenPosition>();
        tweenCamera.delay = 2;
        tweenCamera.duration = 2;
        tweenCamera.from = tweenCamera.transform.position;
        tweenCamera.to = cameraPoint;
        tweenCamera.style = UITweener.Style.Once;
        tweenCamera.PlayForward();
        EventDelegate.Add(tweenCamera.onFinished, () =>
        {
            Debug.Log("战斗开始");
            cameraSmoothFollow.enabled = true;
            Destroy(tweenCamera);
        });
    }
}
