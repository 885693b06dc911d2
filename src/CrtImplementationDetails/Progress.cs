namespace CrtImplementationDetails
{
	/// <summary>
	/// The stage a module's initialization has reached, as the native half records it.
	/// </summary>
	internal enum Progress
	{
	}
}
