/*
 * Subclass of ChatSetFaceUIPanel whose Start and Update are empty.
 */
using UnityEngine;
using CEvent;
using UI;

public class ChatSetFaceView : ChatSetFaceUIPanel
{
    void Start()
    {

    }

    void Update()
    {

    }
}
