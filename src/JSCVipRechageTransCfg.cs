/// <summary>
/// Parses a 91-cell row: an integer id, then desc, currencyType and discount, then 87 cells named
/// by a numeric suffix. Only id goes through int.Parse. Every other cell, discount included, is
/// stored as unparsed text, so an empty or non-numeric currency cell is accepted and any conversion
/// is left to whoever reads the field. One cursor reads the cells in statement order, so the column
/// layout is exactly the order of the assignments.
/// </summary>
public class JSCVipRechageTransCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		// Apart from a row shorter than 91 cells, a bad id is the only way this Init throws,
		// because id is the only parsed cell.
		this.id = int.Parse(_info[num++]);
		this.desc = _info[num++];
		this.currencyType = _info[num++];
		// discount is read as text like the currency cells, so a value such as 0.8 is never
		// converted here and the decimal separator does not matter in Init.
		this.discount = _info[num++];
		// The currency fields start at cell 4, and their suffixes do not map to positions by a
		// fixed step. Suffixes rise by 100 from 99 to 4999 (cells 4 to 53), then by 500 from 5499
		// to 9999 (cells 54 to 63).
		this.currency99 = _info[num++];
		this.currency199 = _info[num++];
		this.currency299 = _info[num++];
		this.currency399 = _info[num++];
		this.currency499 = _info[num++];
		this.currency599 = _info[num++];
		this.currency699 = _info[num++];
		this.currency799 = _info[num++];
		this.currency899 = _info[num++];
		this.currency999 = _info[num++];
		this.currency1099 = _info[num++];
		this.currency1199 = _info[num++];
		this.currency1299 = _info[num++];
		this.currency1399 = _info[num++];
		this.currency1499 = _info[num++];
		this.currency1599 = _info[num++];
		this.currency1699 = _info[num++];
		this.currency1799 = _info[num++];
		this.currency1899 = _info[num++];
		this.currency1999 = _info[num++];
		this.currency2099 = _info[num++];
		this.currency2199 = _info[num++];
		this.currency2299 = _info[num++];
		this.currency2399 = _info[num++];
		this.currency2499 = _info[num++];
		this.currency2599 = _info[num++];
		this.currency2699 = _info[num++];
		this.currency2799 = _info[num++];
		this.currency2899 = _info[num++];
		this.currency2999 = _info[num++];
		this.currency3099 = _info[num++];
		this.currency3199 = _info[num++];
		this.currency3299 = _info[num++];
		this.currency3399 = _info[num++];
		this.currency3499 = _info[num++];
		this.currency3599 = _info[num++];
		this.currency3699 = _info[num++];
		this.currency3799 = _info[num++];
		this.currency3899 = _info[num++];
		this.currency3999 = _info[num++];
		this.currency4099 = _info[num++];
		this.currency4199 = _info[num++];
		this.currency4299 = _info[num++];
		this.currency4399 = _info[num++];
		this.currency4499 = _info[num++];
		this.currency4599 = _info[num++];
		this.currency4699 = _info[num++];
		this.currency4799 = _info[num++];
		this.currency4899 = _info[num++];
		this.currency4999 = _info[num++];
		this.currency5499 = _info[num++];
		this.currency5999 = _info[num++];
		this.currency6499 = _info[num++];
		this.currency6999 = _info[num++];
		this.currency7499 = _info[num++];
		this.currency7999 = _info[num++];
		this.currency8499 = _info[num++];
		this.currency8999 = _info[num++];
		this.currency9499 = _info[num++];
		this.currency9999 = _info[num++];
		// From 10999 the steps are uneven: 10999 to 24999 fill cells 64 to 80, with 12499 and
		// 17499 inserted between the thousand steps. A new suffix must therefore be placed by
		// column, not by arithmetic.
		this.currency10999 = _info[num++];
		this.currency11999 = _info[num++];
		this.currency12499 = _info[num++];
		this.currency12999 = _info[num++];
		this.currency13999 = _info[num++];
		this.currency14999 = _info[num++];
		this.currency15999 = _info[num++];
		this.currency16999 = _info[num++];
		this.currency17499 = _info[num++];
		this.currency17999 = _info[num++];
		this.currency18999 = _info[num++];
		this.currency19999 = _info[num++];
		this.currency20999 = _info[num++];
		this.currency21999 = _info[num++];
		this.currency22999 = _info[num++];
		this.currency23999 = _info[num++];
		this.currency24999 = _info[num++];
		// The last ten suffixes step by 5000 from 29999 to 49999 (cells 81 to 85), then by 10000
		// from 59999 to 99999 (cells 86 to 90).
		this.currency29999 = _info[num++];
		this.currency34999 = _info[num++];
		this.currency39999 = _info[num++];
		this.currency44999 = _info[num++];
		this.currency49999 = _info[num++];
		this.currency59999 = _info[num++];
		this.currency69999 = _info[num++];
		this.currency79999 = _info[num++];
		this.currency89999 = _info[num++];
		// currency99999 is cell 90, the final one read, and any cells after it are ignored.
		this.currency99999 = _info[num++];
	}

	public int id;

	public string desc;

	public string currencyType;

	public string discount;

	public string currency99;

	public string currency199;

	public string currency299;

	public string currency399;

	public string currency499;

	public string currency599;

	public string currency699;

	public string currency799;

	public string currency899;

	public string currency999;

	public string currency1099;

	public string currency1199;

	public string currency1299;

	public string currency1399;

	public string currency1499;

	public string currency1599;

	public string currency1699;

	public string currency1799;

	public string currency1899;

	public string currency1999;

	public string currency2099;

	public string currency2199;

	public string currency2299;

	public string currency2399;

	public string currency2499;

	public string currency2599;

	public string currency2699;

	public string currency2799;

	public string currency2899;

	public string currency2999;

	public string currency3099;

	public string currency3199;

	public string currency3299;

	public string currency3399;

	public string currency3499;

	public string currency3599;

	public string currency3699;

	public string currency3799;

	public string currency3899;

	public string currency3999;

	public string currency4099;

	public string currency4199;

	public string currency4299;

	public string currency4399;

	public string currency4499;

	public string currency4599;

	public string currency4699;

	public string currency4799;

	public string currency4899;

	public string currency4999;

	public string currency5499;

	public string currency5999;

	public string currency6499;

	public string currency6999;

	public string currency7499;

	public string currency7999;

	public string currency8499;

	public string currency8999;

	public string currency9499;

	public string currency9999;

	public string currency10999;

	public string currency11999;

	public string currency12499;

	public string currency12999;

	public string currency13999;

	public string currency14999;

	public string currency15999;

	public string currency16999;

	public string currency17499;

	public string currency17999;

	public string currency18999;

	public string currency19999;

	public string currency20999;

	public string currency21999;

	public string currency22999;

	public string currency23999;

	public string currency24999;

	public string currency29999;

	public string currency34999;

	public string currency39999;

	public string currency44999;

	public string currency49999;

	public string currency59999;

	public string currency69999;

	public string currency79999;

	public string currency89999;

	public string currency99999;
}
