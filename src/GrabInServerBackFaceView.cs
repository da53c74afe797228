/*
 * Collects the seven day buttons and their selected and unselected labels into three lists that
 * share one index, so entry i in each list belongs to day i + 1. The mediator uses that index to
 * swap a day's sprite and choose which of its two labels is shown. The lists are built when the
 * view wakes and dropped when it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrabInServerBackFaceView : GrabInServerBackUIPanel
{
    public List<UISprite> btnDay_list;
    public List<GameObject> lableNotSelected_list;
    public List<GameObject> lableSelected_list;
    /// <summary>
    /// The Add calls must stay in step, first day to seventh day in all three lists, because the
    /// mediator turns list index i into day status i + 1.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        btnDay_list = new List<UISprite>();
        btnDay_list.Add(FirstDay_sp);
        btnDay_list.Add(SecondDay_sp);
        btnDay_list.Add(ThirdDay_sp);
        btnDay_list.Add(FourthDay_sp);
        btnDay_list.Add(FifthDay_sp);
        btnDay_list.Add(SixthDay_sp);
        btnDay_list.Add(SeventhDay_sp);

        lableNotSelected_list = new List<GameObject>();
        lableNotSelected_list.Add(FirstNotSelected_txt.gameObject);
        lableNotSelected_list.Add(SecondNotSelected_txt.gameObject);
        lableNotSelected_list.Add(ThirdNotSelected_txt.gameObject);
        lableNotSelected_list.Add(FourthNotSelected_txt.gameObject);
        lableNotSelected_list.Add(FifthNotSelected_txt.gameObject);
        lableNotSelected_list.Add(SixthNotSelected_txt.gameObject);
        lableNotSelected_list.Add(SeventhNotSelected_txt.gameObject);

        lableSelected_list = new List<GameObject>();
        lableSelected_list.Add(FirstSelected_txt.gameObject);
        lableSelected_list.Add(SecondSelected_txt.gameObject);
        lableSelected_list.Add(ThirdSelected_txt.gameObject);
        lableSelected_list.Add(FourthSelected_txt.gameObject);
        lableSelected_list.Add(FifthSelected_txt.gameObject);
        lableSelected_list.Add(SixthSelected_txt.gameObject);
        lableSelected_list.Add(SeventhSelected_txt.gameObject);

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        btnDay_list = null;
        lableNotSelected_list = null;
        lableSelected_list = null;
    }

}
