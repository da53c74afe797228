/*
 * One buff row that can fly into place. OnAwake caches the inner buffTw_go node with its texts,
 * plus tween sets on the row and on buffTw_go. SetBuffView fills the name and percentage. For a
 * new buff, or when isPlay forces it, it rewrites the inner tweens for the given mode, plays them
 * and clears isNew, so later refreshes just snap buffTw_go to its rest pose.
 */
using UnityEngine;
using UI;

public class GveBuffItem : ItemBase
{
	GameObject buffTw_go;
	UILabel buffName_txt, buffPre_txt, buffTime_txt;
	UISprite isdebuff_sp;
	public GveBuffInfo buffInfo = null;
	#region basetw
	/// <summary>
	/// Arrays starting with f hold the row's own tweens, which fPlay plays. Arrays starting with s
	/// hold buffTw_go's tweens, which sResetToBegin sets up and sPlay plays.
	/// </summary>
	TweenAlpha[] fta, sta;
	TweenScale[] fts, sts;
	TweenPosition[] ftp, stp;
	/// <summary>
	/// These are the slide-in start offsets: the UI one for mode 0 and the combat one for modes 1
	/// and 2.
	/// </summary>
	Vector3 sFromPos_ui = new Vector3 (-400, -346, 0);
	Vector3 sFromPos_combat=new Vector3(794, -110, 0);
	float duration_first_ui = 0.4f, duration_move_ui = 0.4f,  delay_ui = 2f;
	float duration_first_combat = 0.4f, duration_move_combat = 0.4f, delay_combat = 2.5f;

	#endregion

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);

		//find
		buffTw_go = mTransform.Find ("buffTw_go").gameObject;
		buffName_txt = mTransform.Find ("buffTw_go/buffName_txt").GetComponent<UILabel> ();
		isdebuff_sp = mTransform.Find ("buffTw_go/isdebuff_sp").GetComponent<UISprite> ();
		buffPre_txt = mTransform.Find ("buffTw_go/buffPre_txt").GetComponent<UILabel> ();
		buffTime_txt = mTransform.Find ("buffTw_go/buffTime_txt").GetComponent<UILabel> ();
		fta = mTransform.GetComponents<TweenAlpha> ();
		fts = mTransform.GetComponents<TweenScale> ();
		ftp = mTransform.GetComponents<TweenPosition> ();
		sta = buffTw_go.GetComponents<TweenAlpha> ();
		sts = buffTw_go.GetComponents<TweenScale> ();
		stp = buffTw_go.GetComponents<TweenPosition> ();
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		buffTw_go = null;
		buffName_txt = null;
		isdebuff_sp = null;
		buffPre_txt = null;
		buffTime_txt = null;
		fta = null;
		fts = null;
		ftp = null;
		sta = null;
		sts = null;
		stp = null;
	}

	/// <summary>
	/// Sets the buff view.
	/// </summary>
	/// <param name="buffInfo">Buff info.</param>
	/// <param name="twType">0:ui,1:戰鬥中</param>
	/// <param name="isPlay">force tw play</param>
	public void SetBuffView (GveBuffInfo buffInfo, int twType, bool isPlay=false)
	{
		if (buffInfo != null) {
			this.buffInfo = buffInfo;
			buffName_txt.text = buffInfo.buffSpriteName;
			// para1 / 100 is what gets formatted, so a para1 of 1500 is passed as 15.
			buffPre_txt.text = JSUtil.FormatUIString (200315, buffInfo.buffcfg.para1 / 100);
			if (buffInfo.isNew|isPlay)
			{
				sResetToBegin (twType);
				sPlay ();
				buffInfo.isNew = false;
			} else
			{
				// With no animation, the inner node sits at its rest pose: zero offset and unit
				// scale, which are the same targets the tweens end at.
				buffTw_go.transform.localPosition=Vector3.zero;
				buffTw_go.transform.localScale=Vector3.one;
			}
		}
	}

	public void sResetToBegin (int twType)
	{
		if (stp != null) {
			// The sibling index staggers rows. For index 2 in mode 1, i is 3, so the move delay is
			// 2.5 + 0.24 = 2.74 and the fade and scale delay is 2.5 / 3 + 0.45, about 1.28.
			int cLen = mTransform.GetSiblingIndex ();
			int i = cLen + 1;
			float dd = 0.15f;
			switch (twType) {
			case 0:
				if (stp.Length >= 2) {
					// The parent must carry a UIGrid. Each row's start is shifted in y by its
					// index times cellHeight, so index 2 with a cellHeight of 50 starts at (-400,
					// -246, 0).
					Vector3 ffrom = sFromPos_ui+new Vector3(0,cLen*mTransform.parent.GetComponent<UIGrid>().cellHeight,0);
					// The first tween has zero length and only pins the node at the start. The
					// second moves it home after the delay.
					stp [0].duration = stp [0].delay=0;
					stp [1].from = stp [0].to = stp [0].from = ffrom;
					stp [1].to = Vector3.zero;
					stp [1].delay = delay_ui;
					stp [1].duration = duration_move_ui;
				}
				break;
			case 1:
				if (stp.Length >= 2) {
					Vector3 fffrom = sFromPos_combat;
					stp [0].duration = stp [0].delay=0;
					stp [0].to = stp [0].from = fffrom;
					stp [1].from = fffrom;
					stp [1].to = Vector3.zero;
					stp [1].delay = delay_combat+0.08f*i;
					stp [1].duration = duration_move_combat;
				}
				if (sta.Length >= 2) {
					sta [0].from = 0f;
					sta [0].to =0f;
					sta [0].duration =0;
					sta [0].delay=0;
					sta [1].duration = duration_first_combat;
					sta [1].delay = delay_combat/3+dd*i;
					sta [1].from = sta [0].to;
					sta [1].to = 1f;
				}
				if (sts.Length>= 2) {
					sts [0].from=sts[0].to = Vector3.one *0;
					sts [0].duration = 0;
					sts [0].delay=0;
					sts [1].from = Vector3.one *0.4f;
					sts [1].to = Vector3.one * 1;
					sts [1].duration = duration_first_combat;
					sts [1].delay = delay_combat/3+dd*i;
				}
				break;
			// Mode 2 fades from 0.4 to 1 and pops the scale from 0.4 to 2 at once. After
			// delay_combat it shrinks back to 1 while moving home, with no extra per-row delay.
			case 2:
				if (stp.Length >= 2) {
					Vector3 fffrom = sFromPos_combat+new Vector3(0,cLen*mTransform.parent.GetComponent<UIGrid>().cellHeight,0);
					stp [0].duration = stp [0].delay=0;
					stp [0].to = stp [0].from = fffrom;
					stp [1].from = fffrom;
					stp [1].to = Vector3.zero;
					stp [1].delay = delay_combat;
					stp [1].duration = duration_move_combat;
				}
				if (sta.Length >= 2) {
					sta [0].from = 0.4f;
					sta [0].to =1f;
					sta [0].duration =duration_first_combat;
					sta [0].delay=0;
					sta [1].duration = sta [1].delay = 0;
					sta [1].from = sta [1].to = 1;
				}
				if (sts.Length>= 2) {
					sts [0].from=Vector3.one *0.4f;
					sts [0].to = Vector3.one * 2;
					sts [0].duration = duration_first_combat;
					sts [0].delay=0;
					sts [1].from = sts[0].to;
					sts [1].to =  Vector3.one * 1;
					sts [1].duration = duration_move_combat;
					sts [1].delay = delay_combat;
				}
				break;
			}
		}
	}

	public void fPlay ()
	{
		JSUtil.PlayTw (fta);
		JSUtil.PlayTw (fts);
		JSUtil.PlayTw (ftp);
	}

	public void sPlay ()
	{
		JSUtil.PlayTw (sta);
		JSUtil.PlayTw (sts);
		JSUtil.PlayTw (stp);
	}

	/// <summary>
	/// Updates the time.
	/// </summary>
	public void UpdateTime ()
	{
		if (buffInfo != null) {
			buffTime_txt.text = JSUtil.FormatUIString (58005, (int)buffInfo.leftBuffTime);
		}
	}
}
