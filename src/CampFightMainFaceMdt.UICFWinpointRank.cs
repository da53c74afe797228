/*
 * Draws one row of the win-point ranking. OnAwake activates the row and caches its slider, name
 * and point labels. UpdateView colours the slider by country, writes the country name and points,
 * and sets the fill to the points divided by sumWinPoint.
 */
using UnityEngine;

public partial class CampFightMainFaceMdt
{
  private class UICFWinpointRank : UI.ItemBase
  {
    private UISprite spriteSlider;
    private UILabel labelName;
    private UILabel labelWinpointNum;
    public override void OnAwake(GameObject viewGO)
    {
      base.OnAwake(viewGO);
      mTransform.gameObject.SetActive(true);
      spriteSlider = mTransform.Find("Sprite_slider").GetComponent<UISprite>();
      labelName = mTransform.Find("Label_country").GetComponent<UILabel>();
      labelWinpointNum = mTransform.Find("Label_winPoint").GetComponent<UILabel>();
    }

    public void UpdateView(COUNTRY country, int winPointNum, int sumWinPoint)
    {
      switch (country)
      {
        case COUNTRY.WEI:
          spriteSlider.spriteName = "shengdianlan";
          break;
        case COUNTRY.SHU:
          spriteSlider.spriteName = "shengdianlv";
          break;
        case COUNTRY.WU:
          spriteSlider.spriteName = "shengdianhong";
          break;
        case COUNTRY.QUN:
          spriteSlider.spriteName = "shengdianhuang";
          break;
      }
      labelName.text = FightForData.GetCountryName(country);
      labelWinpointNum.text = winPointNum.ToString();
      // Guards the division below; when the divisor is positive, 30 points against 60 gives a fill
      // of 0.5.
      if (sumWinPoint <= 0)
      {
        spriteSlider.fillAmount = 0f;
        return;
      }
      spriteSlider.fillAmount = 1f * winPointNum / sumWinPoint;
    }

    public override void OnDestroy()
    {
      // The row's GameObject is destroyed with the item, since each row is created as its own
      // child.
      GameObject.Destroy(mTransform.gameObject);
      base.OnDestroy();
      spriteSlider = null;
      labelName = null;
      labelWinpointNum = null;
    }
  }
}
