using System;
using System.Runtime.Serialization;

namespace Enterprise.UpdaterPDK.AI.Interop
{
    /// <summary>
    /// The exception that is thrown when an updater facade call fails.
    /// </summary>
    [Serializable]
    public class UpdaterFacadeException : Exception
    {
        #region 'ctors'

        /// <summary>
        /// Initializes a new instance of the UpdaterFacadeException class.
        /// </summary>
        /// <param name="info">
        ///     Provides SerializationInfo used when deserializing the current exception.
        /// </param>
        /// <param name="context">
        ///     Provides StreamingContext used when deserializing the current exception.
        /// </param>
        protected UpdaterFacadeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        } //end:ctor()

        /// <summary>
        /// Initializes a new instance of the UpdaterFacadeException class by using 
        /// a specified error message and a reference to the 
        /// inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///     Reference to message to display at time of exception.
        /// </param>
        /// <param name="exception">
        ///     Reference to inner exception.
        /// </param>
        public UpdaterFacadeException(string message, Exception exception) : base(message, exception)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the UpdaterFacadeException class by 
        /// using a specified error message.
        /// </summary>
        /// <param name="message">
        ///     Reference to message to display at time of exception.
        /// </param>
        public UpdaterFacadeException(string message) : base(message)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the UpdaterFacadeException class.
        /// </summary>
        public UpdaterFacadeException()
        {
        }
        #endregion
    } // end of class UpdaterFacadeException
} // end of namespace Enterprise.UpdaterPDK.AI.Interop
