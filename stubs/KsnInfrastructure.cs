// Stand-in for the outside assembly that holds Enterprise.AI.Interop.KsnInfrastructure, the base
// of UpdaterInfrastructure: it keeps the proxy settings and takes part in the dispose pattern.
using System;
using Enterprise.AI.Interfaces;

namespace Enterprise.AI.Interop
{
    public class KsnInfrastructure : IDisposable
    {
        public ProxySettings ProxySettings { get; private set; }

        public void SetProxySettings(ProxySettings proxySettings)
        {
            ProxySettings = proxySettings;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
