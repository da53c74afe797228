/*
 * Shows one pet config in detail: name, grade, chip progress, a 3D model drawn to a texture, and a
 * right-hand area with an info tab (0) and a get-way tab (1). SetData supplies petCfg and the
 * starting tab, and OnOpen reads petCfg at once. Tab content is loaded asynchronously on first use
 * and cached per tab in contentItemDic, while isLocking ignores tab clicks until the load ends.
 * EV_PET_INFO refreshes the labels while the face is open.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using TogContentItemUI;

/// <summary>
/// 宠物查看界面管理
/// </summary>
public class PetLookInfoFaceMdt : MediatorBase<PetLookInfoUIPanel>
{
    #region 
    JSCPetsCfg petCfg;
    public void SetData(JSCPetsCfg cfg, int tog)
    {
        petCfg = cfg;
        curToggle = tog;
    }
    /// <summary>
    /// Reads floats from petCfg.offset_pos; the config needs at least three values for x, y and z.
    /// </summary>
    Vector3 offsetPos
    {
        get
        {
            float[] args = JSUtil.GetArticle_Float(petCfg.offset_pos);
            return new Vector3(args[0], args[1], args[2]);
        }
    }
    Vector3 offsetRat
    {
        get
        {
            float[] args = JSUtil.GetArticle_Float(petCfg.offset_rat);
            // The y rotation is shifted by -180, e.g. a configured 30 becomes -150.
            return new Vector3(args[0], args[1]- 180  , args[2]);
        }
    }  
    
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.PetLookInfoFace); } }
    public override int needPanelNum { get { return 5; } }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_getWay_go).onClick = OnClickGetwayBtn;
        UIEventListener.Get(view.Button_info_go).onClick = OnClickInforBtn;
        UIEventListener.Get(view.Texture_pet_fbx.gameObject).onClick = OnClickFbxBtn;
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_PET_INFO", UpdatePanel);

        // Binds the texture to the Texture1 display slot before the model is attached to that
        // slot; OnClose unbinds it.
        view.Texture_pet_fbx.Bind(UIModelDisplayType.Texture1);

        // The close button panel sits four depths above this face's panel.
        view.Panel_close_pn.depth= view.panel.depth + 4;
        // Clears any lock left by a load that was still running when the face last closed.
        isLocking = false;
        // The model loads asynchronously; LoadModelFinish places it and starts its animation when
        // it is ready.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Texture1, petCfg.id, LoadModelFinish);
        LoadContentItem();
        UpdatePanel(null);
        UpdateTogSeleteState();
    }

    

    public override void OnClose()
    {        
        ZEventCenter.RemoveEventListener("EV_PET_INFO", UpdatePanel);
        view.Texture_pet_fbx.UnBind();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TogContentMediator.ClearItemBase(contentItemDic);
    }
    
    void UpdatePanel(ZEvent ev)
    {

        PetsData.SetPetName(view.Label_name_txt, petCfg.name, petCfg.quatily, petCfg.train_level);
        PetsData.SetGrade(view.Sprite_Quality_sp,view.Sprite_Quality02_sp,petCfg.intel);
        PropUnit pt = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petCfg.compose_chipId); ;
        // Same held/needed fill as the chip row, e.g. 3 of 10 gives 0.3.
        view.Sprite_chipNum_sp.fillAmount = 1f * pt.num / petCfg.compose_chip_num;
        view.Label_ChipNum_txt.text = EString.EFormat("{0}/{1}", pt.num, petCfg.compose_chip_num);
    }

    /// <summary>  
    /// 宠物内容 0为信息
    /// 1为获得方式
    /// </summary>
    int curToggle;
    Dictionary<int, TogContentMediator> contentItemDic = new Dictionary<int, TogContentMediator>();
    void UpdateTogSeleteState()
    {
        view.Sprite_info_selete_sp.gameObject.SetActive(curToggle == 0);
        view.Sprite_getway_selete_sp.gameObject.SetActive(curToggle == 1);
        // The selected tab's label uses the first gradient pair and the other tab's label uses the
        // second pair.
        Color topC = new Color(0xff / 255f, 0xff / 255f, 0xff / 255f);
        Color bottomC = new Color(0xff / 255f, 0xd6 / 255f, 0x70 / 255f);
        Color topCno = new Color(0xe5 / 255f, 0xc6 / 255f, 0xb9 / 255f);
        Color bottomCno = new Color(0x63 / 255f, 0x4e / 255f, 0x41 / 255f);
        view.Label_info_txt.gradientTop = curToggle == 0 ? topC : topCno;
        view.Label_info_txt.gradientBottom = curToggle == 0 ? bottomC : bottomCno;
        view.Label_getway_txt.gradientTop = curToggle == 1 ? topC : topCno;
        view.Label_getway_txt.gradientBottom = curToggle == 1 ? bottomC : bottomCno;
    }

    void LoadModelFinish()
    {
        // Returns early when the model finishes loading but no config is set.
        if (petCfg == null)
        {
            return;
        }
        UIModelDisplayMgr.Instance.SetTransform(offsetPos, offsetRat, UIModelDisplayType.Texture1, petCfg.id, petCfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Texture1, petCfg.id, AnimationRunner.AniType.PetShow);

        // Hooks the texture's SpinWithMouse component to the displayed model so dragging rotates
        // it.
        SpinWithMouse spin = view.Texture_pet_fbx.transform.GetComponent<SpinWithMouse>();
        UIModelDisplayMgr.Instance.RelationSpin(spin, UIModelDisplayType.Texture1, petCfg.id);
    }

    void LoadContentItem()
    {
        // The first visit to a tab creates its content item and loads its prefab; later visits
        // reopen the cached item with the current petCfg.
        if (contentItemDic.ContainsKey(curToggle) == false)
        {
            TogContentMediator item = null;
            switch (curToggle)
            {
                case 0:
                    item = new Pet_chip_infor_tog();
                    break;
                case 1:
                    item = new Pet_chip_getway_tog();
                    break;
            }
            isLocking = true;
            // Captures the tab at request time so the callback stores the item under the tab that
            // started the load, even if curToggle changes meanwhile.
            int loadTog = curToggle;
            Ixlarel.Asset.AssetMgr.LoadAssetAsync(item.Path, (AssetOperation ao) =>
            {
                // Another load already produced this tab: discard this result and only unlock.
                if (contentItemDic.ContainsKey(loadTog))
                {
                    isLocking = false;
                    return;
                }
                GameObject ItagGo = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                GameObject_Hierarchy.ChangeParent(ItagGo, view.Obj_Right_go, true);
                ItagGo.transform.localPosition = item.Pos;
                item.gameobject = ItagGo;
                item.OnInit();
                // The tab content opens one depth above this face's panel.
                item.OpenItem(petCfg, view.panel.depth + 1);
                // Keyed by the toggle that started the load; a tab already added by an earlier
                // load is kept.
                contentItemDic.Add(loadTog, item);
                isLocking = false;
            });
            return;
        }
        contentItemDic[curToggle].OpenItem(petCfg, view.panel.depth + 1);
    }
    bool isLocking = false;
    /// <summary>
    /// Tab clicks are ignored while a content prefab is loading, so a second tab switch cannot
    /// start until the load callback unlocks.
    /// </summary>
    void OnClickInforBtn(GameObject go)
    {
        if (isLocking == true)
        {
             return;
        }
        curToggle = 0;
        LoadContentItem();
        UpdateTogSeleteState();
    }

    void OnClickGetwayBtn(GameObject go)
    {
        if (isLocking == true)
        {
            return;
        }
        curToggle = 1;
        LoadContentItem();
        UpdateTogSeleteState();
    }

    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetLookInofFace();
    }

    void OnClickFbxBtn(GameObject go)
    {
        // Tapping the model replays its PetShow animation.
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Texture1, petCfg.id, AnimationRunner.AniType.PetShow);
    }
    #endregion
}
