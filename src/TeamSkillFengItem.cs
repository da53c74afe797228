/*
 * Runs a timed tap target with two particle systems. Init places it at a random spot, plays
 * xuanfeng_ps and enables the collider. A press while the collider is enabled swaps to dianji_ps,
 * calls ZMG.TeamSkillMgr.AddExp and disables the collider. ZUpdate ends the round by stopping the
 * active system once holdTime has passed, or holdTime plus 1 s if there was a press.
 */
using UnityEngine;
using UI;

public class TeamSkillFengItem : ItemBase, IZUpdate
{
    public const string NAME = "UI/CombatUI/CombatHetiji/TeamSkillFengItem.prefab";
    public ParticleSystem xuanfeng_ps;
    public ParticleSystem dianji_ps;
    public Transform view;
    private float startTime;
    private bool isClick;
    public Transform button;
    private float holdTime;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        xuanfeng_ps = mTransform.Find("Pos/hetiji_feng_xuanwo/hetiji_feng_dianji/hetiji_feng_dianji").GetComponent<ParticleSystem>();
        dianji_ps = mTransform.Find("Pos/hetiji_feng_xuanwo_dianji/hetiji_feng_xuanwo_dianji/hetiji_feng_xuanwo_dianji").GetComponent<ParticleSystem>();
        view = mTransform.Find("Pos").GetComponent<Transform>();
        button = mTransform.Find("Pos/hetiji_feng_xuanwo").GetComponent<Transform>();
        AllUpdate.AddUpdate(this);
        UIEventListener.Get(button.gameObject).onPress += OnClickXuanfeng;
    }
    public override void OnDestroy()
    {
        if (mTransform != null)
        {
            UnityEngine.Object.Destroy(this.mTransform.gameObject);
        }
        xuanfeng_ps = null;
        dianji_ps = null;
        button = null;
        view = null;
        AllUpdate.RemoveUpdate(this);
        base.OnDestroy();
    }
    public void Clear()
    {
        OnDestroy();
    }
    private void OnClickXuanfeng(GameObject go, bool state)
    {
        if (state==true&&mTransform != null)
        {
            xuanfeng_ps.Stop();
            dianji_ps.Play();
            ZMG.TeamSkillMgr.AddExp();
            // Disabling the collider allows only one counted press per Init round.
            button.GetComponent<BoxCollider>().enabled = false;
            isClick = true;
        }
    }
    public bool ishold = true;
    public void ZUpdate()
    {
        if (!ishold)
        {
            return;
        }
        // With holdTime 2 and no press, xuanfeng_ps stops 2 s after Init; after a press, dianji_ps
        // stops at 3 s.
        if (Time.time - startTime > holdTime && !isClick)
        {
            xuanfeng_ps.Stop();
            ishold = false;
            isClick = false;
            button.GetComponent<BoxCollider>().enabled = false;
        }
        if (Time.time - startTime > holdTime + 1 && isClick)
        {
            dianji_ps.Stop();
            ishold = false;
            isClick = false;
            button.GetComponent<BoxCollider>().enabled = false;
        }
    }
    public void Init(float holdTime)
    {
        dianji_ps.Stop();
        xuanfeng_ps.Play();
        this.holdTime = holdTime;
        button.GetComponent<BoxCollider>().enabled = true;
        // Random.Range with int arguments excludes the upper bound, so x lies in -800..699 and y
        // in -150..399.
        int x = UnityEngine.Random.Range(-800, 700);
        int y = UnityEngine.Random.Range(-150, 400);
        view.transform.localPosition = new Vector3(x, y, 0);
        // startTime comes from Time.time, so ZUpdate measures hold times in scaled game seconds.
        startTime = Time.time;
        ishold = true;
        isClick = false;
    }

}

public class TeamSkillItem
{

}
