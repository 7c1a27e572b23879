namespace Veldazo
{
	public enum enumAccountTransactionInputTypeSelection
	{
	}
}
