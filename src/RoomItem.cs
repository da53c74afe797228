/*
 * One hall room marker on the statue map. OnAwake caches child widgets and the room number's
 * original font size and height, clones the hero icon template once per room slot into the grid,
 * and listens for EV_RES_EQUIPHEROLIST. UpdateRoomView sets the room id, number style, map
 * position and red point. SetRoomStateView recolours the slots from the room's hero states each
 * time that event fires, and a click opens the room face for roomID.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;

public class RoomItem : ItemBase
{

    [HideInInspector]
    public GameObject roomBg_go;

    [HideInInspector]
    public UILabel roomName_txt;

    [HideInInspector]
    public GameObject hero0_go;

    [HideInInspector]
    public UIGrid heroState_grd;

    [HideInInspector]
    public UILabel roomNum_txt;

    [HideInInspector]
    public GameObject arrow_go;

    [HideInInspector]
    public GameObject NotifyPoint_go;

    private UIPanel heroState_pn;

    public int roomID;
    public int mapID;
    public int roomInLocMapIndex;//在本地图摆放Index

    private int oldFontSize;
    private float oldFontPosY;

    /// <summary>
    /// Used for two-digit room numbers in place of the size and height saved in OnAwake.
    /// </summary>
    private int MorethanTenFontSize = 130;
    private float MorethanTenPosY = 25;

    public HallMapData data;
    private NotifyItem notifyItem;

    public Dictionary<int, GameObject> heroGo_Dic;
    private Color huiColor_sp = new Color(0f, 0f, 0f);
    private Color huiColor_txt = new Color(184f, 184f, 184f);
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        arrow_go = mTransform.Find("arrow_go").gameObject;
        roomBg_go = mTransform.Find("roomBg_go").gameObject;
        roomName_txt = mTransform.Find("roomName_txt").GetComponent<UILabel>();
        heroState_pn = mTransform.Find("heroState_pn").GetComponent<UIPanel>();
        heroState_grd = mTransform.Find("heroState_pn/heroState_grd").GetComponent<UIGrid>();
        hero0_go = mTransform.Find("hero0_go").gameObject;
        roomNum_txt = mTransform.Find("roomNum_txt").GetComponent<UILabel>();
        notifyItem = new NotifyItem(mTransform.Find("NotifyPoint_go").gameObject);

        roomID = 0;
        mapID = 0;
        roomInLocMapIndex = 0;

        heroGo_Dic = new Dictionary<int, GameObject>();

        // Saved so SetCurRoomNum can restore single-digit styling after this item showed a
        // two-digit room.
        oldFontSize = roomNum_txt.fontSize;
        oldFontPosY = roomNum_txt.transform.localPosition.y;

        UIEventListener.Get(roomBg_go).onClick = OnClickCurRoom;

        ZEventCenter.AddEventListener("EV_RES_EQUIPHEROLIST", SetRoomStateView);

        data = ALDAREX.GameDataMgr.hallMapData;
        // Slots are keyed 0 to maxHeroInRoom - 1, and SetRoomStateView reads them by those keys.
        for (int i = 0; i < data.maxHeroInRoom; i++)
        {
            GameObject heroGO = GameObject_Instantiate.Instantiate(hero0_go);
            GameObject_Hierarchy.ChangeParent(heroGO, heroState_grd.gameObject);
            heroGo_Dic.Add(i, heroGO);
        }

    }
    public void UpdateRoomView(ShowRoomData curRoom, int depth)
    {
        heroState_pn.depth = depth;
        roomID = curRoom.RoomID;
        // roomID is zero based, so roomID 9 and above shows a number of 10 or more.
        SetCurRoomNum(roomID + 1 >= 10);
        SetCurRoomPos(curRoom);
        roomNum_txt.text = JSUtil.FormatUIString(60273, roomID + 1);
        roomName_txt.text = JSUtil.FormatUIString(60273, curRoom.roomName);
        // hallMap_Dic must contain roomID, or the lookup throws.
        notifyItem.SetShowState(ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[roomID].isRoomHaveRedPoint());
    }
    private void SetCurRoomNum(bool isMoroThanTen)
    {
        roomNum_txt.fontSize = isMoroThanTen ? MorethanTenFontSize : oldFontSize;
        roomNum_txt.transform.localPosition = isMoroThanTen ? new Vector3(roomNum_txt.transform.localPosition.x, MorethanTenPosY, roomNum_txt.transform.localPosition.z) : new Vector3(roomNum_txt.transform.localPosition.x, oldFontPosY, roomNum_txt.transform.localPosition.z);
    }
    private void SetCurRoomPos(ShowRoomData curRoom)
    {
        mapID = curRoom.MapId;
        //一维向量下获取对应roomID
        int curNum = 0;
        // roomNumInCurMap_Dic maps a map index to its room count; earlier maps' counts are summed
        // to turn the global roomID into an index within this map. Example: counts {0:2, 1:3},
        // mapID 1, roomID 3 gives curNum 2 and roomInLocMapIndex 1.
        Dictionary<int, int> roomIDDic = data.roomNumInCurMap_Dic;
        for (int i = 0; i < roomIDDic.Count; i++)
        {
            if (i < mapID)
            {
                curNum += roomIDDic[i];
            }
            else
            {
                roomInLocMapIndex = roomID - curNum;
                break;
            }
        }
        // Adds 0 + 1 + … up to this map's room count minus one; with 3 rooms the sum is 3, so the
        // example room reads position 3 + 1 = 4.
        int allBeforeCurMapIndex = 0;
        for (int i = 0; i < roomIDDic[mapID]; i++)
        {
            allBeforeCurMapIndex += i;
        }
        SetSpecificLocation(allBeforeCurMapIndex + roomInLocMapIndex);
    }

    private void SetSpecificLocation(int shouldReadPosIndex)
    {
        // An index past the end of roomPos only logs and leaves the item where it is; arrowPos and
        // arrowDir are read at the same index.
        if (shouldReadPosIndex >= GoldBodyUtil.Instance.roomPos.Length)
        {
            EDebug.LogError("\n单张地图放置的最大展厅数目前不可超过4个，请在GoldBodyUtil.Instance.roomPos添加对应Pos");
            return;
        }
        mTransform.localPosition = GoldBodyUtil.Instance.roomPos[shouldReadPosIndex];
        arrow_go.transform.localPosition = GoldBodyUtil.Instance.arrowPos[shouldReadPosIndex];
        arrow_go.transform.localEulerAngles = GoldBodyUtil.Instance.arrowDir[shouldReadPosIndex];
    }
    public void SetRoomStateView(ZEvent ev)
    {
        // heroIDList gives the order; it needs at least as many entries as roomHeroDic, and each
        // id must be a key there.
        Dictionary<int, GoldenBodyData> roomHeroDic = data.hallMap_Dic[roomID].RoomShowHerosDic;
        List<int> heroIDList = data.hallMap_Dic[roomID].heroIdList;
        for (int i = 0; i < heroGo_Dic.Count; i++)
        {
            if (i < data.hallMap_Dic[roomID].HeroNumInCurRoom)
            {
                heroGo_Dic[i].SetActive(true);
            }
            else
            {
                heroGo_Dic[i].SetActive(false);
            }
        }
        // Unlocked, bought and equipped heroes fill the first slots in white, error and locked
        // ones follow in black, and leftover slots are hidden. Example: BuyOK, Lock, Equiping
        // gives white, white, black. index must stay below maxHeroInRoom, since heroGo_Dic has no
        // other keys.
        int index = 0;
        for (int i = 0; i < roomHeroDic.Count; i++)
        {
            if (roomHeroDic[heroIDList[i]].State == GoldenBodyState.Equiping || roomHeroDic[heroIDList[i]].State == GoldenBodyState.BuyOK || roomHeroDic[heroIDList[i]].State == GoldenBodyState.UnLock)
            {
                heroGo_Dic[index].SetActive(true);
                heroGo_Dic[index].GetComponent<UISprite>().color = Color.white;
                index++;
            }
        }
        for (int i = 0; i < roomHeroDic.Count; i++)
        {
            //状态有误时用Lock的显示方式显示
            if (roomHeroDic[heroIDList[i]].State == GoldenBodyState.Error || roomHeroDic[heroIDList[i]].State == GoldenBodyState.Lock)
            {
                heroGo_Dic[index].SetActive(true);
                heroGo_Dic[index].GetComponent<UISprite>().color = Color.black;
                index++;
            }
        }
        for (int i = index; i < heroGo_Dic.Count; i++)
        {
            heroGo_Dic[i].SetActive(false);
        }
        // Makes the grid lay out the visible icons again.
        heroState_grd.repositionNow = true;
    }
    public void OnClickCurRoom(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGoldBodyRoomFace(roomID);
    }
    public override void OnDestroy()
    {
        // Clears cached values and references and removes the event listener before the base
        // cleanup.
        roomID = 0;
        mapID = 0;
        oldFontSize = 0;
        oldFontPosY = 0;
        roomInLocMapIndex = 0;

        data = null;
        hero0_go = null;
        arrow_go = null;
        roomBg_go = null;

        heroGo_Dic = null;
        roomNum_txt = null;
        roomName_txt = null;
        heroState_grd = null;
        heroState_pn = null;

        ZEventCenter.RemoveEventListener("EV_RES_EQUIPHEROLIST", SetRoomStateView);
        base.OnDestroy();
    }
}
