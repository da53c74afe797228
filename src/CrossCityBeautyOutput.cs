
/// <summary>
/// beautyRate holds "id,weight" pairs split by ';'. Weight with id 0 means no drop.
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
		float num = 0f;
		float num2 = 0f;
		if (!string.IsNullOrEmpty(beautyRate))
		{
			string[] array = beautyRate.Split(';');
			foreach (string text in array)
			{
				num += float.Parse(text.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
				if (int.Parse(text.Split(',')[0]) == 0)
				{
					num2 = float.Parse(text.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			// Chance of getting anything, as a percent to one decimal. For example, 0,30;1,70
			// gives 70. A string without id 0 gives 100.
			float num3 = JSUtil.MathRound(100f - num2 / num * 100f, 1);
			obtainProbability = num3;
		}
		else
		{
			obtainProbability = 0f;
		}
	}
}
