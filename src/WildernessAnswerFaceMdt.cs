/*
 * Timed quiz popup. OnOpen loads a question config, randomly if id is 0, fills the texts and
 * registers for per-frame ZUpdate. ZUpdate counts down 20 seconds; a button answer or the timeout
 * calls CheckAnswer, which shows the result sprite and starts the tween. Two seconds later
 * CloseFace unlocks NPC behaviour, closes the panel and dispatches EV_WILDERNESS_QUESTION with
 * isTrue and AIID.
 */
using UI;
using UnityEngine;

public class WildernessAnswerFaceMdt : MediatorBase<WildernessAnswerFaceView>,IZUpdate
{
    /// <summary>
    /// Zero means pick a question at random.
    /// </summary>
    public int id;
    public JSCWildernessQuestionCfg config;
    /// <summary>
    /// Counts down during the question, then counts up from 0 while the result shows.
    /// </summary>
    public float time;
    /// <summary>
    /// 1 for a correct answer, 0 for a wrong one or a timeout.
    /// </summary>
    public int isTrue;
    public int AIID;
    public bool isEnd;
    private TweenScale TS;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.WildernessAnswerFace);
        }
    }
    /// <summary>
    /// Call before opening; AIID is only passed back in the close event.
    /// </summary>
    public void SetData(int _id,int _AIID = 0)
    {
        id = _id;
        AIID = _AIID;
    }
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnOpen()
    {
        // The int overload excludes the maximum: with 10 questions it picks 0 to 9.
        if(id == 0)
            id = Random.Range(0, CfgMgr.Instance.GetWildernessQuestionCfgDic().Count);
        config = CfgMgr.Instance.GetWildernessQuestionCfg(id);
        UpdatePanel();
        isEnd = false;
        TS.ResetToBeginning();
        AllUpdate.AddUpdate(this);
    }
    public void UpdatePanel()
    {
        time = 20;
        isTrue = 0;
        view.Tips_txt.text = config.question_title;
        view.Question_txt.text = config.question;
        view.OptionA_txt.text = config.answer_A;
        view.OptionB_txt.text = config.answer_B;
        view.OptionC_txt.text = config.answer_C;
        view.OptionD_txt.text = config.answer_D;

    }

    public override void OnDestroy()
    {
        TS = null;
        config = null;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.OptionA_sp.gameObject).onClick = OnClickA;
        UIEventListener.Get(view.OptionB_sp.gameObject).onClick = OnClickB;
        UIEventListener.Get(view.OptionC_sp.gameObject).onClick = OnClickC;
        UIEventListener.Get(view.OptionD_sp.gameObject).onClick = OnClickD;
        TS = view.Result_sp.GetComponent<TweenScale>();
    }
    void OnClickA(GameObject go)
    {
        CheckAnswer(1);
    }
    void OnClickB(GameObject go)
    {
        CheckAnswer(2);
    }
    void OnClickC(GameObject go)
    {
        CheckAnswer(3);
    }
    void OnClickD(GameObject go)
    {
        CheckAnswer(4);
    }

    /// <summary>
    /// Buttons pass 1 to 4, matched against right_answer; -1 means timeout. The isEnd guard lets
    /// only the first result count.
    /// </summary>
    public void CheckAnswer(int _Option)
    {
        if (isEnd)
            return;
        if (_Option == -1)
        {
            isTrue = 0;
            view.Result_sp.spriteName = "shijiandao";
            SetTS();
            return;
        }
        if (config.right_answer == _Option)
        {
            isTrue = 1;
            view.Result_sp.spriteName = "huidazhengque";
            SetTS();
        }
        else
        {
            isTrue = 0;
            view.Result_sp.spriteName = "huidacuowu";
            SetTS();
        }
    }
    public void SetTS()
    {
        view.Result_sp.MakePixelPerfect();
        TS.PlayForward();
        // Restarts time at 0 for the two-second result display.
        time = 0;
        isEnd = true;
    }
    /// <summary>
    /// For example, 19.7 seconds left shows 19 because of the int cast. Once time reaches 0 the
    /// timeout is checked, and after the result about two more seconds pass before closing.
    /// </summary>
    public void ZUpdate()
    {
        if (!isEnd)
        {
            time -= Time.deltaTime;
            view.Time_txt.text = JSUtil.FormatUIString(40603, (int)time);
            if (time <= 0)
            {
                CheckAnswer(-1);
            }
        }
        else
        {
            time += Time.deltaTime;
            if(time > 2)
            {
                CloseFace();
            }
        }
    }
    public void CloseFace()
    {
        GameMgr.instance.UnLockNpcBehaviour();
        ALDAREX.FaceCenter.CloseWildernessAnswerFace();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_WILDERNESS_QUESTION,isTrue,AIID));
    }
}
