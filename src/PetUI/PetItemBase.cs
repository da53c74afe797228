/*
 * Base list item that shows a pet. OnAwake finds the item's child widgets once and wires the
 * background sprite's click to an overridable handler. UpdateItem fills those widgets from a
 * PetUnit, and OnDestroy destroys the item's GameObject and drops the references. OnAwake must run
 * before UpdateItem, because UpdateItem relies on the fields it sets.
 */
using UnityEngine;
using UI;

namespace PetUI
{
    public class PetItemBase : ItemBase
    {
        protected GameObject objOffset;
        protected InstanceIconItem iconItem;
        protected UILabel labelName = null;
        protected UILabel labelLv = null;
        protected UILabel labelPower = null;

        protected GameObject button;

        protected PetUnit petUt;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // Paths are relative to the item root; Transform.Find returns null for a missing
            // child, so a prefab without that child makes the following access throw.
            objOffset = mTransform.Find("Obj_offse").gameObject;

            iconItem = new InstanceIconItem(mTransform.Find("Obj_offse/Obj_iconPos"), IconType.Icon_pet);
            labelName = mTransform.Find("Obj_offse/Label_name").GetComponent<UILabel>();
            labelLv = mTransform.Find("Obj_offse/Label_level_tile/Label_level").GetComponent<UILabel>();
            labelPower = mTransform.Find("Obj_offse/Label_power_tile/Label_power").GetComponent<UILabel>();

            button = mTransform.Find("Obj_offse/SpriteBG").gameObject;
            // This assignment replaces any click handler already on the sprite rather than adding
            // one.
            UIEventListener.Get(button).onClick = OnClickGotoBtn;
        }

        public virtual void UpdateItem(PetUnit ut)
        {
            // A null unit hides the content but leaves petUt holding the previous pet.
            if(ut==null){
                objOffset.SetActive(false);
                return;
            }
            objOffset.SetActive(true);

            petUt = ut;

            // The icon is requested unless an icon exists and a load is in progress. The callback
            // reads the petUt field when it runs, so it styles the pet set most recently.
            if (iconItem.PetIcon == null || iconItem.IsIconLoading == false)
            {
                iconItem.SetIconType((uint)petUt.ItemId, (ui) =>
                {
                    var petIcon = (UI_Icon_pet)ui;
                    petIcon.SetActiveStars((int)petUt.StarLv);
                    if (petUt.awakeLv > 0)
                    {
                        petIcon.SetAwakeLevel(petUt.awakeLv.ToString(),1);
                    }
                    else
                    {
                        petIcon.CloseAwakeLevel();
                    }
                });
            }
            PetsData.SetPetName(labelName, petUt.cfg.name, petUt.cfg.quatily,petUt.cfg.train_level);
            labelLv.text = JSUtil.FormatUIString(5305, petUt.Level);
            labelPower.text = petUt.Power.ToString();

        }

        public override void OnDestroy()
        {
            // Destroy takes effect at the end of the frame, so the fields below can still be
            // cleared.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();

            objOffset = null;
            iconItem.Clear();
            iconItem = null;
            labelName = null;
            labelLv = null;
            labelPower = null;
            button = null;
        }

        protected virtual void OnClickGotoBtn(GameObject go)
        {
        }

    }
}
