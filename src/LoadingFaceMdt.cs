/*
 * Drives the scene loading screen. OnInit anchors the widgets, picks a background texture set and
 * gathers the loading tips, and optionally tints the progress widgets from a "color_info" text
 * resource. When a scene load starts, it may add a patch texture set after a short delay. Each
 * opening resets the progress bar and shows a random tip. Progress events then move the bar until
 * SCENE_LOAD_OK closes the screen, and each close picks a new random background for the next
 * opening.
 */
using System;
using System.Collections.Generic;
using UI;
using Ixlarel.Asset;
using ZMG;
using CEvent;
using UnityEngine;

public class LoadingFaceMdt : MediatorBase<LoadingFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoadingFace);
        }
    }
    public const string BG_ASSET_PATH = "UI/LoadingUI/LoadingBGAsset.prefab";
    public const string BG_ASSET_DIR = "Misc/loading_bg/";
    public const string BG_ASSET_TARGET_PATH = "loadingBGGO";
    private List<string> tipList = new List<string>();
    private UILabel Percent;

    /// <summary>
    /// Texture set that supplies random backgrounds; AddTextures can extend it later.
    /// </summary>
    private TexturesStaticLoad bgAsset;
    public override void OnInit()
    {
        Percent = view.mTransform.Find("ProgressBar_sdr/Percent").GetComponent<UILabel>();
        view.Texture_BG_tex.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;

        JSUtil.SetAnchor(view.Texture_BG_tex, 434, -352, -2, 2, this.go);
        JSUtil.SetAnchor(view.Sprite_TopBG, 540, 427, -2, 7, this.go);
        JSUtil.SetAnchor(view.Sprite_BottomBG, -326, -541, -2, 7, this.go);
        JSUtil.SetAnchor(view.ForeGround_sp, -512, -540, 2, -2, this.go);
        JSUtil.AddUIAnchorByPixel(view.ProgressBar_sdr.gameObject, UIAnchor.Side.Center, new Vector2(0, -435), this.go); 
        // Starts with the texture set from the already loaded BG_ASSET_PATH prefab and replaces it
        // when a "loadingBGGO" resource is available.
        bgAsset = AssetMgr.GetLoadedAsset<GameObject>(BG_ASSET_PATH).GetComponent<TexturesStaticLoad>();
        if (AssetMgr.LoadResource<TexturesStaticLoad>(BG_ASSET_TARGET_PATH) != null)
        {
            var tTextureLoad = AssetMgr.LoadResource<TexturesStaticLoad>(BG_ASSET_TARGET_PATH);
            var ttextureStaticLoad = tTextureLoad.GetComponent<TexturesStaticLoad>();
            bgAsset = ttextureStaticLoad;
        }

        view.Texture_BG_tex.mainTexture = bgAsset.GetRandomTexture();

        // Registered once here and removed on its first call, so the patch check runs for the
        // first scene load only.
        ZEventCenter.AddEventListener(SceneMgr.SCENE_START_LOAD, OnStartLoadScene);

        //获取提示
        foreach (KeyValuePair<int, JSCLoadingTipsCfg> _kv in CfgMgr.Instance.GetLoadingTipsCfgDic())
        {
            tipList.Add(_kv.Value.tip);
        }
        // Reads comma-separated RGB floats parsed with the invariant culture. For example,
        // "0.2,0.4,0.6" gives Color(0.2, 0.4, 0.6), applied to the bar frame, backdrop and
        // foreground.
        if (ALDAREX.JSSDKMgr.isNewBackGround)
        {
            try
            {
                TextAsset text_asset = AssetMgr.LoadResource<TextAsset>("color_info");
                if (text_asset == null ||
                    string.IsNullOrEmpty(text_asset.text)
                    )
                {
                    // A missing or empty resource leaves the default colours; this return also
                    // ends OnInit, which has nothing after this block.
                    return;
                }
                string[] colorarray1 = text_asset.text.Split(new char[] { ',' });
                view.ProgressBar_sdr.transform.Find("Biankuang").GetComponent<UISprite>().color = new Color(float.Parse(colorarray1[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[2], System.Globalization.CultureInfo.InvariantCulture));
                view.ForeGround_sp.color = new Color(float.Parse(colorarray1[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[2], System.Globalization.CultureInfo.InvariantCulture));
                view.ProgressBar_sdr.transform.Find("Backdrop").GetComponent<UISprite>().color = new Color(float.Parse(colorarray1[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(colorarray1[2], System.Globalization.CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                // Parsing errors, such as fewer than three values, are rethrown unchanged.
                throw;
            }

        }

    }

    private void OnStartLoadScene(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_START_LOAD, OnStartLoadScene);

        // Waits 0.5 s. If the "loadingBGGO" resource is still absent and a patch asset named by
        // VersionMgr exists, it is loaded and its textures are merged into bgAsset.
        BehaviourUtil.JSDelayCall(0.5f, () =>
        {
            if (AssetMgr.LoadResource<TexturesStaticLoad>(BG_ASSET_TARGET_PATH) == null)//还没成功生成的话，加载单个背景补丁
            {
                if (AssetMgr.Exists(BG_ASSET_DIR + VersionMgr.Instance.loadingbgName))
                {
                    AssetMgr.LoadAssetAsync(BG_ASSET_DIR + VersionMgr.Instance.loadingbgName, (ao) =>
                    {
                        TexturesStaticLoad texturesStaticLoad = (ao.GetAsset() as GameObject).GetComponent<TexturesStaticLoad>();
                        bgAsset.AddTextures(texturesStaticLoad);
                    });
                }
            }
        });
    }


    public override void OnOpen()
    {
        ZEventCenter.AddEventListener(SceneMgr.PROGRESS_UPDATE, OnProgressUpdate);
        ZEventCenter.AddEventListener(SceneMgr.SCENE_LOAD_OK, OnLoadOK);
        view.ProgressBar_sdr.value = 0;
        view.ForeGround_sp.fillAmount = 0;
        Percent.text = "0%";
        // Stops the sound whose index is held in config entry 1021.
        int soundIndex = CfgMgr.Instance.GetAllConfigCfg(1021).int_value;
        SoundMgr.StopSound(soundIndex);
        // The thumb stays hidden until OnProgressUpdate passes 10 percent.
        view.Thumb_sp.gameObject.SetActive(false);

        if (VersionMgr.Instance.isReview)
        {
            Debug.Log("当前状态为提审服============>");
            // In this mode the progress bar is hidden, Sprite_sp is shown if it exists, and no tip
            // is chosen.
            view.mTransform.Find("ProgressBar_sdr").gameObject.SetActive(false);
			Transform toto = view.mTransform.Find("Sprite_sp");
            if (toto != null)
            {
                toto.gameObject.SetActive(true);
            }
            return;
        }
        // UnityEngine.Random.Range with ints excludes the upper bound, so any index from 0 to
        // Count-1 can be picked.
        view.loading_txt.text = JSUtil.FormatUIString(tipList[UnityEngine.Random.Range(0, tipList.Count)]);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener(SceneMgr.PROGRESS_UPDATE, OnProgressUpdate);
        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_LOAD_OK, OnLoadOK);
        // A new background is chosen on close, so the next opening shows it straight away.
        view.Texture_BG_tex.mainTexture = bgAsset.GetRandomTexture();
    }

    public override void OnDestroy()
    {
        bgAsset = null;
        base.OnDestroy();
        tipList.Clear();
        Percent = null;
    }

    private void OnLoadOK(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseLoadingFace();
    }

    private void OnProgressUpdate(ZEvent ev)
    {
        // rate is a percentage: 45 gives a value and fill of 0.45 and the text "45%".
        int rate = ((LoadEvent)ev).rate;
        float _rate = rate / 100f;
        view.ProgressBar_sdr.value = _rate;
        view.ForeGround_sp.fillAmount = _rate;
        Percent.text = EString.EFormat("{0}%", rate);

        // The thumb appears once the rate is above 10 percent and is not hidden again until the
        // next OnOpen.
        if (_rate > 0.1)
        {
            view.Thumb_sp.gameObject.SetActive(true);
        }
    }
}
