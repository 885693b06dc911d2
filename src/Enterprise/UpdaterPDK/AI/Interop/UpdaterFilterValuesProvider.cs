/*
 * Keeps the installation identifier given to its constructor in a private field.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.AI.Interfaces;


namespace Enterprise.UpdaterPDK.AI.Interop
{
    public sealed class UpdaterFilterValuesProvider
    {
        #region Private fields

        private Guid m_installationId;

        #endregion
        #region Constructor

        public UpdaterFilterValuesProvider(Guid installationId)
        {
            m_installationId = installationId;
        }
      
        #endregion
    }
}
