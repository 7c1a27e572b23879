using System;
using System.Data;

namespace Veldazo
{
	public partial class CommonService
	{
		/// <summary>
		/// Units of the currency to one unit of the local currency on that date: the latest rate on
		/// or before the date; 1 for the local currency (or none).
		/// </summary>
		public decimal GetCurrencyExchangeRate(int currencyOid, DateTime date)
		{
			if (currencyOid == 0 || currencyOid == GetDatabaseManagerDR().DefaultCurrency)
				return 1m;
			DataTable rates = dataAccess.GetDataTable("SELECT ExchangeRate FROM CurrencyExchangeRate WHERE Currency = @Currency AND RateDate <= @Date ORDER BY RateDate DESC",
				"@Currency", currencyOid, "@Date", date.Date.AddDays(1).AddSeconds(-1));
			decimal rate = rates.Rows.Count == 0 ? 0 : HelperObject.ObjectToDecimal(rates.Rows[0][0]);
			if (rate <= 0)
				throw new Exception("There is no exchange rate for currency " + currencyOid + " on or before " + date.ToShortDateString());
			return rate;
		}
	}
}
