using System;
using System.Reflection;
using Enterprise.UpdaterPDK.AI.Interop;
using Enterprise.UpdaterPDK.Interfaces;

// A caller's part: filters, then an infrastructure and a facade whose update observer the
// native updater's part (played here once) publishes a message and a result through.
internal static class Program
{
    private sealed class ConsoleProgressObserver : IUpdateProgressManagedObserver
    {
        public void PublishMessage(int code, string defaultLocalization, string param1, string param2)
        {
            Console.WriteLine("message {0}: {1} ({2}, {3})", code, defaultLocalization, param1, param2);
        }

        public void PublishResult(int code, string defaultLocalization)
        {
            Console.WriteLine("result {0}: {1}", code, defaultLocalization);
        }
    }

    private static unsafe void Main()
    {
        var config = new UpdaterConfig
        {
            ApplicationName = "Example",
            InstallationId = Guid.NewGuid(),
            UserInstructionSet = "x64",
            Version = new Version(1, 2, 3, 4),
            BasesParameters = new BasesParameters { UseStorage = true },
        };
        Console.WriteLine(UpdaterFiltersBuilder.BuildFilters(config, new[] { "Bases", "Engine" }, false));
        Console.WriteLine(UpdaterFiltersBuilder.BuildFiltersForSelfUpdater(config));
        Console.WriteLine(UpdaterFiltersBuilder.BuildFiltersForKsc(config.ApplicationName, new[] { "Bases" }));

        var observer = new ConsoleProgressObserver();
        using (var infrastructure = new UpdaterInfrastructure())
        using (var facade = new UpdaterFacade(infrastructure, null, observer, observer))
        {
            facade.Config = config;
            facade.Initialize();

            // The native updater holds the update observer and calls its IUpdateProgressObserver
            // part, 12 bytes in; each text argument is a block whose first word is the text.
            var handle = (NativeHandle)typeof(UpdaterFacade).GetField("m_updateProgressObserver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(facade);
            var part = (Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver*)((byte*)handle.Unwrap() + 12);
            fixed (char* downloading = "Downloading", file = "bases.dat", size = "42 KB", finished = "Update finished")
            {
                char* message = downloading, param1 = file, param2 = size, result = finished;
                Module1.PublishMessage(part, 1, (eka.types.wide_string*)&param1, (eka.types.wide_string*)&param2, (eka.types.wide_string*)&message);
                Module1.PublishResult(part, 0, (eka.types.wide_string*)&result);
            }
        }
    }
}
