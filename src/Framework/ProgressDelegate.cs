namespace Veldazo
{
	/// <summary>
	/// Reports the progress of a long task, one line at a time.
	/// </summary>
	public delegate void ProgressDelegate(string message);
}
