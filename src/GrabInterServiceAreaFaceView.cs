/*
 * Gathers the slot positions and background sprite name lists used by the area face. OnAwake reads
 * the position of every child of the four Posion nodes into four lists, in child order. It also
 * fills four fixed lists of sprite name strings. OnDestroy empties all eight lists after the base
 * cleanup.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;
using CEvent;


public class GrabInterServiceAreaFaceView : GrabInterServiceAreaUIPanel 
{
    public List<Vector3> position01List;
    public List<Vector3> position02List;
    public List<Vector3> position03List;
    public List<Vector3> position04List;

    public List<string> colour01list;
    public List<string> colour02list;
    public List<string> colour03list;
    public List<string> colour04list;

    public UIButtonScale bScale;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Null if ChangeBtn_sp carries no UIButtonScale.
        bScale = ChangeBtn_sp.GetComponent<UIButtonScale>();
        position01List =new List<Vector3>();
        // Reads .position, which is the world position, at awake time. Adding, removing or
        // reordering marker children changes the matching list's length and order.
        for (int i = 0; i < Posion01_go.transform.childCount; i++)
        {
            position01List.Add(Posion01_go.transform.GetChild(i).position);
        }

        position02List = new List<Vector3>();
        for (int i = 0; i < Posion02_go.transform.childCount; i++)
        {
            position02List.Add(Posion02_go.transform.GetChild(i).position);
        }

        position03List = new List<Vector3>();
        for (int i = 0; i < Posion03_go.transform.childCount; i++)
        {
            position03List.Add(Posion03_go.transform.GetChild(i).position);
        }

        position04List = new List<Vector3>();
        for (int i = 0; i < Posion04_go.transform.childCount; i++)
        {
            position04List.Add(Posion04_go.transform.GetChild(i).position);
        }

        // The four colour lists hold 6, 8, 9 and 12 entries in the fixed order written here, with
        // repeated values.
        colour01list = new List<string>();
        colour01list.Add("03");
        colour01list.Add("02");
        colour01list.Add("02");
        colour01list.Add("02");
        colour01list.Add("01");
        colour01list.Add("01");

        colour02list = new List<string>();
        colour02list.Add("03");
        colour02list.Add("03");
        colour02list.Add("02");
        colour02list.Add("02");
        colour02list.Add("02");
        colour02list.Add("01");
        colour02list.Add("01");
        colour02list.Add("01");

        colour03list = new List<string>();
        colour03list.Add("04");
        colour03list.Add("03");
        colour03list.Add("03");
        colour03list.Add("02");
        colour03list.Add("02");
        colour03list.Add("02");
        colour03list.Add("01");
        colour03list.Add("01");
        colour03list.Add("01");

        colour04list = new List<string>();
        colour04list.Add("05");
        colour04list.Add("04");
        colour04list.Add("04");
        colour04list.Add("03");
        colour04list.Add("03");
        colour04list.Add("03");
        colour04list.Add("02");
        colour04list.Add("02");
        colour04list.Add("02");
        colour04list.Add("01");
        colour04list.Add("01");
        colour04list.Add("01");



    }

    /// <summary>
    /// The lists are emptied, not nulled, so any read after destroy sees a count of 0 rather than
    /// null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        position01List.Clear();
        position02List.Clear();
        position03List.Clear();
        position04List.Clear();

        colour01list.Clear();
        colour02list.Clear();
        colour03list.Clear();
        colour04list.Clear();
    }

}
