/*
 * Wraps one function entrance button's GameObject, tracking its original and current slot index
 * and its load position, and optionally binds it to one or two activity types. Opening or closing
 * the entrance shows or hides the object and, for activity-bound entrances, sets the "NewTips"
 * child from the activity data. Clicks clear that tip state through a handler placed ahead of the
 * existing click handlers, and RefreshIcon takes the sprite from the bound activity's config.
 */
using UnityEngine;
using ZMG;

public class UISysFuncData
{
    public int index
    {
        get;
        protected set;
    }
    public int curIndex
    {
        get;
        set;
    }
    public Vector3 loadPos
    {
        get;
        protected set;
    }

    public GameObject gameobject
    {
        get;
        protected set;
    }
    public GameObject newTips
    {
        get;
        protected set;
    }

    public bool isSlotNull
    {
        get;
        set;
    }

    
	/// <summary>
	/// Opening also sets isSlotNull to false and closing sets it to true. The tip follows
	/// ActiveType2 when it is positive and that activity exists, and otherwise follows ActiveType.
	/// </summary>
	public bool IsOpening
    {
        get
        {
            return _isOpening;
        }
        set
        {
            _isOpening = value;
            this.isSlotNull = !_isOpening;
            if(value&&newTips!=null)
            {
                if (ActiveType2 > 0 && ALDAREX.GameDataMgr.activityData.isHaveActivity((ActitityType)ActiveType2))
                {
                    newTips.SetActive(ALDAREX.GameDataMgr.activityData.GetNewTips((ActitityType)ActiveType2));
                }
                else
                {
                    newTips.SetActive(ALDAREX.GameDataMgr.activityData.GetNewTips((ActitityType)ActiveType));
                }
            }
            gameobject.SetActive(this._isOpening);
        }
    }
    /// <summary>
    /// A value of -1 means no activity is bound, which is what the first constructor sets.
    /// </summary>
    public int ActiveType
    {
        get;
        protected set;
    }

    public int ActiveType2
    {
        get;
        protected set;
    }

    public FunctionEntranceType funcitonType
    {
        get;protected set;
    }


    bool _isOpening = false;

    /// <summary>
    /// This constructor never looks up newTips, so IsOpening leaves the tip indicator alone for
    /// such entrances.
    /// </summary>
    public UISysFuncData(int index, GameObject go,FunctionEntranceType ftype)
	{
        this.index = index;
		this.curIndex = index;
		this.gameobject = go;
        ActiveType = -1;
        ActiveType2 = -1;
        this.funcitonType = ftype;
		this.SetInitPosition();
	}

    public UISysFuncData(int index, GameObject go,FunctionEntranceType ftype, ActitityType activeType)
    {
        this.index = index;
        this.curIndex = index;
        this.gameobject = go;
        ActiveType = (int)activeType;
        ActiveType2 = -1;
        this.funcitonType = ftype;
        // The GameObject must have a direct child named "NewTips".
        newTips = gameobject.transform.Find("NewTips").gameObject;
        this.SetInitPosition();
    }
    public UISysFuncData(int index, GameObject go, FunctionEntranceType ftype, ActitityType activeType1,ActitityType activeType2)
    {
        this.index = index;
        this.curIndex = index;
        this.gameobject = go;
        ActiveType = (int)activeType1;
        ActiveType2 = (int)activeType2;
        this.funcitonType = ftype;
        newTips = gameobject.transform.Find("NewTips").gameObject;
        this.SetInitPosition();
    }

    public void AddPublicClick()
    {
        // Because PublicClick is combined ahead of the existing delegate, the tip state is cleared
        // before the handlers that were already attached run.
        UIEventListener.Get(gameobject).onClick = new System.Action<GameObject>(PublicClick) + UIEventListener.Get(gameobject).onClick;
    }

    void PublicClick(GameObject go)
    {
        if (ActiveType2 > 0 && ALDAREX.GameDataMgr.activityData.isHaveActivity((ActitityType)ActiveType2))
        {
            ALDAREX.GameDataMgr.activityData.SetNewTips((ActitityType)ActiveType2);
        }
        else
        {
            ALDAREX.GameDataMgr.activityData.SetNewTips((ActitityType)ActiveType);
        }
    }

    public void SetPosition(Vector3 pos, int index)
	{
        // While the guide is active, entrances with no bound activity keep their current index and
        // position.
        if (ALDAREX.GuideMgr.IsGuide && ActiveType == -1 && ActiveType2 == -1)
            return;
		this.curIndex = index;
		this.gameobject.transform.localPosition = pos;
		TweenPosition tp = this.gameobject.GetComponent<TweenPosition>();
	    if (null != tp)
	    {
	        // Retargeting the tween makes a later replay finish at the new slot instead of the old
	        // one.
	        tp.to = pos;
	    }
	}

	void SetInitPosition()
	{
		// The tween's destination is preferred over the current transform position.
		TweenPosition tp = this.gameobject.GetComponent<TweenPosition>();
		if (null != tp)
		{
			loadPos = tp.to;
		}
		else
		{
			loadPos = this.gameobject.transform.localPosition;
		}
	}

    public void SetInitPosition(Vector3 pos)
    {
        loadPos = pos;
     }
    public void RefreshIcon()
    {
        ActivityUnit actiUnit = null;
        if (ActiveType != -1)
        {
            actiUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit((ActitityType) ActiveType);    
        }
        // ActiveType takes precedence, and the second type is consulted only when the first yields
        // no unit.
        if(actiUnit==null && ActiveType2 != -1)
        {
            actiUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit((ActitityType)ActiveType2);
        }

              
        if(actiUnit!=null)
            gameobject.GetComponent<UISprite>().spriteName = actiUnit.cfg.mainIcon;
    }
    public void FaceGoto()
    {
        if (this.IsOpening&& gameobject !=null)
        {
            // The same delegate as a real tap is invoked, so PublicClick also runs if
            // AddPublicClick was called.
            UIEventListener.Get(gameobject).onClick(this.gameobject);
        }
        else
        {
            // A closed entrance shows a floating text built from UI string 10000 instead.
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, new object[] { JSUtil.FormatUIString(10000) });
        }
    }
}
