/*
 * Mediator for a panel that shows the total bonus from hero star collection and a per-tier
 * breakdown. OnInit gathers every allpick config, sorts it by id, wraps each child of the
 * attribute grid, and wires the close button. OnOpen fills the slider and label and pairs row i
 * with the i-th config by ascending id. The grid rows and the sorted config list are matched only
 * by index, so row order must follow config ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroQuanzhenyingFaceMdt : UI.MediatorBase<HeroQuanzhenyingUIPanel>
    {
    private List<AttItem> _attItemList = new List<AttItem>();
    private List<JSCAllpickCfg> _allpickList = new List<JSCAllpickCfg>();
    public override PanelVO uiData 
        {
        get { return PanelData.GetPanelVO(PanelID.HeroQuanzhenyingFace); }
        }

    public override int needPanelNum
        {
        get { return 1; }
        }

    public override void OnInit()
        {
        Dictionary<int, JSCAllpickCfg>.Enumerator mEnum= CfgMgr.Instance.GetAllpickCfgDic().GetEnumerator();
        while (mEnum.MoveNext())
            {
            _allpickList.Add(mEnum.Current.Value);
            }

        // Sorting by id keeps the row order stable, since dictionary order is not guaranteed.
        _allpickList.Sort(delegate(JSCAllpickCfg x, JSCAllpickCfg y)
            {
            return x.id.CompareTo(y.id);
            });

        for (int i = 0; i < view.Grid_attribute_grd.transform.childCount; i++)
            {
            AttItem item = new AttItem();
            item.OnAwake(view.Grid_attribute_grd.transform.GetChild(i).gameObject);
            _attItemList.Add(item);
            }

        UIEventListener.Get(view.Button_close_go).onClick = delegate(UnityEngine.GameObject go)
            {
            ALDAREX.FaceCenter.CloseHeroQuanzhenyingFace();
            };
        }

    public override void OnOpen()
        {
        // The slider fill is the summed bonus divided by the maximum bonus.
        float value = ALDAREX.GameDataMgr.heroData.GetInterStarSumAddAttribute() / ALDAREX.GameDataMgr.heroData.GetInterStarMaxAddAttribute();
        view.Label_value_txt.text = EString.EFormat("+{0:N2}%", ALDAREX.GameDataMgr.heroData.GetInterStarSumAddAttribute());
        view.SpriteSlider_uis.value = value;

        // The thumb is hidden when the fill is below 0.04.
        view.thumb_go.SetActive(view.SpriteSlider_uis.value >= 0.04f);

        for (int i = 0; i < _attItemList.Count; i++)
            {
            int index = _allpickList[i].id;
            // attribute_percent is scaled by 0.01 and shown with two decimals. For example, 250
            // shows as "2.50".
            string tilestr = JSUtil.FormatUIString(901, "      ", EString.EFormat("{0:N2}",_allpickList[i].attribute_percent*0.01f));
            // Shows current over maximum stars for this config id.
            string valuestr = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.heroData.GetInterStars(index), ALDAREX.GameDataMgr.heroData.GetInterMaxStars(index));
            _attItemList[i].UpdateView(tilestr, valuestr,index);
            }
        }

    public override void OnClose()
        {
       
        }

    public override void OnDestroy()
        {
        _allpickList.Clear();
        base.OnDestroy();
        for (int i = 0; i < _attItemList.Count; i++)
            {
            _attItemList[i].OnDestroy();
            }
        _attItemList.Clear();
        }

    /// <summary>
    /// A plain row wrapper that is not an ItemBase; the row's root label is the title.
    /// </summary>
    private class AttItem
        {
        public Transform mTransform;
        public UILabel labelTile;
        public UILabel labelValue;
        public UISprite Sprite_zizhi1;
        public UISprite Sprite_zizhi2;


        public void OnAwake(GameObject go)
            {
            mTransform = go.transform;
            labelTile = mTransform.GetComponent<UILabel>();
            labelValue = mTransform.Find("Label_jindu_value").GetComponent<UILabel>();
            Sprite_zizhi1 = mTransform.Find("Sprite_zizhi1").GetComponent<UISprite>();
            Sprite_zizhi2 = mTransform.Find("Sprite_zizhi1/Sprite_zizhi2").GetComponent<UISprite>();
            }

        public void UpdateView(string tile, string value,int interl)
            {
            labelTile.text = tile;
            labelValue.text = value;
            // SetGrade sets the grade sprites from the config id. When the second sprite is
            // visible, the first one moves to 204.5 instead of 198 to make room.
            HeroData.SetGrade(Sprite_zizhi1, Sprite_zizhi2, interl);
            if (Sprite_zizhi2.gameObject.activeSelf)
                {
                Sprite_zizhi1.transform.localPosition = new Vector3(204.5f, 0, 0);
                }
            else
                {
                Sprite_zizhi1.transform.localPosition = new Vector3(198f, 0, 0);
                }
            }
        public void OnDestroy()
            {
            mTransform = null;
            labelTile = null;
            labelValue = null;
            }
        }

    }
