namespace Veldazo
{
	public enum enumPaymentMethod
	{
		Cash,
		Cheque,
		Credit,
		NotSet,
		Unknown,
	}
}
