/*
 * Fills one result row from a finish record: experience, copper, a formatted count, the opponent's
 * name, the score gain and at most one reward icon. OnAwake must run first, because it finds every
 * label and wraps the icon slot that InitData writes to. OnDestroy destroys the row's own
 * GameObject and clears the icon wrapper.
 */
using UI;
using UnityEngine;
using ZMG;

public class ArenaFinishItem : ItemBase
{
    public const string NAME = "UI/ArenaUI/ArenaFinishItem.prefab";
    [SerializeField]
    private UILabel name_txt;
    [SerializeField]
    private UILabel time_txt;
    [SerializeField]
    private UILabel Label_exp_txt;
    [SerializeField]
    private UILabel Label_gold_txt;
    [SerializeField]
    private GameObject Tex_liuguang_go;
    private GameObject Icons;
    private InstanceIconItem InsIcon;
    private UILabel value_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Icons = mTransform.Find("Icons").gameObject;
        InsIcon = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_goods);
        name_txt = mTransform.Find("NameLabel/name_txt").GetComponent<UILabel>();
        time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
        Label_exp_txt = mTransform.Find("exp/Label_exp_txt").GetComponent<UILabel>();
        Label_gold_txt = mTransform.Find("qianbi/Label_gold_txt").GetComponent<UILabel>();
        Tex_liuguang_go = mTransform.Find("Tex_liuguang_go").gameObject;
        value_txt = mTransform.Find("GetLabel/value_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // The item destroys its own GameObject before the base cleanup runs.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        value_txt = null;
        name_txt = null;

        time_txt = null;
        Label_exp_txt = null;
        Label_gold_txt = null;
        Tex_liuguang_go = null;

        // The icon wrapper is cleared while its reference is still held, and only then dropped.
        InsIcon.Clear();
        InsIcon = null;
        Icons = null;
    }
    public void InitData(FinishData data, int num, OtherPlayer playerInfo)
    {
        // A null record leaves every label as it was and plays no sound.
        if (data == null)
        {
            return;
        }
        SoundMgr.PlaySound(248);

        Label_exp_txt.text = data.addExp.ToString();
        Label_gold_txt.text = data.addCopper.ToString();
        // num is shown through UI string 6034. playerInfo must be non-null, since its name is read
        // whenever data is non-null.
        time_txt.text = JSUtil.FormatUIString(6034,num);
        name_txt.text = playerInfo.name;
        // The score is shown with a leading plus, e.g. addScores 15 gives "+15".
        value_txt.text = "+" + data.addScores;

        // Only itemList[0] is shown; a null or empty list shows no icon.
        Icons.SetActive(data.itemList != null && data.itemList.Count > 0);
        if (data.itemList != null && data.itemList.Count > 0)
        {
            // The first item's config is fetched here because its level decides the highlight
            // below.
            JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)data.itemList[0].itemID);
            // The goods icon is set up inside the callback handed to SetIconType rather than
            // directly.
            InsIcon.SetIconType(() =>
            {
                InsIcon.GoodsIcon.Initialize(data.itemList[0].itemID);
                InsIcon.GoodsIcon.SetTipsFace(true);
                InsIcon.GoodsIcon.SetGoodNum(data.itemList[0].itemNum);
                InsIcon.GoodsIcon.SetSuiPain(true);
            });
            // cfg.level is read as a quality value; purple or gold turns the highlight object on,
            // and any other quality turns it off.
            PROP_QUATILY Quatily = (PROP_QUATILY)cfg.level;
            if (Quatily == PROP_QUATILY.Color_Purple || Quatily == PROP_QUATILY.Color_Gold)
            {
                Tex_liuguang_go.SetActive(true);
            }
            else
            {
                Tex_liuguang_go.SetActive(false);
            }
        }
    }
}
