/*
 * Shows one gem socket of an equipment, placed on a circle according to its slot number. SetPos
 * must come before Init, because Init uses pos both to index the gem array and to lay out the
 * socket. Clicking a filled socket stores it as the current selection and opens the gem info face.
 */
using UnityEngine;
using UI;

public class GemstoneIconItem : ItemBase
{
    [HideInInspector]
    public UILabel GemstoneGroove_txt;
    [HideInInspector]
    public GameObject GemstoneGroove_go;

    /// <summary>
    /// Only a positive id counts as a gem; -1 marks a slot beyond the equipment's socket count.
    /// </summary>
    public int id;

    private InstanceIconItem InsIcon;
    /// <summary>
    /// One-based slot number; Init reads element pos - 1.
    /// </summary>
    private int pos;
    private EquipUnit _curEquipUnit;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        GemstoneGroove_txt = mTransform.Find("GemstoneGrooveLabel").GetComponent <UILabel>();
        GemstoneGroove_go = mTransform.Find("GemstoneGrooveSprite").gameObject;
        InsIcon = new InstanceIconItem(mTransform.Find("GemstoneGrooveSprite"), IconType.Icon_goods);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickEquipGemstoneInfo;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GemstoneGroove_txt = null;
        GemstoneGroove_go = null;
        InsIcon.OnDestroy();
        InsIcon = null;
        _curEquipUnit = null;
    }

    public void SetPos(int pos)
    {
        this.pos = pos;
    }

    public void Init(EquipUnit unit)
    {
        _curEquipUnit = unit;

        // A slot past the array length is hidden and made unclickable by setting id to -1. For an
        // array of 3, pos 4 is hidden and pos 3 is shown.
        if (pos > _curEquipUnit.gemstoneArray.Length)
        {
            id = -1;
            mTransform.gameObject.SetActive(false);
            return;
        }
        else
        {
            mTransform.gameObject.SetActive(true);
        }

        id = _curEquipUnit.gemstoneArray[pos - 1];
        // Slot 1 sits straight up at radius 270, and each later slot steps clockwise by a full
        // turn divided by the socket count. With 4 sockets, pos 2 gives angle 0 and the position
        // (270, 0).
        float x = 270 * Mathf.Cos((-(float)(pos - 1) / _curEquipUnit.gemstoneArray.Length * 2 * Mathf.PI) + Mathf.PI / 2);
        float y = 270 * Mathf.Sin((-(float)(pos - 1) / _curEquipUnit.gemstoneArray.Length * 2 * Mathf.PI) + Mathf.PI / 2);
        mTransform.localPosition = new Vector3(x, y, 0f);

        if (id > 0)
        {
            // The groove sprite is shown and filled inside the SetIconType callback; an empty
            // socket hides it straight away.
            InsIcon.SetIconType(delegate
            {
                GemstoneGroove_go.SetActive(true);
                InsIcon.GoodsIcon.Initialize((uint)id);
                InsIcon.GoodsIcon.SetName();
            });
        }
        else
        {
            GemstoneGroove_go.SetActive(false);
        }
        GemstoneGroove_txt.text = _curEquipUnit.GetGemstonelimitLv(pos);
    }

    private void OnClickEquipGemstoneInfo(GameObject go)
    {
        if (id > 0)
        {
            // The socket position is stored along with the id and the EQUIP type, so the info face
            // knows which socket was clicked.
            ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = id;
            ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneType = EQUIP_GEMSTONE_TYPE.EQUIP;
            ALDAREX.GameDataMgr.equipData.CurSeleteGemstonePos = pos;
            ALDAREX.FaceCenter.OpenGemstoneInfoFace();
        }
    }
}
