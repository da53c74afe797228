/*
 * Loads the aconfig text resource on construction; enable tells whether it exists, and if so its
 * JSON supplies recharge_bg and login_bg, which otherwise stay empty strings.
 */
using Ixlarel.Asset;

public class ReviewData
{
    public bool enable;

    public string recharge_bg = "";
    public string login_bg = "";

    public ReviewData()
    {
        var configAsset = AssetMgr.LoadResource<UnityEngine.TextAsset>("aconfig");

        enable = configAsset != null;

        if (enable)
        {
            var text_content = configAsset.text;
            var data = JSON.parse<AConfig>(text_content);

            this.recharge_bg = data.recharge_bg;
            this.login_bg = data.login_bg;
        }
    }

    class AConfig
    {
        public string recharge_bg = "";
        public string login_bg = "";
    }
}
