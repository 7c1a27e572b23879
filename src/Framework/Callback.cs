namespace Veldazo
{
	/// <summary>
	/// Hands the result of a form (a DataSet or a data row) back to the form that opened it.
	/// </summary>
	public delegate void Callback(object callbackObject);
}
