/*
 * Carries two causes at once: the primary one as the inner exception and a second one as the
 * nested exception. ToString prints both in labelled blocks, and GetObjectData stores the nested
 * exception in serialization data under the key NestedException.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace CrtImplementationDetails
{
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{		
		private Exception _nestedException;
		/// <summary>
		/// Slots are filled in order: 0 the type, 1 the message, 2 the primary (inner) exception, 3
		/// the nested exception.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{	
			// Reads back the value that GetObjectData stored under the same key.
			_nestedException = (Exception)info.GetValue(nameof(NestedException), typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			_nestedException = nestedException;
		}

		public Exception NestedException
		{
			get => _nestedException;
			set => _nestedException = value;                       
		}		

		public override string ToString()
		{
			string nestedString = NestedException?.ToString() ?? string.Empty;
			string innerString = InnerException?.ToString() ?? string.Empty;
			return string.Format(formatString, GetType(), Message ?? string.Empty, innerString, nestedString);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{               
			base.GetObjectData(info, context);			
			info.AddValue(nameof(NestedException), NestedException, typeof(Exception));
		}
	}
}
