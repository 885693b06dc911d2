using Enterprise.AI.Interop;
using Enterprise.Eka.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;

namespace Enterprise.UpdaterPDK.AI.Interop
{
    public sealed class UpdaterInfrastructure : KsnInfrastructure, IUpdaterInfrastructure
    {
		private readonly ClientIdentityHandle m_clientIdentityProvider;
		private readonly UpdateableCategoriesHandle m_updateableCategoriesProvider;
        private readonly ProductStatisticsHandle m_productStatisticsCollector;

        /// <summary>
        /// Creates the three native providers, each owned by its handle until Dispose.
        /// </summary>
        public unsafe UpdaterInfrastructure()
        {
            m_clientIdentityProvider = new ClientIdentityHandle((eka.NativeClientIdentity*)Module1.AllocateNativeBlock(sizeof(UpdateClientIdentityProvider)));
            m_updateableCategoriesProvider = new UpdateableCategoriesHandle((eka.NativeUpdateableCategories*)Module1.AllocateNativeBlock(sizeof(Enterprise.Eka.Common.Storage.AntivirusUpdateableCategoriesInfoProvider)));
            m_productStatisticsCollector = new ProductStatisticsHandle((eka.NativeProductStatistics*)Module1.AllocateNativeBlock(sizeof(ProductStatisticsCollector)));
        } // end of ctor

        /// <summary>
        /// Call this only before disposal, since the categories pointer is cleared then. The cast
        /// assumes the wrapped object is an AntivirusUpdateableCategoriesInfoProvider.
        /// </summary>
        public unsafe void SetStorageEnabledState([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            Module1.SetCategoriesStorageEnabled((Enterprise.Eka.Common.Storage.AntivirusUpdateableCategoriesInfoProvider*)m_updateableCategoriesProvider.op_MemberSelection(), enabled);
        } // end of SetStorageEnabledState(bool)

        /// <summary>
        /// Writes the configured version into the client identity provider as its build number.
        /// </summary>
        public unsafe void SetClientIdentity(UpdaterConfig updaterConfig)
        {
            Module1.SetBuildNumber((UpdateClientIdentityProvider*)m_clientIdentityProvider.op_MemberSelection(), updaterConfig.Version);
        } // end of SetClientIdentity(UpdaterConfig)

		/// <summary>
		/// The handle keeps ownership, so the pointer is valid only until this object is disposed.
		/// </summary>
		public unsafe eka.NativeProductStatistics* GetProductStatisticsCollector()
		{
		        return m_productStatisticsCollector.Unwrap();
		} // end of GetProductStatisticsCollector()

        public void OnDisposing()
        {
        } // end of OnDisposing()

        [HandleProcessCorruptedStateExceptions]
        protected override sealed void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Each step runs in the previous step's finally, so every handle is disposed even
                // if an earlier step throws. A later exception replaces an earlier one.
                try
                {
                    OnDisposing();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_productStatisticsCollector.Dispose();
                        }

                        finally
                        {
                            try
                            {
                                m_updateableCategoriesProvider.Dispose();
                            }

                            finally
                            {
                                m_clientIdentityProvider.Dispose();
                            } // end of finally

                        } // end of finally

                    } // end of finally	

                } // end of finally

            } // end of if	(disposing)
            else
            {
                // On the finalizer path the handles are not touched, since they may already have
                // been finalized.
                base.Dispose(false);
            }

        } // end of Dispose(bool)

    } // end of class UpdaterInfrastructure

} // end of namespace Enterprise.UpdaterPDK.AI.Interop
