// Stand-in for the outside assembly that holds Enterprise.UpdaterPDK.Interfaces: only the members
// this library calls, written from its callers.
using System;

namespace Enterprise.UpdaterPDK.Interfaces
{
    /// <summary>
    /// The updater's configuration as the caller sets it.
    /// </summary>
    public class UpdaterConfig
    {
        public string ApplicationName { get; set; }

        public Guid InstallationId { get; set; }

        public string UserInstructionSet { get; set; }

        public Version Version { get; set; }

        public BasesParameters BasesParameters { get; set; }
    }

    public class BasesParameters
    {
        public bool UseStorage { get; set; }
    }

    public class UpdateParameters
    {
    }

    public interface IEnviromentSettingsEditor
    {
    }

    /// <summary>
    /// Receives the messages and results that the native updater publishes.
    /// </summary>
    public interface IUpdateProgressManagedObserver
    {
        void PublishMessage(int code, string defaultLocalization, string param1, string param2);

        void PublishResult(int code, string defaultLocalization);
    }
}
