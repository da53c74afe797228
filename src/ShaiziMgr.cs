/*
 * Coordinates a row of dice built from its root's children, starting their movement and spin
 * together and stopping them after a timed wait. Play and PlayAgain register with AllUpdate and
 * set the wait; ZUpdate sums frame time and calls Stop, which unregisters and reveals every die's
 * stored face.
 */
using DRARIRO;
using System.Collections.Generic;
using UI;
using UnityEngine;

public class ShaiziMgr : ItemBase, IZUpdate
{
    //const
    public float 播放时长 = 2.5f;     //指定动画的播放时长
    public float 转运时长 = 1.5f;
    public int 指定播放动画 = 0;   //做特殊动画效果的 0:随机播放动画
    public int 表现动画数量 = 1;   //动画特效有几组
    //var
    private List<ShaiziItem> _shaiziList = new List<ShaiziItem>();

    private bool _isPlay;
    private float _waitTime = 2f;
    private float _curTime = 0;
    private TweenPosition _tp;

    //method
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Child order fixes each die's slot: the die at child i uses movement clips numbered i +
        // 1.
        for (int i = 0; i < mTransform.childCount; i++)
        {
            ShaiziItem shaizi = new ShaiziItem();
            shaizi.OnAwake(mTransform.GetChild(i).gameObject);
            _shaiziList.Add(shaizi);
        }

        _tp = mTransform.GetComponent<TweenPosition>();
    }

    public void ZUpdate()
    {
        if (!_isPlay)
            return;

        _curTime += Time.deltaTime;

        // Stop comes 0.2 s after the wait, e.g. 播放时长 2.5 at jumpSpeed 5 gives a wait of 0.5 s, so
        // Stop runs once 0.7 s have passed.
        if (_curTime >= _waitTime + .2f)
        {
            Stop();
        }
    }

    public void Rest()
    {
        for (int i = 0; i < _shaiziList.Count; i++)
            _shaiziList[i].Rest();
    }

    public void Play(int num, int jumpSpeed)
    {
        AllUpdate.AddUpdate(this);
        _isPlay = true;
        _waitTime = 播放时长 / jumpSpeed;
        _curTime = 0;

        int ani = 0;
        if (指定播放动画 == 0)
        {
            // Integer Random.Range excludes its upper bound, hence the + 1 so group 表现动画数量 itself
            // can be chosen.
            ani = UnityEngine.Random.Range(1, 表现动画数量 + 1);
        }
        else
        {
            ani = 指定播放动画;
        }

        for (int i = 0; i < _shaiziList.Count; i++)
        {
            _shaiziList[i].Move(ani, i + 1, jumpSpeed);
            // The first num dice land on 6 and the rest on 1 to 5, since Range(1, 6) never returns
            // 6; e.g. num 2 with five dice gives 6, 6 and three non-six faces.
            _shaiziList[i].Play(i < num ? 6 : UnityEngine.Random.Range(1, 6), jumpSpeed);
        }
    }

    public void PlayAgain(int num, int jumpSpeed)
    {
        AllUpdate.AddUpdate(this);
        _isPlay = true;
        _waitTime = 转运时长 / jumpSpeed;
        _curTime = 0;

        List<ShaiziItem> filterShaiziList = new List<ShaiziItem>();
        for (int i = 0; i < _shaiziList.Count; i++)
        {
            // Dice already at 6 are kept; CurIndex holds the last target, so this holds even
            // before Stop has shown it.
            if (_shaiziList[i].CurIndex != 6)
            {
                filterShaiziList.Add(_shaiziList[i]);
            }
        }

        for (int i = 0; i < filterShaiziList.Count; i++)
        {
            // Only the spin restarts here; no movement clip is played.
            filterShaiziList[i].Play(i < num ? 6 : UnityEngine.Random.Range(1, 6), jumpSpeed);
        }

        filterShaiziList.Clear();
    }

    public void Stop()
    {
        AllUpdate.RemoveUpdate(this);

        _isPlay = false;
        _curTime = 0;
        List<ShaiziItem> ls = new List<ShaiziItem>();
        for (int i = 0; i < _shaiziList.Count; i++)
        {
            _shaiziList[i].Stop();
            ls.Add(_shaiziList[i]);
        }
    }

    private int SortY(ShaiziItem a, ShaiziItem b)
    {
        return JSUtil.CompareTo(b.mTransform.localPosition.y, a.mTransform.localPosition.y);
    }

    public override void OnDestroy()
    {
        ClearItemBase(_shaiziList);
        base.OnDestroy();

        // Unregistering keeps AllUpdate from calling ZUpdate on a torn-down manager.
        AllUpdate.RemoveUpdate(this);
        _tp = null;
    }
}
