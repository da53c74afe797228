/*
 * Loads a plot config, parses its text into a static list of per-line entries and opens the plot
 * panel that matches the config type; Close closes that panel and clears the shared state. Open
 * parses before opening the panel, so the panel can read PlotFileList and PlotFile while it shows.
 * The static fields hold only one active plot at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Asset;

public class PlotManager  {
	public static JSCPlotCfg plot;
	private static string _file=null;
    //剧情类型选择（3D 2D CG)
    private enum PlotType
    {
        /// <summary>
        /// These values must match plot.type in the config; any other type opens and closes no
        /// panel.
        /// </summary>
        PT_fixed_down = 4,
		PT_fixed_down_2d = 5,
        end,
    }

	private PlotType _type;


	/// <summary>用于判断开启2D剧情才需要使用的文本</summary>
	public static string PlotFile{ get { return _file; } }
	/// <summary>2D剧情文本合算后的结果链表</summary>
	public static List<stFile> PlotFileList = new List<stFile>();
	public void Open(int plotId,float delay)
	{
		// Defers to Open(int) after the delay via BehaviourUtil.
		BehaviourUtil.JSDelayCall<int>(delay,Open,plotId);
	}

	/// <summary>
	/// 打开相应的剧情
	/// </summary>
	public void Open(int plotId)
	{
		plot = CfgMgr.Instance.GetPlotCfg (plotId);
		if (plot == null) {
			return;
		}
		_type = (PlotType)plot.type;
		_file = plot.file;
		// A malformed line throws inside SlipFile; the error is logged, entries parsed before it
		// stay in the list and the panel still opens.
		try
		{
			SlipFile();
		}catch(System.Exception e)
		{
			EDebug.LogError(EString.EFormat("Plot配表ID{0}的剧情参数异常......{1}",plot.id,e));
		}
		switch(_type)
		{
            case PlotType.PT_fixed_down:
                ALDAREX.FaceCenter.OpenPlotFace_fixed_down();
                break;

			case PlotType.PT_fixed_down_2d:
				ALDAREX.FaceCenter.OpenPlotFace_fixed_down_2d();
				break;

		}
	}

	public void Close()
	{
		switch(_type)
		{
            case PlotType.PT_fixed_down:
                ALDAREX.FaceCenter.ClosePlotFace_fixed_down();
                break;
			case PlotType.PT_fixed_down_2d:
				ALDAREX.FaceCenter.ClosePlotFace_fixed_down_2d();
				break;
		}
		// PlotFileList is only cleared here, so a second Open without Close appends to the
		// previous entries.
		_file = null;
		plot = null;
		if (PlotFileList != null)
						PlotFileList.Clear ();

	}

	public class stFile
	{
		public int id;
		public string ani;
		public float rotY;
		private string _name;
		public int index;
		public float scale;
		public float posX;
		public float posY;
		public bool isHero;
		public string file;

		public string name
		{
			get{return _name;}
			// The literal 玩家 is replaced with the current player's name; other names are kept as
			// given.
			set{
				if(value == "玩家")
				{
					_name = ALDAREX.GameDataMgr.playerData.Name;
				}else{
					_name = value;
				}
			}
		}
	}

	/// <summary>
	/// 拆分剧情字符串
	/// </summary>
	public void SlipFile()
	{
		// Lines are split on newline only, so with CRLF text a carriage return stays at the end of
		// each text part.
		string[] filelist = PlotFile.Split('\n');
		for(int i =0;i<filelist.Length;i++)
		{
			//获取角色名
			int index1 = filelist[i].IndexOf('[');
			int index2 = filelist[i].IndexOf(']');
			// Each line holds ten bracketed fields followed by free text, and each search starts
			// at the previous bracket, so the fields are read in order. Example:
			// [7][idle][0][A][1][1][0][0][0][f]Hi gives id 7, ani idle, name A, index 1 and text
			// Hi. A missing bracket makes Substring throw.
			string id = filelist[i].Substring(index1+1,index2-index1-1);

			int index3 = filelist[i].IndexOf('[',index2);
			int index4 = filelist[i].IndexOf(']',index3);
			string ani= filelist[i].Substring(index3+1,index4-index3-1);

			int index5 = filelist[i].IndexOf('[',index4);
			int index6 = filelist[i].IndexOf(']',index5);
			string rot = filelist[i].Substring(index5+1,index6-index5-1);

			int index7 = filelist[i].IndexOf('[',index6);
			int index8 = filelist[i].IndexOf(']',index7);
			string name = filelist[i].Substring(index7+1,index8-index7-1);

			int index9 = filelist[i].IndexOf('[',index8);
			int index10 = filelist[i].IndexOf(']',index9);
			string nameIndex = filelist[i].Substring(index9+1,index10-index9-1);

			int index11 = filelist[i].IndexOf('[',index10);
			int index12 = filelist[i].IndexOf(']',index11);
			string scale = filelist[i].Substring(index11+1,index12-index11-1);

			int index13 = filelist[i].IndexOf('[',index12);
			int index14 = filelist[i].IndexOf(']',index13);
			string posX = filelist[i].Substring(index13+1,index14-index13-1);

			int index15 = filelist[i].IndexOf('[',index14);
			int index16 = filelist[i].IndexOf(']',index15);
			string posY = filelist[i].Substring(index15+1,index16-index15-1);

			int index17 = filelist[i].IndexOf('[',index16);
			int index18 = filelist[i].IndexOf(']',index17);
			string isHero = filelist[i].Substring(index17+1,index18-index17-1);

			int index19 = filelist[i].IndexOf('[',index18);
			int index20 = filelist[i].IndexOf(']',index19);
			string files = filelist[i].Substring(index19+1,index20-index19-1);
			//文本部分
			string context = filelist[i].Substring(index20+1);

            stFile s_File = new stFile();
            switch (_type)
            {
                case PlotType.PT_fixed_down:
                    s_File.id = int.Parse(id);
                    s_File.ani = ani;
                    // For 3D plots, rotation, position, scale and isHero come from the attribute
                    // config for the id, not from the line's own fields.
                    s_File.rotY = CfgMgr.Instance.GetPlotATTCfg(s_File.id).rot_y;
                    s_File.name = name;
                    s_File.index = int.Parse(nameIndex);
                    s_File.posX = CfgMgr.Instance.GetPlotATTCfg(s_File.id).pos_x;
                    s_File.posY = CfgMgr.Instance.GetPlotATTCfg(s_File.id).pos_y;
                    s_File.scale = CfgMgr.Instance.GetPlotATTCfg(s_File.id).scale;
                    s_File.isHero = CfgMgr.Instance.GetPlotATTCfg(s_File.id).isHero;
                    break;
                case PlotType.PT_fixed_down_2d:
                    // 2D plots keep only the index and the text.
                    s_File.index = int.Parse(nameIndex);

                    break;
            }
            s_File.file = context;
            PlotFileList.Add(s_File);
		}
	}

}
