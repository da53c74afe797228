/*
 * Represents one office tile on the contest screen. OnAwake caches the tile's child widgets, and
 * Init fixes which office the tile shows. UpdateView runs on each country switch: it lays out the
 * tile from the hero-station config, fills the holder and salary text, and reloads the office's
 * hero model asynchronously. Clicking the enter button or the model requests the office list and
 * opens the office info screen once the reply event arrives.
 */
using UI;
using Ixlarel.Asset;
using ZMG;
using CEvent;
using UnityEngine;

    public class FightforOfficeItem : ItemBase
    {
        /// <summary>
        /// Prefab path the parent screen instantiates tiles from.
        /// </summary>
        public const string PATH = "UI/FightForUI/FFOfficeItem.prefab";
        public COUNTRY countryType;
        public OFFICE_NAME officeIndex;

        private Transform trmTile;
        private UIButton btnEnter;
        private UISprite spnDitu;
        private UILabel labelOffice;
        private UILabel labelName;
        private UILabel labelSalary;
        private UISprite spnSalary;//铜钱
        /// <summary>
        /// Config for the current country and office. UpdateView sets it, and the async load
        /// callback and LoadModelFinish read it later.
        /// </summary>
        private JSCFightforHeroStationCfg fs;


        /// <summary>
        /// Hero model instantiated for the current office, replaced on each UpdateView.
        /// </summary>
        private GameObject heroModel;//模型

        /// <summary>
        /// 添加组件，加入父级，初始化ui。完成之后调用Init
        /// </summary>
        /// <param name="viewGO"></param>
        public override void OnAwake(GameObject viewGO)
        {
            //打开脚本首先执行的方法
            base.OnAwake(viewGO);


            trmTile = mTransform.Find("Obj_tile");
            btnEnter = trmTile.Find("Button_dekaron").GetComponent<UIButton>();
            spnDitu = trmTile.Find("Sprite_ditu").GetComponent<UISprite>();
            labelOffice = trmTile.Find("Label_office").GetComponent<UILabel>();
            labelName = trmTile.Find("Label_office/Label_name").GetComponent<UILabel>();
            labelSalary = trmTile.Find("Sprite_salaryIcon/Label_salary").GetComponent<UILabel>();
            spnSalary = trmTile.Find("Sprite_salaryIcon").GetComponent<UISprite>();

            UIEventListener.Get(btnEnter.gameObject).onClick = OnClickOpenOfficPanel;

        }

        /// <summary>
        /// 传入此物体要展示的数据，初始化
        /// </summary>
        /// <param name="officeIndex"></param>
        public void Init(OFFICE_NAME officeIndex)
        {
            // Must be called after OnAwake and before UpdateView, since UpdateView uses
            // officeIndex to build the config id.
            this.officeIndex = officeIndex;

        }

        /// <summary>
        /// 这个也是每次打开都会被调用的方法
        /// </summary>
        public void UpdateView(COUNTRY cType)
        {
            this.countryType = cType;

            // Each country has seven stations, so id = (country - 1) * 7 + office. For example, a
            // country value of 2 and office 3 give id 10.
            fs = CfgMgr.Instance.GetFightforHeroStationCfg((int)(countryType - 1) * 7 + (int)officeIndex);

            trmTile.localPosition = new Vector3(fs.uiTile_x, fs.uiTile_y, 0);
            // When uiTile_dic is 1, the enter button moves to x 430 and the backing sprite is
            // pivoted right. Otherwise the button stays at 0 with a left pivot.
            btnEnter.transform.localPosition = new Vector3(fs.uiTile_dic == 1 ? (430) : 0, 0, 0);
            spnDitu.pivot = fs.uiTile_dic == 1 ? UIWidget.Pivot.Right : UIWidget.Pivot.Left;
            spnDitu.SetDimensions(fs.uiTile_len, 116);
            labelOffice.transform.localPosition = new Vector3(fs.uiTile_name_x, 19.87f, 0);
            spnSalary.transform.localPosition = new Vector3(fs.uiTile_salary_x, -21.7f, 0);

           

            FightforOfficeData fod = ALDAREX.GameDataMgr.fightforData.GetOfficeData(countryType,officeIndex);
            // Missing office data is only logged, and the name and salary labels keep their
            // previous text.
            if (fod == null)
            {
                Debug.Log(EString.EFormat("FightForData._officeList中没有国家:{0},官职:{1}的数据", countryType, officeIndex));
            }
            else
            {
                // A single holder's name is shown directly. Otherwise the label shows holders over
                // places: with PlaceNum 3, two holders read "2/3" and none read "0/3".
                if (fod.playerList.Count == 1)
                {
                    labelName.text = fod.playerList[0].name;
                }
                else
                {
                    labelName.text = EString.EFormat("{0}/{1}", fod.playerList.Count, fod.cfg.PlaceNum);
                }
                labelSalary.text = JSUtil.FormatUIString(3824, fod.cfg.Salary);
            }

            labelOffice.text = FightForData.GetOfficeName(countryType, officeIndex);
            //设置位置
            labelName.transform.localPosition = new Vector3(labelOffice.localSize.x + 2, labelName.transform.localPosition.y, labelName.transform.localPosition.z);
            spnSalary.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.SALARY).config.largeIcon;

            //销毁以存在的模型
            if (null != heroModel)
            {
                GameObject.Destroy(heroModel);
                heroModel = null;
            }
            // Captures the hero id at request time. If UpdateView runs again and fs moves to
            // another hero before this load completes, the callback skips the stale result.
            int id = fs.heroId;
            AssetMgr.LoadAssetAsync("CombatUnit/" + ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fs.heroId).ResourcesName + ".prefab",
                (ABLoadOperation.AssetOperation ao) => 
                {
                    if (id == fs.heroId)
                    {
                        LoadModelFinish(ao);
                    }
                });
        }

        private void LoadModelFinish(ABLoadOperation.AssetOperation  ao)
        {

            var _heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fs.heroId);
            // Parents the model under the tile and puts it on the UIHero layer, then applies the
            // config's scale, Y rotation, position and animation.
            heroModel = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
            heroModel.transform.parent = (mTransform);
            NGUITools.SetLayer(heroModel, LayerMask.NameToLayer("UIHero"));
            heroModel.transform.localScale = Vector3.one * fs.scale;
            heroModel.transform.localRotation = Quaternion.Euler(new Vector3(0, fs.rotate_y, 0)); ;
            heroModel.transform.localPosition = new Vector3(fs.pos_x, fs.pos_y, fs.pos_z);

            heroModel.transform.GetComponent<AnimationRunner>().Play(fs.animation, 0, false);

            //给与模型可点击性
            BoxCollider bx = heroModel.transform.GetComponent<BoxCollider>();
            // Gives the model a fixed collider box, 1.8 tall and centred at 0.9, so clicking it
            // opens the same office screen as the button.
            bx.size = new Vector3(1, 1.8f, 1);
            bx.center = new Vector3(0, 0.9f, 0);
            UIEventListener.Get(heroModel).onClick = OnClickOpenOfficPanel;
            JSUtil.ChangeShader(heroModel, _heroUnit.UIShowColor, false, "Custom/HanGuoJueSe", "JusGameShader/Characters/CharactersTemplateWithNormal");

            // Disables every particle system under the model.
            foreach (ParticleSystem item in heroModel.transform.GetComponentsInChildren<ParticleSystem>())
            {
                item.gameObject.SetActive(false);
            }

        }


        private void OnClickOpenOfficPanel(GameObject go)
        {
            //查询是否未开放
            if (ALDAREX.GameDataMgr.fightforData.GetFightForFunctionState() == 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.CONGRATULATIONS, 0, JSUtil.FormatUIString(3892));
                return;
            }

            //查询是否可以展示此界面
            ZEventCenter.AddEventListener("EV_FIGHTFOR_OFFICE_LIST", ResOpenOffice);
            MsgFightfor.Instance.ReqOfficeList(countryType, officeIndex);


        }

        private void ResOpenOffice(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener("EV_FIGHTFOR_OFFICE_LIST", ResOpenOffice);
            // Reads the office data from the shared fightforData only after the reply event has
            // fired.
            ALDAREX.FaceCenter.OpenOfficeInfoFace(ALDAREX.GameDataMgr.fightforData.GetOfficeData(countryType, officeIndex));
        }

        public override void OnDestroy()
        {

            Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
            // Also removes the listener here in case the tile is destroyed before the office-list
            // reply arrives.
            ZEventCenter.RemoveEventListener("EV_FIGHTFOR_OFFICE_LIST", ResOpenOffice);
            trmTile = null;
            btnEnter = null;
            spnDitu = null;
            labelOffice = null;
            labelName = null;
            labelSalary = null;
            spnSalary = null;
            heroModel = null;
        }
    }
