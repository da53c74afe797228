/*
 * A row that shows one special attribute locked behind a star level: its name, bonuses, a row of
 * star icons for the required star level, and a tip label placed just after the last visible star.
 * OnAwake caches the labels, the star grid and the grid's children in starArray. The PetUnit
 * overload gets the required star count from the pet and colours the row green once StarLv reaches
 * it. Counts above 7 switch to red star sprites. The config-only overload finds the locking star
 * by scanning upgrade-star configs and always shows the row muted.
 */
using UnityEngine;
using UI;

public class UISpeAttItem:  ItemBase
{
    UILabel labelName;
    UILabel labelAtt;
    UILabel labelTermTip1;
    UILabel labelTermTip2;
    UIGrid gridStar;
    GameObject[] starArray;
    Vector3 tipInitPos;

    Color activeCor = new Color(0, 1, 0);
    Color unActiveCor = new Color(133 / 255f, 115 / 255f, 107 / 255f);
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelAtt = mTransform.Find("Label_att").GetComponent<UILabel>();
        labelTermTip1 = mTransform.Find("Label_term_tip1").GetComponent<UILabel>();
        labelTermTip2 = mTransform.Find("Label_term_tip2").GetComponent<UILabel>();
        gridStar = mTransform.Find("Grid_star").GetComponent<UIGrid>();
        // starArray is sized from the grid's children at awake time, so every update toggles that
        // fixed set of star objects.
        starArray = new GameObject[gridStar.transform.childCount];
        for (int i = 0; i < gridStar.transform.childCount; i++)
        {
            starArray[i] = gridStar.transform.GetChild(i).gameObject;
        }
        // The tip's base position is where it sits after one star. Updates shift it by one
        // cellWidth per additional star.
        tipInitPos = labelTermTip2.transform.localPosition;

    }
    public void UpdateItem(PetUnit pet,JSCPetSpecailAttCfg cfg)
    {
        mTransform.gameObject.SetActive(true);
        labelName.text = EString.EFormat("【{0}】",cfg.name);
        string att = "";
        if(!string.IsNullOrEmpty(cfg.att_key1))
        {
            att += EString.EFormat("{0}: +{1}  ", JSUtil.GetAttributeName(cfg.att_key1), cfg.att_value1);
        }
        if (!string.IsNullOrEmpty(cfg.att_key2))
        {
            att += EString.EFormat("{0}: +{1}", JSUtil.GetAttributeName(cfg.att_key2),cfg.att_value2);
        }
        labelAtt.text = att;

        int starCount = pet.LockStarSpecailAtt(cfg.id);
        // Counts above 7 are drawn as red stars, showing starCount - 7 of them. For example, 9
        // shows 2 red stars (indices 0 and 1).
        if(starCount > 7)  //殷红星
        {
            for (int i = 0; i < starArray.Length; i++)
            {
                starArray[i].GetComponent<UISprite>().spriteName = "star(red)";
                starArray[i].SetActive(i < starCount - 7);
            }
            // (starCount - 8) is the number of red stars minus one. For example, 9 shifts the tip
            // by one cellWidth.
            labelTermTip2.transform.localPosition = new Vector3(tipInitPos.x + gridStar.cellWidth * (starCount - 8), tipInitPos.y, 0);
        }
        else
        {
            for (int i = 0; i < starArray.Length; i++)
            {
                starArray[i].GetComponent<UISprite>().spriteName = "star";
                // For example, starCount 3 shows stars 0 to 2 and shifts the tip 2 cells. A count
                // of 0 shows no stars and moves the tip one cell left of its base.
                starArray[i].SetActive(i < starCount);
                labelTermTip2.transform.localPosition = new Vector3(tipInitPos.x + gridStar.cellWidth * (starCount - 1), tipInitPos.y, 0);
            }
        }
        // The requirement is met when StarLv equals starCount. Only a strictly lower StarLv is
        // inactive.
        if (pet.StarLv < starCount)
        {
            labelName.color = unActiveCor;
            labelAtt.color = unActiveCor;
            labelTermTip1.color = unActiveCor;
            labelTermTip2.color = unActiveCor; 
        }
        else
        {
            labelName.color = activeCor;
            labelAtt.color = activeCor;
            labelTermTip1.color = activeCor;
            labelTermTip2.color = activeCor; 
        }
    }
    public void UpdateItem(JSCPetsCfg pet, JSCPetSpecailAttCfg cfg)
    {
        mTransform.gameObject.SetActive(true);
        labelName.text = EString.EFormat("【{0}】", cfg.name);
        string att = "";
        if (!string.IsNullOrEmpty(cfg.att_key1))
        {
            att += EString.EFormat("{0}: +{1}  ", JSUtil.GetAttributeName(cfg.att_key1), cfg.att_value1);
        }
        if (!string.IsNullOrEmpty(cfg.att_key2))
        {
            att += EString.EFormat("{0}: +{1}", JSUtil.GetAttributeName(cfg.att_key2), cfg.att_value2);
        }
        labelAtt.text = att;

        // Stays 0 if no star in the scanned range locks this attribute. That hides every star and
        // puts the tip one cell left of its base.
        int lockStarLV = 0;
        // Scans PET_MAX_STAR_LV consecutive upgrade-star config ids, starting at the pet's
        // star_start_id.
        for (int i = pet.star_start_id; i < pet.star_start_id + PetsData.PET_MAX_STAR_LV; i++)
        {
            //获得第i星锁定的特殊属性
            if (CfgMgr.Instance.GetPetUpStarCfg(i).lock_specail_att == cfg.id)
            {
                // The id is reduced modulo PET_MAX_STAR_LV to get the star position. A remainder
                // of 0 stands for the last star, so it becomes PET_MAX_STAR_LV. Both branches stop
                // at the first match.
                lockStarLV = i % PetsData.PET_MAX_STAR_LV;
                if (lockStarLV == 0)
                {
                    lockStarLV = PetsData.PET_MAX_STAR_LV;
                    break;
                }
                else
                {
                    break;
                }
            }
        }

        // In this overload the stars are toggled by visibility only. Their sprite names are not
        // set here.
        for (int i = 0; i < gridStar.transform.childCount; i++)
        {
            GameObject star = gridStar.transform.GetChild(i).gameObject;
            star.SetActive(i < lockStarLV);
        }

        labelTermTip2.transform.localPosition = new Vector3(tipInitPos.x + gridStar.cellWidth * (lockStarLV - 1), tipInitPos.y, 0);

        labelName.color = unActiveCor;
        labelAtt.color = unActiveCor;
        labelTermTip1.color = unActiveCor;
        labelTermTip2.color = unActiveCor;
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject, then clears the cached component references.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        labelName = null;
        labelAtt = null;
        labelTermTip1 = null;
        labelTermTip2 = null;
        gridStar = null;
        starArray = null;
    }
}
