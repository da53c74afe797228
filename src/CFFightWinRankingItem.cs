/*
 * Shows one country's win points in the win ranking, with a background sprite and label height
 * chosen by the country's rank. WinPointData carries the country, its accumulated points and a
 * rank, which UpdateView reads to pick the sprite and the position.
 */
using UI;
using UnityEngine;

public class CFFightWinRankingItem : ItemBase
{
    public class WinPointData
    {
        public COUNTRY country;
        public int winPoint;
        private int _rank;
        public int rank
        {
            // A country with no win points always reports rank 3, the last slot, whatever rank was
            // assigned.
            get {
                if (winPoint == 0)
                {
                    return 3;
                }
                return _rank;
            }
            set { this._rank = value; }
        }
        public WinPointData(COUNTRY country, int winPoint = 0)
        {
            this.country = country; this.winPoint = winPoint;
        }

        public void AddWinPoint(int num) {
            winPoint = winPoint + num;
        }
    }

    private UILabel labelCountry;
    private UILabel labelWinpoint;
     private UISprite spriteBj;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelCountry = mTransform.Find("Label_country").GetComponent<UILabel>();
        labelWinpoint = mTransform.Find("Label_winNum").GetComponent<UILabel>();
        spriteBj = mTransform.GetComponent<UISprite>();
    }

    public void UpdateView(WinPointData data)
    {
        labelCountry.text = FightForData.GetCountryName(data.country);
        labelWinpoint.text = EString.EFormat("{0}", data.winPoint);
        // The sprite name comes from the rank plus one, so rank 0 gives phbnr01. MakePixelPerfect
        // then resizes the widget to that sprite's size.
        spriteBj.spriteName = EString.EFormat("phbnr0{0}", data.rank + 1);
        spriteBj.MakePixelPerfect();
        float posy = 0;
        // Ranks outside 0 to 3 leave the country label at height 0.
        switch (data.rank)
        {
            case 0:posy = 537;break;
            case 1: posy = 461; break;
            case 2: posy = 382; break;
            case 3: posy = 302; break;
        }
        labelCountry.transform.localPosition = new Vector3(0, posy, 0);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        labelCountry = null;
        labelWinpoint = null;
        spriteBj = null;
    }
}
