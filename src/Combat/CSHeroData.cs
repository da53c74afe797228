// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The fight's copy of the player's fighting heroes.
/// </summary>
public class CSHeroData : CSData<HeroDataCsObj>
{
    public List<HeroUnitCsObj> GetHeroInfos()
    {
        List<HeroUnitCsObj> list = new List<HeroUnitCsObj>();
        if (data != null && data.heroList != null)
        {
            list.AddRange(data.heroList);
        }
        return list;
    }
}
