using System.Globalization;

/// <summary>
/// One visual effect row. It mixes int, float, bool and string columns, and each must be in the
/// format its parser expects.
/// </summary>
public class JSCEffectCfg : JsCfgBase
{
    /// <summary>
    /// 序號
    /// </summary>
    public int id;
    /// <summary>
    /// 資源名稱
    /// </summary>
    public string srcname;
    /// <summary>
    /// 類型
    /// </summary>
    public int type;
    /// <summary>
    /// 是否循環
    /// </summary>
    public bool loop;
    /// <summary>
    /// 存在時間
    /// </summary>
    public float lifetime;
    /// <summary>
    /// 縮放比例
    /// </summary>
    public float zoom_rate;
    /// <summary>
    /// 偏移量
    /// </summary>
    public string offset;
    /// <summary>
    /// 绑定對象
    /// </summary>
    public string binding;
    /// <summary>
    /// 目標類型
    /// </summary>
    public int target;
    /// <summary>
    /// 是否發射
    /// </summary>
    public bool isflow;
    /// <summary>
    /// 是否拋物線
    /// </summary>
    public int isparabola;
    /// <summary>
    /// 拋物線高度
    /// </summary>
    public float parabolaHight;
    /// <summary>
    /// 展示時間
    /// </summary>
    public float showtime;
    /// <summary>
    /// 绑定到腳本上
    /// </summary>
    public bool isoffset;
    /// <summary>
    /// 是否直線
    /// </summary>
    public bool isline;
    /// <summary>
    /// 点
    /// </summary>
    public int common_attack;
    /// <summary>
    /// 是否拖尾
    /// </summary>
    public bool isTrail;
    /// <summary>
    /// 拖尾時間
    /// </summary>
    public float trailtime;
    /// <summary>
    /// 飞行+消失时间
    /// </summary>
    public float clear_delayTime;
    /// <summary>
    /// 使用缩放
    /// </summary>
    public bool scale;
    /// <summary>
    /// 音效id
    /// </summary>
    public int sound_id;
    /// <summary>
    /// 音效延迟
    /// </summary>
    public float sound_delay;
    /// <summary>
    /// 黑底是否显示
    /// </summary>
    public bool isShowInBlack;
    /// <summary>
    /// 英雄动作播放速度
    /// </summary>
    public int hero_play_speed;
    /// <summary>
    /// 1为敌人独立播放，2为敌方统一播放
    /// </summary>
    public int MultipleType;
   
    /// <summary>
    /// This reads 25 columns by position. Any type mismatch throws, and fields read before the
    /// error keep their new values.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        srcname = _info[i++];
        type = int.Parse(_info[i++]);
        // bool.Parse accepts only "true" or "false", in any case and with surrounding whitespace.
        // A cell of 1 or 0 throws FormatException.
        loop = bool.Parse(_info[i++]);
        // float.Parse uses the invariant culture, so the data uses a point as decimal separator
        // whatever the device locale.
        lifetime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        zoom_rate = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // The offset is kept as raw text, and any vector parsing happens where it is used.
        offset = _info[i++];
        binding = _info[i++];
        target = int.Parse(_info[i++]);
        isflow = bool.Parse(_info[i++]);
        // The parabola flag is an int, unlike the other yes/no columns, so it must be written as a
        // number rather than true or false.
        isparabola = int.Parse(_info[i++]);
        parabolaHight = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        showtime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        isoffset = bool.Parse(_info[i++]);
        isline = bool.Parse(_info[i++]);
        common_attack = int.Parse(_info[i++]);
        isTrail = bool.Parse(_info[i++]);
        trailtime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        clear_delayTime = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        scale = bool.Parse(_info[i++]);
        sound_id = int.Parse(_info[i++]);
        sound_delay = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        isShowInBlack = bool.Parse(_info[i++]);
        hero_play_speed = int.Parse(_info[i++]);
        MultipleType = int.Parse(_info[i++]);
       

    }
}
