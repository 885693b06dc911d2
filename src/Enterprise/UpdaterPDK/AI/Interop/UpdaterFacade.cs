/*
 * Wraps an updater infrastructure for the interop layer and owns two native progress observers,
 * one for regular updates and one for self-updates, each built from a managed observer in the
 * constructor. Config must be assigned before Initialize, which passes the config to the
 * infrastructure as client identity and then forwards its storage flag. Dispose releases both
 * native observers.
 */
using System;
using Enterprise.AI.Interfaces;
using Enterprise.Eka.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;


namespace Enterprise.UpdaterPDK.AI.Interop
{
    public sealed class UpdaterFacade : IUpdaterFacade, IDisposable
    {
        #region Private fields

        private IUpdaterInfrastructure m_infrastructure;
        private IEnviromentSettingsEditor m_enviromentSettingsEditor;
        
        private readonly NativeHandle m_updateProgressObserver;
        private readonly NativeHandle m_selfUpdateProgressObserver;
        
        private UpdaterConfig m_config;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the native update and self-update progress observers, which forward to the
        /// given managed observers.
        /// </summary>
        public unsafe UpdaterFacade(IUpdaterInfrastructure infrastructure, IEnviromentSettingsEditor enviromentSettingsEditor, IUpdateProgressManagedObserver updateProgressObserver, IUpdateProgressManagedObserver selfUpdateProgressObserver)
        {
            m_infrastructure = infrastructure;
            m_enviromentSettingsEditor = enviromentSettingsEditor;
            // Each NativeHandle owns the native observer pointer and releases its reference when
            // disposed or finalized.
            m_updateProgressObserver = new NativeHandle(Module1.CreateProgressObserver(updateProgressObserver));
            m_selfUpdateProgressObserver = new NativeHandle(Module1.CreateProgressObserver(selfUpdateProgressObserver));
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Write-only; Initialize hands the stored value to the infrastructure.
        /// </summary>
        public UpdaterConfig Config
        {
            set
            {
                this.m_config = value;
            }
        }

        /// <summary>
        /// Forwards only the UseStorage flag, so the infrastructure sees true or false and nothing
        /// else from the bases parameters.
        /// </summary>
        private void SetStorageEnabledState(BasesParameters basesParameters)
        {
            bool isStorageEnabled = basesParameters.UseStorage;

            m_infrastructure.SetStorageEnabledState(isStorageEnabled);
        }

        #endregion

        /// <summary>
        /// If Config was never set, m_config is null and reading BasesParameters throws
        /// NullReferenceException after SetClientIdentity has already run.
        /// </summary>
        public void Initialize()
        {
            m_infrastructure.SetClientIdentity(m_config);
            SetStorageEnabledState(m_config.BasesParameters);
        }

        #region IDisposable

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void Dispose(bool disposing)
        {
            // With false nothing is released here; each NativeHandle's own finalizer then releases
            // its pointer.
            if (disposing)
            {
                // The finally makes sure the update observer is released even if releasing the
                // self-update observer throws.
                try
                {
                    m_selfUpdateProgressObserver.Dispose();
                }
                finally
                {
                    m_updateProgressObserver.Dispose();
                }
            }
        }

        #endregion

        #region IDisposable Implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
