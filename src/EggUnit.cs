/// <summary>
/// Holds one golden-egg config row fetched by id at construction and exposes its two particle
/// colors, parsing each color string on first read and caching the result.
/// </summary>
public class EggUnit
{
    public JSCGoldenEggsCfg cfg;
    public int id;
    private int[] ctArrTop; //高光
    private int[] ctArrBot;//阴影

    //粒子颜色
    public UnityEngine.Color CorTop
    {
        get
        {
            if (ctArrTop == null)
                ctArrTop = JSUtil.GetArticle_Int(cfg.ui_rate_cor_top);
            // Channels on a 0–255 scale map to 0–1, e.g. 255,128,0 gives (1, 0.502, 0); alpha is
            // 1.
            return new UnityEngine.Color(ctArrTop[0] / 255f, ctArrTop[1] / 255f, ctArrTop[2] / 255f);
        }
    }

    public UnityEngine.Color CorBot
    {
        get
        {
            if (ctArrBot == null)
                ctArrBot = JSUtil.GetArticle_Int(cfg.ui_rate_cor_bot);
            return new UnityEngine.Color(ctArrBot[0] / 255f, ctArrBot[1] / 255f, ctArrBot[2] / 255f);
        }
    }

    public EggUnit(int id)
    {
        this.cfg = CfgMgr.Instance.GetGoldenEggsCfg(id);
        this.id = id;
    }

    public void Reste()
    {

    }
}
