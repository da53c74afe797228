/*
 * Shows a popup listing the attribute bonuses that one formation position grants. The caller hands
 * over the formation config and the position through SetData, which only stores them. OnOpen
 * raises the scroll panel's depth and calls SetDataView. SetDataView totals the bonuses from the
 * lock bonus and from each node into one EmbattleAttributeInfo through ParseTypeForNum.
 * SetAttributeStr then writes each nonzero slot as a "name:value" line, alternating between a left
 * and a right text column. Last, the item collider is sized to the left column's height and the
 * grid is told to reposition.
 */
using System;
using UnityEngine;
using UI;

public class AttributeInfoFaceMdt : MediatorBase<AttributeInfoFaceView>
{
	/// <summary>
	/// Looks up this panel's registered PanelVO by its PanelID each time the property is read, so
	/// the mediator keeps no copy of it.
	/// </summary>
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.AttributeInfoFace);
		}
	}

	override public void OnDestroy()
	{
	}

	/// <summary>
	/// Arguments from the most recent SetData call, held until SetDataView reads them. Index 0 must
	/// be the JSCEmbattleCfg and index 1 the EmbattlePosition.
	/// </summary>
	private object[] datas;
	override public void OnInit()
	{
		// Assigning onClick replaces any handler already on the close button, so running OnInit
		// again does not stack duplicate close calls.
		UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;
	}

    public override void OnClose()
    {
        
    }

	override public void OnOpen()
    {
        // Puts the scroll view's panel one depth above this panel so the list draws on top of the
        // panel's own widgets.
        view.ItemScrollView_pn.depth = view.depth + 1;
		// Rebuilds the content on every open from whatever SetData stored last, so SetData has to
		// run before the panel opens for new data to appear.
		this.SetDataView();
	}

	void OnClick_Close(GameObject obj)
	{
		// The mediator does not hide itself; closing goes through FaceCenter.
		ALDAREX.FaceCenter.CloseAttributeInfoFace();
	}

	/// <summary>
	/// Appends one "name:value" line per nonzero slot of eaInfo to the left and right text columns,
	/// in a fixed order that ends with the buff list. Because it uses +=, the caller must clear the
	/// three texts first, as SetDataView does. isFunction_type switches every integer slot from the
	/// first block down to hurtTreat between raw values and values divided by 100 with a "%"
	/// suffix.
	/// </summary>
	private void SetAttributeStr(EmbattleAttributeInfo eaInfo, bool isFunction_type)
	{
		//显示的位置为奇数在左偶数在右
		int lineCount = 0;
		//是否是百分比
		int calical_value = 1;
		string unit_str = "";
		// The flag covers the whole call, not single lines. If any functional node is active,
		// attack/defense totals and lock bonuses are divided by 100 as well. Integer division
		// truncates: a pro of 1250 shows as "12%", and a pro of 99 shows as "0%" even though it
		// passed the > 0 test.
		if(isFunction_type)
		{
			//该item来自于功能性建筑
			//百分比则放大100倍，用整数计算
			calical_value = 100;
			unit_str = "%";
		}
		// A slot is written only when its accumulated pro is above zero, so a slot that only
		// received zero additions produces no line and does not advance lineCount.
		if (eaInfo.all_attr.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("all_att");
			// The id kept in the slot comes from the last ParseTypeForNum call that touched it.
			// With an id of 0, or an id that has no node config, the generic attribute name from
			// JSUtil stays.
			if (eaInfo.all_attr.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.all_attr.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.all_attr.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.all_attr.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			// lineCount grows only when a line is actually written, so skipped zero slots leave no
			// gaps in the two columns.
			lineCount++;
		}
		if (eaInfo.hp_all.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("hp");
			if (eaInfo.hp_all.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.hp_all.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName + ":"  + JSUtil.GetColorTxt(((eaInfo.hp_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.hp_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.attack_all.pro > 0)
		{
			string attName= JSUtil.GetAttributeName("attack");
			if (eaInfo.attack_all.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.attack_all.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName + ":"  + JSUtil.GetColorTxt(((eaInfo.attack_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.attack_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.phy_def_all.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("phy_def");
			if (eaInfo.phy_def_all.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.phy_def_all.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.phy_def_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.phy_def_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.mag_def_all.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("mag_def");
			if (eaInfo.mag_def_all.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.mag_def_all.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.mag_def_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.mag_def_all.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		// hp_def falls back to the same "hp" name as hp_all. When both appear, only a node-config
		// name set through a nonzero id tells them apart.
		if (eaInfo.hp_def.pro > 0)   
		{
			string attName = JSUtil.GetAttributeName("hp");
			if (eaInfo.hp_def.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.hp_def.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.hp_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.hp_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.attack_def.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("attack");
			if (eaInfo.attack_def.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.attack_def.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.attack_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.attack_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.phy_def_def.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("phy_def");
			if (eaInfo.phy_def_def.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.phy_def_def.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.phy_def_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.phy_def_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.mag_def_def.pro > 0)
		{
			string attName = JSUtil.GetAttributeName("mag_def");
			if (eaInfo.mag_def_def.id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.mag_def_def.id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.mag_def_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.mag_def_def.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		// From here to hurtTreat the slots never take a node-config name. The label is always the
		// generic attribute name, even if the slot holds an id.
		if (eaInfo.crit_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("crit") +":"  + JSUtil.GetColorTxt(((eaInfo.crit_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("crit") + ":" + JSUtil.GetColorTxt(((eaInfo.crit_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.anticrit_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("anticrit") +":"  + JSUtil.GetColorTxt(((eaInfo.anticrit_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("anticrit") + ":" + JSUtil.GetColorTxt(((eaInfo.anticrit_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.block_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("block_per") +":"  + JSUtil.GetColorTxt(((eaInfo.block_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("block_per") + ":" + JSUtil.GetColorTxt(((eaInfo.block_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.destory_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("destory") +":"  + JSUtil.GetColorTxt(((eaInfo.destory_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("destory") + ":" + JSUtil.GetColorTxt(((eaInfo.destory_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.dodge_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("dodge") +":"  + JSUtil.GetColorTxt(((eaInfo.dodge_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("dodge") + ":" + JSUtil.GetColorTxt(((eaInfo.dodge_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.hitrate_per.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("hitrate") +":"  + JSUtil.GetColorTxt(((eaInfo.hitrate_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("hitrate") + ":" + JSUtil.GetColorTxt(((eaInfo.hitrate_per.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.fury.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("fury") +":"  + JSUtil.GetColorTxt(((eaInfo.fury.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("fury") + ":" + JSUtil.GetColorTxt(((eaInfo.fury.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.addHp.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("addHp") +":"  + JSUtil.GetColorTxt(((eaInfo.addHp.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("addHp") + ":" + JSUtil.GetColorTxt(((eaInfo.addHp.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.addTreat.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("addTreat") +":"  + JSUtil.GetColorTxt(((eaInfo.addTreat.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("addTreat") + ":" + JSUtil.GetColorTxt(((eaInfo.addTreat.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.hurtTreat.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("hurtTreat") +":"  + JSUtil.GetColorTxt(((eaInfo.hurtTreat.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("hurtTreat") + ":" + JSUtil.GetColorTxt(((eaInfo.hurtTreat.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.real_damage.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("real_damage") +":"  + JSUtil.GetColorTxt(((eaInfo.real_damage.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("real_damage") + ":" + JSUtil.GetColorTxt(((eaInfo.real_damage.pro / (uint)(1 * calical_value))).ToString(), JSUtil.s_ColorWhite)+unit_str+"\n";
			}
			lineCount++;
		}
		if (eaInfo.damage_bonus.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				// damage_bonus and damage_reduce ignore isFunction_type. They are always divided
				// by 100 in float, rounded to one decimal and given "%": a pro of 1250 shows as
				// "12.5%", and 1234 shows as "12.3%".
				view.content_left_txt.text += JSUtil.GetAttributeName("damage_bonus") +":"  + JSUtil.GetColorTxt((Math.Round(eaInfo.damage_bonus.pro / 100f,1)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("damage_bonus") + ":" + JSUtil.GetColorTxt((Math.Round(eaInfo.damage_bonus.pro / 100f,1)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			lineCount++;
		}
		if (eaInfo.damage_reduce.pro > 0)
		{
			if (lineCount % 2 == 0)//为左
			{
				view.content_left_txt.text += JSUtil.GetAttributeName("damage_reduce") +":"  + JSUtil.GetColorTxt((Math.Round(eaInfo.damage_reduce.pro / 100f,1)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			else//右
			{
				view.content_right_txt.text += JSUtil.GetAttributeName("damage_reduce") + ":" + JSUtil.GetColorTxt((Math.Round(eaInfo.damage_reduce.pro / 100f,1)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			lineCount++;
		}
		// Each buff entry becomes its own line, because ParseTypeForNum appends buffs instead of
		// summing them. An entry with id 0, or with no config, is labelled with an empty name, and
		// an entry with pro 0 is still shown.
		for (int i = 0; i < eaInfo.buff.Count; i++)
		{
			string attName = "";
			if (eaInfo.buff[i].id != 0)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(eaInfo.buff[i].id));
				if (embattleNodeCfg != null)
				{
					attName = embattleNodeCfg.name;
				}
			}
			if (lineCount % 2 == 0)//为左
			{
				// Buff values are divided by 100 with no rounding, so a pro of 1234 shows as
				// "12.34%".
				view.content_left_txt.text += attName +":"  + JSUtil.GetColorTxt(((eaInfo.buff[i].pro / 100.0f)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			else//右
			{
				view.content_right_txt.text += attName + ":" + JSUtil.GetColorTxt(((eaInfo.buff[i].pro / 100.0f)).ToString(), JSUtil.s_ColorWhite)+"%\n";
			}
			lineCount++;
		}
	}
    /// <summary>
    /// Only stores the arguments. Nothing on screen changes until SetDataView runs, which OnOpen
    /// does.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        this.datas = datas;
    }

    /// <summary>
    /// The config and position from the last SetDataView that had data. They are kept in fields but
    /// read only inside that method.
    /// </summary>
    private JSCEmbattleCfg curEmbattleCfg;
    private EmbattlePosition curEmbattlePosition;
    /// <summary>
    /// 有外部数据进来时，刷新界面。一般来讲view都会open，或者处于可见状态。
    /// </summary>
    public void SetDataView()
    {
        // Without data, the content texts keep their previous contents, and execution goes
        // straight to the collider resize and grid reposition at the end.
        if (datas != null && datas.Length > 0)
        {
            //加法计算

            //界面上阵的国家
            curEmbattleCfg = (JSCEmbattleCfg)datas[0];
            //对应上阵的位置
            curEmbattlePosition = (EmbattlePosition)datas[1];

            // The title string id is 710 offset by the formation's countrytype, so each country
            // type maps to its own consecutive UI string.
            view.Title1_txt.text = JSUtil.FormatUIString(710 + curEmbattleCfg.countrytype);
            EmbattleAttributeInfo embattleAttributeInfo = new EmbattleAttributeInfo();
            embattleAttributeInfo.embattleID = (uint)curEmbattleCfg.id;
            // The number of comma-separated entries in frontzf decides how many leading nodes of
            // the position are read. For example, "a,b,c" gives 3.
            int arrLength = curEmbattleCfg.frontzf.Split(',').Length;
            
            // When the config lists more entries than the position has nodes, the method logs and
            // returns before clearing the texts, leaving the old content, collider size and grid
            // layout in place.
            if (curEmbattlePosition == null || curEmbattleCfg == null || arrLength > curEmbattlePosition.embattleNodeList.Count)
            {
                Debug.LogError("客户端和服务器端配置不一致！！！");
                return;
            }
            //阵眼
            if (curEmbattlePosition.IsLock)
            {
                // The two formation-level bonuses apply only when the position's IsLock is true.
                // They pass no id and no att_defense, so they go to the _all slots with id 0.
                ParseTypeForNum(curEmbattleCfg.addtype1, ref embattleAttributeInfo, (uint)curEmbattleCfg.addacount1);
                ParseTypeForNum(curEmbattleCfg.addtype2, ref embattleAttributeInfo, (uint)curEmbattleCfg.addacount2);
            }
            // After the check above, arrLength already fits within the node list, so this bound
            // leaves it as it is. The loop reads nodes 0 to arrLength-1 in list order.
            arrLength = Mathf.Min(curEmbattlePosition.embattleNodeList.Count, arrLength);
            // Set by any functional node with a level above 0. It then changes the display format
            // of every slot in SetAttributeStr.
            bool isFunction_type = false;
            for (int i = 0; i < arrLength; i++)
			{
                EmbattleNode embattleNode = curEmbattlePosition.embattleNodeList[i];
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)(embattleNode.embattleNodeID));
				int addcount = 0;
                // For attack/defense nodes, addcount is an arithmetic series over the levels: sum
                // of addbase + addacount*j for j from 0 to level-1. For example, addbase 10,
                // addacount 5 and level 3 give 10 + 15 + 20 = 45.
                if (embattleNodeCfg.function_type == -1)//攻击防御类型
                {
                    for (int j = 0; j < embattleNode.nodeLevel; j++)
                    {
                        addcount += embattleNodeCfg.addbase + embattleNodeCfg.addacount * j;
					}
                    // This call passes no id, so it resets the slot's id to 0. A later
                    // attack/defense node can erase a node name set earlier by a functional node,
                    // even at level 0, where 0 is added.
                    ParseTypeForNum(embattleNodeCfg.addtype, ref embattleAttributeInfo, (uint)addcount);
                }
                else if (embattleNode.nodeLevel > 0)
                {
                    // Functional nodes at level 0 are skipped entirely, so they neither add a
                    // value nor overwrite a slot's id.
                    isFunction_type = true;
                    // Functional nodes scale linearly, as addprop times level. For example,
                    // addprop 250 at level 3 gives 750, which displays as "7%" after the integer
                    // divide by 100.
                    addcount = embattleNodeCfg.addprop * embattleNode.nodeLevel;
                    // Functional nodes pass their own config id, so the line can carry the node's
                    // name. They also pass all_att_defense, which can route the value to the _def
                    // slot.
                    ParseTypeForNum(embattleNodeCfg.addtype, ref embattleAttributeInfo, (uint)addcount,(uint)(embattleNodeCfg.id),(uint)embattleNodeCfg.all_att_defense);

				}
            }
            // Cleared here because SetAttributeStr only appends. Without this, each refresh would
            // pile new lines onto the old ones.
            view.content_left_txt.text = "";
            view.content_right_txt.text = "";
            view.content_center_txt.text = "";
            SetAttributeStr(embattleAttributeInfo, isFunction_type);
			// When no slot produced a line in either column, the centre text shows UI string 130
			// instead.
			if(string.IsNullOrEmpty(view.content_left_txt.text) && string.IsNullOrEmpty(view.content_right_txt.text))
			{
                view.content_center_txt.text = JSUtil.FormatUIString(130);
            }
        }
        // Runs even without data. The item's collider height follows the left column's rendered
        // height so that the clickable or scrollable area matches the text. The collider's x and z
        // sizes are kept.
        BoxCollider itembc = view.Item_go.GetComponent<BoxCollider>();
        itembc.size = new Vector3(itembc.size.x, view.content_left_txt.height, itembc.size.z);

        // Asks the UIGrid to lay out its children again, since the item's size may have changed.
        view.GridEmbattle_go.GetComponent<UIGrid>().repositionNow = true;
    }
    /// <summary>
    /// This adds value into the slot named by typeStr. Totals build up across calls, while id is
    /// overwritten, so the last call's id is the one kept, even when it is 0. An unknown typeStr is
    /// ignored. An att_defense of 2 selects the _def slot, and any other value selects _all.
    /// </summary>
    private void ParseTypeForNum(string typeStr, ref EmbattleAttributeInfo info, uint value, uint id = 0, uint att_defense = 0 )
    {
        // The keys must match the config's addtype strings exactly, because string switches are
        // case-sensitive. Note that block maps to block_per, destory to destory_per and the other
        // per-named keys likewise, while the display side looks up names such as "block_per".
        switch (typeStr)
        {
            case "attack":// "攻"
                if (att_defense == 2)//攻防类设置 1共有（默认）2防御 3攻击
                {
                    info.attack_def.id = id;
                    info.attack_def.pro += value;
                }
                else
                {
                    info.attack_all.id = id;
                    info.attack_all.pro += value;
                }
                break;
            case "hp":// "生"
                if (att_defense == 2)
                {
                    info.hp_def.id = id;
                    info.hp_def.pro += value;
                }
                else
                {
                    info.hp_all.id = id;
                    info.hp_all.pro += value;
                }
                break;
            case "phy_def":// "物防"
                if (att_defense == 2)
                {
                    info.phy_def_def.id = id;
                    info.phy_def_def.pro += value;
                }
                else
                {
                    info.phy_def_all.id = id;
                    info.phy_def_all.pro += value;
                }
                break;
            case "mag_def":// "魔防"
                if (att_defense == 2)
                {
                    info.mag_def_def.id = id;
                    info.mag_def_def.pro += value;
                }
                else
                {
                    info.mag_def_all.id = id;
                    info.mag_def_all.pro += value;
                }
                break;
            // all_att and the slots below it have no _def variant, so att_defense has no effect on
            // them.
            case "all_att":// "全能力"
                info.all_attr.id = id;
                info.all_attr.pro += value;
                break;
            case "addHp":// "addHp"
                info.addHp.id = id;
                info.addHp.pro += value;
                break;
            case "addTreat":// "addTreat"
                info.addTreat.id = id;
                info.addTreat.pro += value;
                break;
            case "real_damage":// "真本伤"
                info.real_damage.id = id;
                info.real_damage.pro += value;
                break;
            case "destory":// "破击值"
                info.destory_per.id = id;
                info.destory_per.pro += value;
                break;
            case "block":// "格挡值"
                info.block_per.id = id;
                info.block_per.pro += value;
                break;
            case "dodge":// "闪避值"
                info.dodge_per.id = id;
                info.dodge_per.pro += value;
                break;
            case "hitrate":// "命中值"
                info.hitrate_per.id = id;
                info.hitrate_per.pro += value;
                break;
            case "crit":// "暴击值"
                info.crit_per.id = id;
                info.crit_per.pro += value;
                break;
            case "anticrit":// "化击值"
                info.anticrit_per.id = id;
                info.anticrit_per.pro += value;
                break;
            case "hurtTreat":// "治疗增强"
                info.hurtTreat.id = id;
                info.hurtTreat.pro += value;
                break;
            case "fury":// "怒气"
                info.fury.id = id;
                info.fury.pro += value;
                break;
            case "damage_bonus":// "去重加成"
                info.damage_bonus.id = id;
                info.damage_bonus.pro += value;
                break;
            case "damage_reduce":// "去重减免"
                info.damage_reduce.id = id;
                info.damage_reduce.pro += value;
                break;
            // Buff is the only case that creates a new entry on each call instead of adding to an
            // existing total. Two nodes with the same id therefore give two separate entries.
            case "buff":// "buff 特色"
                EmbattleAttributePro temp = new EmbattleAttributePro();
                temp.id = id;
                temp.pro = value;
                info.buff.Add(temp);
                break;
            default:
                break;
        }
    }
}
