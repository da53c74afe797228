/*
 * Fills one row of a player ranking list from a Response10861.RankInfo. The row shows name, power,
 * level, rank badge and head icon, and a click opens that player's info, unless the row belongs to
 * the local player.
 */
using UnityEngine;

public class HuoDongPaiMingItem : UI.ItemBase
{
    public const string NAME = "UI/ZhanLiBiPinUI/HuoDongPaiMingItem.prefab";
    [SerializeField]
    public UILabel name_txt;
    [SerializeField]
    public UILabel zhanDouLi_txt;
    [SerializeField]
    public UILabel dengJi_txt;
    [SerializeField]
    public UISprite Rank_sp;
    [SerializeField]
    public UILabel Rank_txt;
    [SerializeField] public GameObject PlayerHead_go;
    [SerializeField] public InstanceIconItem Player_inicon;



    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        zhanDouLi_txt = mTransform.Find("zhanDouLi_txt").GetComponent<UILabel>();
        dengJi_txt = mTransform.Find("dengJi_txt").GetComponent<UILabel>();
        Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
        Rank_txt = mTransform.Find("Rank_sp/Rank_txt").GetComponent<UILabel>();
        PlayerHead_go = mTransform.Find("PlayerHead_go").gameObject;
        Player_inicon = new InstanceIconItem(mTransform.Find("PlayerHead_go/Player_inicon"), IconType.Icon_player);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        name_txt = null;
        zhanDouLi_txt = null;
        dengJi_txt = null;
        Rank_sp = null;
        Rank_txt = null;
        PlayerHead_go = null;
        Player_inicon.Clear();
        Player_inicon = null;
    }

    public void setPanel(Response10861.RankInfo _item)
    {
        var item = _item;
        name_txt.text = item.name;
        // Narrowed to int so it can be compared with playerData.ID and passed to the info face.
        var roleId = (int)item.roleID;
        zhanDouLi_txt.text = JSUtil.FormatUIString(123, item.power);
        dengJi_txt.text = JSUtil.FormatUIString(7, item.lv);
        Rank_txt.text = item.rank + "";
        // Same badge rule as the reward rows: ranks up to 3 use "no{rank}icon" and hide the
        // number.
        if (item.rank <= 3)
        {
            Rank_txt.gameObject.SetActive(false);
            Rank_sp.spriteName = "no" + item.rank + "icon";
        }
        else
        {
            Rank_txt.gameObject.SetActive(true);
            Rank_sp.spriteName = "mingcibg";
            Rank_txt.text = item.rank + "";
        }

        // Clearing the handler on the local player's own row keeps a reused row from holding
        // another player's click.
        if (roleId == ALDAREX.GameDataMgr.playerData.ID)
        {
            UIEventListener.Get(mTransform.gameObject).onClick = null;
        }
        else
        {
            // Stores the target id and name in wanJiaXinXiData, then opens the info face with the
            // same values.
            UIEventListener.Get(mTransform.gameObject).onClick = delegate (GameObject go)
            {
                ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = item.name + "";
                ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, item.name + "");
            };
        }

        // Head and frame come from the ranked entry, while the office shown uses the local
        // player's country and office.
        Player_inicon.SetIconType(() =>
        {
            Player_inicon.PlayerIcon.InitHeadOrFrame(item.head, item.headFrame);
            Player_inicon.PlayerIcon.ShowPlayerOffice(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
            Player_inicon.PlayerIcon.ShowVIPlevelThem(item.vipLv);
        });
    }

}
