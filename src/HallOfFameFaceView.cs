/*
 * Builds the hall-of-fame carousel of seven hero slots and moves them around a ring. Each
 * HeroViewInfo knows its slot index from 1 to 7, and index alone sets its scale and model yaw
 * through GetSize and GetRotate, wrapping past either end. SetHeroPostions records the seven slot
 * positions, and SetPosition gives each hero the positions of its ring neighbours and optionally
 * shifts every index by one. A caller then moves heroes each frame with UpdateSlerp, snaps them
 * with UpdateState, or resets them with UpdateSize. Two smaller views cache a wrap-content grid
 * and four reward icons.
 */
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using System.Collections.Generic;

public class HallOfFameFaceView : HallOfFameUIPanel
{
    public HeroViewInfo[] heroinfos;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Seven slots map one-to-one onto the panel's hero1 to hero7 widgets. Slots 1, 2 and 7
        // start locked, which shows their label, and slots 3 to 6 start unlocked.
        heroinfos = new HeroViewInfo[7];
        heroinfos[0] = new HeroViewInfo();
        heroinfos[0].hero_go = hero1_go;
        heroinfos[0].herolable_go = herolable1_go;
        heroinfos[0].name_txt = name1_txt;
        heroinfos[0].num_txt = num1_txt;
        heroinfos[0].rank_txt = rank1_txt;
        heroinfos[0].isLock = true;
        heroinfos[0].index = 1;

        heroinfos[1] = new HeroViewInfo();
        heroinfos[1].hero_go = hero2_go;
        heroinfos[1].herolable_go = herolable2_go;
        heroinfos[1].name_txt = name2_txt;
        heroinfos[1].num_txt = num2_txt;
        heroinfos[1].rank_txt = rank2_txt;
        heroinfos[1].isLock = true;
        heroinfos[1].index = 2;

        heroinfos[2] = new HeroViewInfo();
        heroinfos[2].hero_go = hero3_go;
        heroinfos[2].herolable_go = herolable3_go;
        heroinfos[2].name_txt = name3_txt;
        heroinfos[2].num_txt = num3_txt;
        heroinfos[2].rank_txt = rank3_txt;
        heroinfos[2].index = 3;

        heroinfos[3] = new HeroViewInfo();
        heroinfos[3].hero_go = hero4_go;
        heroinfos[3].herolable_go = herolable4_go;
        heroinfos[3].name_txt = name4_txt;
        heroinfos[3].num_txt = num4_txt;
        heroinfos[3].rank_txt = rank4_txt;
        heroinfos[3].index = 4;

        heroinfos[4] = new HeroViewInfo();
        heroinfos[4].hero_go = hero5_go;
        heroinfos[4].herolable_go = herolable5_go;
        heroinfos[4].name_txt = name5_txt;
        heroinfos[4].num_txt = num5_txt;
        heroinfos[4].rank_txt = rank5_txt;
        heroinfos[4].index = 5;

        heroinfos[5] = new HeroViewInfo();
        heroinfos[5].hero_go = hero6_go;
        heroinfos[5].herolable_go = herolable6_go;
        heroinfos[5].name_txt = name6_txt;
        heroinfos[5].num_txt = num6_txt;
        heroinfos[5].rank_txt = rank6_txt;
        heroinfos[5].index = 6;

        heroinfos[6] = new HeroViewInfo();
        heroinfos[6].hero_go = hero7_go;
        heroinfos[6].herolable_go = herolable7_go;
        heroinfos[6].name_txt = name7_txt;
        heroinfos[6].num_txt = num7_txt;
        heroinfos[6].rank_txt = rank7_txt;
        heroinfos[6].isLock = true;
        heroinfos[6].index = 7;

        // Initial scale comes from each slot's index. Models are loaded asynchronously later, so
        // mModel is normally still null at this point.
        for (int i = 0; i < heroinfos.Length; i++)
        {
            heroinfos[i].herolable_go.SetActive(heroinfos[i].isLock);
            heroinfos[i].hero_go.transform.localScale = Vector3.one * heroinfos[i].GetSize(heroinfos[i].index);
            if (heroinfos[i].mModel != null)
            {
                heroinfos[i].mModel.transform.localRotation = Quaternion.Euler(new Vector3(0, heroinfos[i].GetRotate(heroinfos[i].index)));
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (heroinfos != null && heroinfos.Length > 0)
        {
            for (int i = 0; i < heroinfos.Length; i++)
            {
                if (heroinfos[i] != null)
                    heroinfos[i].OnDestory();
            }
        }
        heroinfos = null;
    }
    List<Vector3> points = new List<Vector3>();
    /// <summary>
    /// Local positions of slots 1 to 7 in order. UpdateSize(true, ...) reads entry index - 1, so
    /// this list needs all seven entries.
    /// </summary>
    public List<Vector3> heroPostions = new List<Vector3>();
    /// <summary>
    /// Captures where each slot sits now, then calls SetPosition with state 0. That refreshes the
    /// neighbour targets without changing any index.
    /// </summary>
    public void SetHeroPostions()
    {
        heroPostions.Clear();
        heroPostions.Add(hero1_go.transform.localPosition);
        heroPostions.Add(hero2_go.transform.localPosition);
        heroPostions.Add(hero3_go.transform.localPosition);
        heroPostions.Add(hero4_go.transform.localPosition);
        heroPostions.Add(hero5_go.transform.localPosition);
        heroPostions.Add(hero6_go.transform.localPosition);
        heroPostions.Add(hero7_go.transform.localPosition);
        SetPosition();
    }

    /// <summary>
    /// Neighbour positions wrap around the ring, so hero 7's next is hero 1 and hero 1's previous
    /// is hero 7. They are read from where the neighbours are at the moment of the call. State 1
    /// lowers each index by one and state 2 raises it. Any other value keeps it.
    /// </summary>
    public void SetPosition(int state = 0)
    {
        for (int i = 0; i < heroinfos.Length; i++)
        {
            if (i == heroinfos.Length - 1)
            {
                heroinfos[i].nextPosition = heroinfos[0].hero_go.transform.localPosition;
            }
            else
            {
                heroinfos[i].nextPosition = heroinfos[i + 1].hero_go.transform.localPosition;
            }

            if (i == 0)
            {
                heroinfos[i].prePosition = heroinfos[heroinfos.Length - 1].hero_go.transform.localPosition;
            }
            else
            {
                heroinfos[i].prePosition = heroinfos[i - 1].hero_go.transform.localPosition;
            }

            if (state == 1)
            {
                heroinfos[i].index = heroinfos[i].index - 1;
            }
            else if (state == 2)
            {
                heroinfos[i].index = heroinfos[i].index + 1;
            }
            // Wrapping keeps each index in 1..7, so 0 becomes 7 and 8 becomes 1. UpdateSize then
            // precomputes the sizes and rotations of the neighbouring slots.
            heroinfos[i].index = heroinfos[i].ResetSize(heroinfos[i].index);
            heroinfos[i].UpdateSize();
        }
    }
    
}

/// <summary>
/// Per-slot state for one carousel hero. It holds the widgets, the loaded model, the current slot
/// index and the pre and next targets. Those targets are the position, scale and rotation to move
/// toward when the ring turns one way or the other.
/// </summary>
public class HeroViewInfo
{
    public GameObject hero_go;
    public GameObject herolable_go;
    public UILabel rank_txt;
    public UILabel name_txt;
    public UILabel num_txt;
    public GameObject mModel;
    public Vector3 prePosition;
    public Vector3 nextPosition;
    public Vector3 preSize;
    public Vector3 nextSize;
    public Quaternion preRotate;
    public Quaternion nextRotate;
    public bool isLock;
    public int index;

    public JSCHallofFameBaseCfg hfameBaseCfg;
    public JSCHerosCfg heroCfg;
    public HallOfFameData.MasterInfo masterInfo;



    /// <summary>
    /// The last started model load, kept so that OnDestory can call ClearOnLoad on it before the
    /// references are dropped.
    /// </summary>
    private AssetOperation assetOperation;
    public void OnDestory()
    {
        if (assetOperation != null)
        {
            assetOperation.ClearOnLoad();
        }
        hero_go = null;
        herolable_go = null;
        rank_txt = null;
        name_txt = null;
        num_txt = null;
        mModel = null;
    }


    /// <summary>
    /// A null master hides the slot and leaves all earlier data in place. Otherwise the hero model
    /// and the texts are filled.
    /// </summary>
    public void SetData(HallOfFameData.MasterInfo masterInfo, int rank)
    {
        hero_go.SetActive(masterInfo != null);
        if (masterInfo == null) return;
        this.masterInfo = masterInfo;
        heroCfg = CfgMgr.Instance.GetHerosCfg((int)masterInfo.heroId);
        CreateModel(heroCfg.icon, 230, 180);
        rank_txt.text = JSUtil.FormatUIString(50404,masterInfo.rank);
        name_txt.text = masterInfo.name;
        // The progress text shows level - 1 against max_level, so level 5 of 10 shows 4 and 10.
        // Only a defeated master at max level shows max against max, 10 and 10. An undefeated
        // master at level 10 shows 9 and 10.
        if (masterInfo.defeat == 1 && masterInfo.level == hfameBaseCfg.max_level)
            num_txt.text = JSUtil.FormatUIString(50405,hfameBaseCfg.max_level, hfameBaseCfg.max_level);
        else
            num_txt.text = JSUtil.FormatUIString(50405,masterInfo.level - 1, hfameBaseCfg.max_level);
    }


    /// <summary>
    /// This is called with a fixed scale and a rotation argument, but the yaw actually applied
    /// comes from GetRotate(index) at load time.
    /// </summary>
    public void CreateModel(string modelName,float size,float rotation)
    {
        // The loaded model is renamed to modelName, so asking for the same model again is skipped.
        // A different name destroys the old model before loading the new one.
        if (mModel != null && mModel.name == modelName) return;
        if (mModel != null)
        {
            UnityEngine.Object.Destroy(mModel);
        }
        // In the load callback, every child moves to the UI layer, the model is parented under the
        // slot and scaled, and its BoxCollider is removed. It is then tinted grey, with the larger
        // grey value when locked and the defeat flag passed through, and its particle systems are
        // turned off.
        assetOperation = AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), (ao) =>
         {
             GameObject go = GameObject_Instantiate.Instantiate(ao.GetAsset() as GameObject);
             foreach (var item in go.GetComponentsInChildren<Transform>())
             {
                 item.gameObject.layer = LayerMask.NameToLayer("UI");
             }
             go.transform.parent = hero_go.transform;
             go.transform.name = modelName;
             go.transform.localScale = new Vector3(size, size, size);
             go.transform.localPosition = Vector3.zero;
             go.transform.localRotation = Quaternion.Euler(new Vector3(0, GetRotate(index)));
             UnityEngine.Object.Destroy(go.GetComponent<BoxCollider>());
             mModel = go;
             Color color = new Color(0.23529412f, 0.23529412f, 0.23529412f, 1);
             if (isLock)
                 color = new Color(0.5882353f, 0.5882353f, 0.5882353f, 1);
             bool defeat = masterInfo == null ? false : masterInfo.defeat == 1;
             JSUtil.ChangeShader(mModel, color, defeat, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
             foreach (var particle in go.GetComponentsInChildren<ParticleSystem>())
             {
                 particle.gameObject.SetActive(false);
             }
         });
    }

    /// <summary>
    /// This does nothing until the model has loaded, so isLock and the label stay as they were
    /// before then. Otherwise it stores the lock state and shows the label when locked. It then
    /// re-reads masterInfo from hall-of-fame data by its grade and reapplies the tint with the
    /// fresh defeat flag.
    /// </summary>
    public void ChangeShader(bool isLock)
    {
        if (mModel == null)
        {
            return;
        }
        this.isLock = isLock;
        Color color = new Color(0.23529412f, 0.23529412f, 0.23529412f, 1);
        herolable_go.SetActive(isLock);
        if (isLock)
            color = new Color(0.5882353f, 0.5882353f, 0.5882353f, 1);
        bool defeat = false;
        if (masterInfo != null)
        {
            masterInfo = ALDAREX.GameDataMgr.hallOfFameData.GetMasterInfoByRank((int)masterInfo.grade);
            Debug.Log("masterInfo.grade:==============================================" + masterInfo.grade);
            Debug.Log("masterInfo.defeat:----------------------------------------------" + masterInfo.defeat);
            defeat = masterInfo.defeat == 1;
        }
        JSUtil.ChangeShader(mModel, color, defeat, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
    }

    /// <summary>
    /// isLeft moves the slot toward its next targets, and false moves it toward its previous ones.
    /// Each call covers a fraction deltaTime * speed of the remaining gap, about 0.17 at 60 fps
    /// with speed 10, so the motion eases out over several frames.
    /// </summary>
    public void UpdateSlerp(bool isLeft,float maxZ,float speed = 10f)
    {
        Vector3 targetPosition;
        Vector3 targetSize;
        Quaternion targetRotate;
        if (isLeft)
        {
            targetPosition = nextPosition;
            targetSize = nextSize;
            targetRotate = nextRotate;
        }
        else
        {
            targetPosition = prePosition;
            targetSize = preSize;
            targetRotate = preRotate;
        }
        hero_go.transform.localPosition = Vector3.Slerp(hero_go.transform.localPosition, targetPosition, Time.deltaTime * speed);
        hero_go.transform.localScale = Vector3.Slerp(hero_go.transform.localScale, targetSize, Time.deltaTime * speed);  
        if (mModel != null)
        {
            mModel.transform.localRotation = Quaternion.Slerp(mModel.transform.localRotation, targetRotate, Time.deltaTime * speed);
        }

        // The lock state follows depth: a world z below maxZ counts as locked. It is re-evaluated
        // on every step.
        ChangeShader(hero_go.transform.position.z < maxZ);
    }

    /// <summary>
    /// Jumps straight to the chosen targets, with no shader or lock update.
    /// </summary>
    public void UpdateState(bool isLeft)
    {
        if (isLeft)
        {
            hero_go.transform.localPosition = nextPosition;
            hero_go.transform.localScale = nextSize;
            if (mModel != null)
            {
                mModel.transform.localRotation = nextRotate;
            }
        }
        else
        {
            hero_go.transform.localPosition = prePosition;
            hero_go.transform.localScale = preSize;
            if (mModel != null)
            {
                mModel.transform.localRotation = preRotate;
            }
        }
    }

    /// <summary>
    /// With isRefresh, the slot is placed at heroPostions[index - 1] with the scale and yaw of its
    /// index, so heroPostions must not be null then. In every case it precomputes the neighbour
    /// targets.
    /// </summary>
    public void UpdateSize(bool isRefresh = false, List<Vector3> heroPostions = null)
    {
        if (isRefresh)
        {
            hero_go.transform.localPosition = heroPostions[index - 1];
            hero_go.transform.localScale = Vector3.one * GetSize(index);
            if (mModel != null)
            {
                mModel.transform.localRotation = Quaternion.Euler(new Vector3(0, GetRotate(index)));
            }
        }

        // The neighbour index may be 0 or 8 here, and GetSize and GetRotate wrap it. For index 7,
        // the next scale uses slot 1 (1.0) and the previous scale uses slot 6 (0.8).
        nextSize = Vector3.one * GetSize(index + 1);
        preSize = Vector3.one * GetSize(index - 1);

        nextRotate = Quaternion.Euler(new Vector3(0, GetRotate(index + 1)));
        preRotate = Quaternion.Euler(new Vector3(0, GetRotate(index - 1)));
    }

    /// <summary>
    /// Values above 7 map to 1 and values below 1 map to 7. Anything in range is returned
    /// unchanged.
    /// </summary>
    public int ResetSize(int index)
    {
        if (index > 7)
            return 1;
        if (index < 1)
            return 7;
        return index;
    }

    /// <summary>
    /// Scale is symmetric around the ring: slots 1, 2 and 7 are full size, 3 and 6 are 0.8, and 4
    /// and 5 are 0.7.
    /// </summary>
    public float GetSize(int index)
    {
        index = ResetSize(index);
        switch (index)
        {
            case 1:
            case 2:
            case 7:
                return 1.0f;
            case 3:
            case 6:
                return 0.8f;
            case 4:
            case 5:
                return 0.7f;
            default:
                return 1.0f;
        }
    }

    /// <summary>
    /// The yaw mirrors across the ring: slot 1 gets 180, slots 2 and 7 get -160 and 160, slots 3
    /// and 6 get -105 and 105, and slots 4 and 5 get 0.
    /// </summary>
    public float GetRotate(int index)
    {
        index = ResetSize(index);
        switch (index)
        {
            case 1:
                return 180;
            case 2:
                return -160;
            case 7:
                return 160;
            case 3:
                return -105;
            case 6:
                return 105;
            case 4:
            case 5:
                return 0;
            default:
                return 0;
        }
    }
}

/// <summary>
/// Caches the item grid's MUIWrapContent once on awake and drops it on destroy.
/// </summary>
public class HallOfFamePropInfoFaceView : HallOfFamePropInfoUIPanel
{
    public MUIWrapContent wrapContent;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        wrapContent = ItemGrid_go.GetComponent<MUIWrapContent>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        wrapContent = null;
    }

}

/// <summary>
/// Wraps the three reward icons and the change icon as goods icons. OnDestroy tears them down
/// before dropping the references.
/// </summary>
public class HallOfFameRewardFaceView : HallOfFameRewardUIPanel
{
    public InstanceIconItem item1;
    public InstanceIconItem item2;
    public InstanceIconItem item3;
    public InstanceIconItem changeIcon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        item1 = new InstanceIconItem(icon1_inicon, IconType.Icon_goods);
        item2 = new InstanceIconItem(icon2_inicon, IconType.Icon_goods);
        item3 = new InstanceIconItem(icon3_inicon, IconType.Icon_goods);
        changeIcon = new InstanceIconItem(changeicon_inicon, IconType.Icon_goods);
    }



    public override void OnDestroy()
    {
        base.OnDestroy();
        item1.OnDestroy();
        item2.OnDestroy();
        item3.OnDestroy();
        changeIcon.OnDestroy();
        item1 = null;
        item2 = null;
        item3 = null;
        changeIcon = null;
    }
}
