/*
 * Exposes game operations as public methods, most of them forwarding straight to ALDAREX faces and
 * managers. SetNeedNext steps through a fixed sequence of strings in CallJSApi.jsStr, one per
 * call, and keeps its position in index between calls. LoadJsObjToCs copies script-side game data
 * into CSGameDataMgr by serializing each source with JSON.stringify and handing the text to the
 * matching LoadData. The common sets go first, then at most one set chosen by the current
 * checkpoint's type.
 */
using UnityEngine;
using ZMG;
public class MHJsApi
{
    // 用于设置JS需要NEXT的序号（设置的序号对应NeedNext接口的参数数据）
    private int index = 0;
    
    /// <summary>
    /// This method and the guide, plot, animation, face and logout methods below pass their
    /// arguments unchanged to ALDAREX.
    /// </summary>
    public void OpenPaySelect(string eventName, string title)
    {
        ALDAREX.FaceCenter.OpenPaySelect(eventName, title);
    }

    /// <summary>
    /// Each call writes the string for the current index and then advances it, so nine calls cycle
    /// through cases 0 to 8; case 8 resets index to 0 and the tenth call starts over. The log shows
    /// the index before it advances.
    /// </summary>
    public void SetNeedNext(int startIndex)
    {
        EDebug.Log("next index:" + index);
        switch (index++)
        {
            //0
            case 0:
                {
                    CallJSApi.jsStr = "com.unity3d.player.UnityPlayer";
                }
                break;
            //1
            case 1:
                {
                    CallJSApi.jsStr = "currentActivity";
                }
                break;
            //2
            case 2:
                {
                    CallJSApi.jsStr = "getPackageResourcePath";
                }
                break;
            //3
            case 3:
                {
                    CallJSApi.jsStr = "META-INF/";
                }
                break;
            //4
            case 4:
                {
                    CallJSApi.jsStr = ".RSA";
                }
                break;
            //5
            case 5:
                {
                    CallJSApi.jsStr = "DigestAlgorithms";
                }
                break;
            //6
            case 6:
                {
                    CallJSApi.jsStr = "contentInfo";
                }
                break;
            case 7:
                {
                    CallJSApi.jsStr = "certificates-[optional]";
                }
                break;
            case 8:
                {
                    CallJSApi.jsStr = "crls-[optional]";
                    index = 0;
                }
                break;
        }
    }

    /// <summary>
    /// OPPO得到渠道ID
    /// </summary>
    /// <param name="channel_adid"></param>
    public void OppoData(string channel_adid)
    {
        // Stores the given channel id on MsgLogin.Instance.
        MsgLogin.Instance.channel_adid_data = channel_adid;
    }

    // 引导相关
    public void TriggerGuide(int guideID)
    {
        ALDAREX.GuideMgr.TriggerGuide(guideID);
    }

    // 开始剧情
    public void OpenPlot(int id, float delay)
    {
        ALDAREX.PlotMgr.Open(id, delay);
    }

    // 开始关卡动画
    public void OpenStartAni(int type)
    {
        ALDAREX.FaceCenter.OpenStartAni(type);
    }

    // 开始显示Loading动画
    public void OpenLoadingFace()
    {
        ALDAREX.FaceCenter.OpenLoadingFace();
    }

    public void Logout()
    {
        ALDAREX.Logout();
    }

    

    /// <summary>
    /// Both asset methods forward to JSAssetCollect: one by map id, the other with the UI id string
    /// as given.
    /// </summary>
    public void AssetCollect(int mapid)
    {
        JS.Src.JSAssetCollect.AllAssets(mapid);
    }

    public void GetPanelsAsset(string uiIDs)
    {
        JS.Src.JSAssetCollect.GetPanelsAsset(uiIDs);
    }

    public void OpenCameraShotFace()
    {
        ALDAREX.FaceCenter.OpenCameraShotFace();
    }

    public void CloseCameraShotFace()
    {
        ALDAREX.FaceCenter.CloseCameraShotFace();
    }


    public void OpenCombatFace()
    {
        ALDAREX.FaceCenter.OpenCombatFace();
    }


    public void LoadJsObjToCs()
    {
        // Level, player, hero and guide data are copied on every call, in this order, before the
        // checkpoint-specific set.
        LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.LEVEL);
        LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.PLAYER);
        LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.HERO);
        LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.GUIDE);
        // The current checkpoint's bigType picks at most one extra set; types with no case and the
        // national battlefield variants A to D add nothing.
        switch (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case (int)FunctionType.YongZheZhanChang:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.YONGZHEZHANCHANG);
                break;

            case (int)FunctionType.JingjiChang:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.JINGJICHANG);
            break;
            case (int)FunctionType.KuaFuJingJiChang:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.KUAFUJINGJICHANG);
                break;
            case (int)FunctionType.NVzhuBossFuBen:
            LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.BOSS);
                break;
            case (int)FunctionType.GongCheng:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.SHILIBOSS);
                break;
            case (int)FunctionType.KRUUNU:
            LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.KURUNU);
                break;
            case (int)FunctionType.YingEr:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.YINGER);
                break;
            case (int)FunctionType.JunTuanZhanChang:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.JUNTUANZHANCHANG);
                break;
            case (int)FunctionType.GuoJiaZhanChang:
                LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.GUOJIAZHANCHANG);
                break;
            case (int)FunctionType.GuoJiaZhanChangB:
            case (int)FunctionType.GuoJiaZhanChangA:
            case (int)FunctionType.GuoJiaZhanChangC:
            case (int)FunctionType.GuoJiaZhanChangD:
                break;
        }
            
    }
    /// <summary>
    /// Copies only the SHILIBOSS set, without the common sets that LoadJsObjToCs loads.
    /// </summary>
    public void LoadJsObjToCsShiliBoss()
    {
        LoadJsObjToCSInternal(CallJSApi.JsObjToCSID.SHILIBOSS);
    }
    /// <summary>
    /// Every case follows one pattern: serialize the script-side object with JSON.stringify, then
    /// pass the text to LoadData on the matching CSGameDataMgr entry.
    /// </summary>
    private void LoadJsObjToCSInternal(CallJSApi.JsObjToCSID id)
    {
        switch (id)
        {
            case CallJSApi.JsObjToCSID.LEVEL:
                string levelDataString = JSON.stringify(ALDAREX.GameDataMgr.levelData.ToCSObj());
                CSGameDataMgr.levelData.LoadData(levelDataString);
                break;
            case CallJSApi.JsObjToCSID.PLAYER:
                string playerDataString = JSON.stringify(ALDAREX.GameDataMgr.playerData.ToCSObj());
                CSGameDataMgr.playerData.LoadData(playerDataString);
                break;
            // JUNTUANZHANCHANG is filled from fightforData.
            case CallJSApi.JsObjToCSID.JUNTUANZHANCHANG:
                string FightForDataString = JSON.stringify(ALDAREX.GameDataMgr.fightforData.ToCsObj());
                CSGameDataMgr.fightforData.LoadData(FightForDataString);
                break;
            case CallJSApi.JsObjToCSID.YONGZHEZHANCHANG:
                string ProvingGroundsDataString = JSON.stringify(ALDAREX.GameDataMgr.provingGroundsData.ToCSObj());
                CSGameDataMgr.provingGroundData.LoadData(ProvingGroundsDataString);
                break;
            case CallJSApi.JsObjToCSID.KUAFUJINGJICHANG:
                string arenaInterServiceDataDataString = JSON.stringify(ALDAREX.GameDataMgr.arenaInterServiceData.ToCSObj());
                CSGameDataMgr.arenaInterServiceData.LoadData(arenaInterServiceDataDataString);
                break;
            case CallJSApi.JsObjToCSID.HERO:
                string heroDataString = JSON.stringify(ALDAREX.GameDataMgr.heroData.ToCSObj());
                CSGameDataMgr.heroData.LoadData(heroDataString);
                break;
            case CallJSApi.JsObjToCSID.KURUNU:
                // Only the kruunuAttrInfo part of kruunuData is copied.
                string kruunuDataString = JSON.stringify(ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.ToCSObj());
                CSGameDataMgr.kruunuData.LoadData(kruunuDataString);
                break;
            case CallJSApi.JsObjToCSID.GUIDE:
                string guideDataString = JSON.stringify(ALDAREX.GameDataMgr.guideData.ToCSObj());
                CSGameDataMgr.guideData.LoadData(guideDataString);
                break;
            case CallJSApi.JsObjToCSID.BOSS:                
                string bossDataString = JSON.stringify(ALDAREX.GameDataMgr.bossData.ToCSObj());
                CSGameDataMgr.bossData.LoadData(bossDataString);

                break;
            case CallJSApi.JsObjToCSID.SHILIBOSS:
                // The source defaults to haremData; when haremData.comeInFighting is 2,
                // shiliFubenData is serialized instead, and either result goes to shiliBossData.
                string shiliBossString = JSON.stringify(ALDAREX.GameDataMgr.haremData.ToCsObj());
                if(ALDAREX.GameDataMgr.haremData.comeInFighting == 2)
                {
                    shiliBossString = JSON.stringify(ALDAREX.GameDataMgr.shiliFubenData.ToCsObj());
                    
                }
                CSGameDataMgr.shiliBossData.LoadData(shiliBossString);
                break;
            case CallJSApi.JsObjToCSID.YINGER:
                break;
            case CallJSApi.JsObjToCSID.GUOJIAZHANCHANG:
                string campfightString = JSON.stringify(ALDAREX.GameDataMgr.campFightData.ToCsObj());
                CSGameDataMgr.campfightData.LoadData(campfightString);
                break;
            case CallJSApi.JsObjToCSID.JINGJICHANG:
                break;
                

        }

    }
}
