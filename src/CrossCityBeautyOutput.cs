
/// <summary>
/// beautyRate holds "id,weight" pairs separated by ';'. The weight of id 0 counts as no drop, so
/// e.g. "0,30;5,70" gives 100 - 30/100*100 = 70, rounded to one decimal. An empty rate gives 0.
/// </summary>
public class CrossCityBeautyOutput
{
	public int crossCityCDropBeautyMainID;

	public int cityType;

	public int occupyTime;

	public string beautyRate;

	public string des;

	public float obtainProbability;

	public void GetObtain()
	{
		float totalWeight = 0f;
		float noneWeight = 0f;
		if (!string.IsNullOrEmpty(beautyRate))
		{
			string[] entries = beautyRate.Split(';');
			foreach (string entry in entries)
			{
				totalWeight += float.Parse(entry.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
				if (int.Parse(entry.Split(',')[0]) == 0)
				{
					noneWeight = float.Parse(entry.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			float probability = JSUtil.MathRound(100f - noneWeight / totalWeight * 100f, 1);
			obtainProbability = probability;
		}
		else
		{
			obtainProbability = 0f;
		}
	}
}
