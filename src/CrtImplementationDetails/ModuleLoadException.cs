using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Raised when the module's native part fails to load.
	/// </summary>
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
