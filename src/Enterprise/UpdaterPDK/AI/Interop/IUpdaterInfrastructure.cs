/*
 * Extends the infrastructure facade with updater setup: proxy settings, a client identity taken
 * from updater config, a storage enabled switch, and a pointer to a native product statistics
 * collector.
 */
using System.Runtime.InteropServices;
using Enterprise.AI.Interfaces;
using Enterprise.Eka.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;
using eka;

namespace Enterprise.UpdaterPDK.AI.Interop
{
  	public interface IUpdaterInfrastructure : IInfrastructureFacade
    {
		void SetProxySettings(ProxySettings proxySettings);

		void SetClientIdentity(UpdaterConfig updaterConfig);

		void SetStorageEnabledState([MarshalAs(UnmanagedType.U1)] bool enabled);

		unsafe NativeProductStatistics* GetProductStatisticsCollector();

  	} // end of interface IUpdaterInfrastructure

} // end of namespace Enterprise.UpdaterPDK.AI.Interop
