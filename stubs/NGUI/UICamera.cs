// Part of the stand-in for the NGUI widget kit: the camera that hands touches to the objects under it.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();
    static GameObject mPressed;

    public static Camera currentCamera;
    public static Vector3 lastWorldPosition;

    // The first enabled event camera.
    public static UICamera eventHandler { get { return list.Count > 0 ? list[0] : null; } }

    public Camera cachedCamera { get { return NGUITools.Own<Camera>(gameObject); } }

    void OnEnable()
    {
        list.Add(this);
        if (currentCamera == null) currentCamera = cachedCamera;
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    public static bool IsPressed(GameObject go)
    {
        return go != null && mPressed == go;
    }

    // A touch on the object, as the host's click hands it in: press, release, then click, each sent to every
    // script on the object. An object whose collider is off (a disabled button's) takes no touch; a button
    // script switched off still lets it through to the object's listeners.
    public static void Click(GameObject go)
    {
        Collider c = NGUITools.Own<Collider>(go);
        if (!go.activeInHierarchy || (c != null && !c.enabled)) return;
        if (eventHandler != null) currentCamera = eventHandler.cachedCamera;
        lastWorldPosition = go.transform.position;
        mPressed = go;
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        mPressed = null;
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
    }
}
