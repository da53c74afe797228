/*
 * Shows a chapter's start or end screen, chosen by the openType passed to SetData, which must run
 * before the panel opens: 0 shows the start part and 1 the end part. The end part types out the
 * chapter description with a LabelWriteEffect. When typing completes, it plays the finish sprite's
 * tweens and shows the close tip.
 */
using CEvent;
using ZMG;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;


public class SceStartAndEndAnimFaceMdt : UI.MediatorBase<SceStartAndEndAimUIPanel>
{
    private ChapterUnit chapter;
    private int sceType;
    /// <summary>
    /// Added anew each time the end part opens and destroyed in OnClose.
    /// </summary>
    private LabelWriteEffect writeEffect;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.SceStartAndEndAniFace);
        }
    }

    public void SetData(int chapterId, int openType)
    {
        sceType = openType;
        chapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(chapterId);
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_Close_go).onClick = OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        switch (sceType)
        {
            case 0:
                UpdateStarAniPanel();
                break;
            case 1:
                UpdateEndAniPanel();
                break;
        }
        view.Obj_start_go.SetActive(sceType == 0);
        view.Obj_end_go.SetActive(sceType == 1);
    }

    public override void OnClose()
    {
        if (null != writeEffect)
        {
            GameObject.Destroy(writeEffect);
            writeEffect = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    void UpdateStarAniPanel()
    {
        view.Label_start_chapter_txt.text = chapter.cfg.chapter;
        view.Label_start_chapter_name_txt.text = chapter.cfg.chapterName;
    }

    void UpdateEndAniPanel()
    {
        view.Label_end_chapter_txt.text = chapter.cfg.chapter;
        view.Label_end_chapter_name_txt.text = chapter.cfg.chapterName;
        view.Label_end_des_txt.text = "";
        view.Label_close_tip_txt.gameObject.SetActive(false);
        view.Sprite_end_finish_ident_sp.gameObject.SetActive(false);
        PlayEndAnimation();
    }

    void PlayEndAnimation()
    {
        writeEffect = view.Label_end_des_txt.gameObject.AddComponent<LabelWriteEffect>();
        view.Label_end_des_txt.gameObject.SetActive(true);
        writeEffect.Play(chapter.cfg.des, 0.02f);
        writeEffect.AddFunctionList(PlayEndFnishIdelTw);
    }

    void PlayEndFnishIdelTw()
    {
        view.Sprite_end_finish_ident_sp.gameObject.SetActive(true);
        var arr = view.Sprite_end_finish_ident_sp.transform.GetComponents<UITweener>();
        // Plays every UITweener on the finish sprite forward.
        foreach (UITweener tw in arr)
            tw.PlayForward();
        view.Label_close_tip_txt.gameObject.SetActive(true);
    }

    /// <summary>
    /// On the end screen, a first click while typing is still running stops it and shows the close
    /// tip, and a later click closes the face. The start screen closes on the first click.
    /// </summary>
    void OnClickCloseBtn(GameObject go)
    {
        switch (sceType)
        {
            case 0: ALDAREX.FaceCenter.CloseCheckStartAndEndAniFace(); break;
            case 1:
                if (writeEffect.isPlaying)
                {
                    view.Label_close_tip_txt.gameObject.SetActive(true);
                    writeEffect.Stop();
                    return;
                }
                ALDAREX.FaceCenter.CloseCheckStartAndEndAniFace();
                break;
        }
    }
}
