/*
 * Drives UpdaterFacade against native state. It checks that Initialize copies config values into
 * the infrastructure's native providers, that Dispose releases both observer handles, and that
 * calls made on the native observer part reach the managed observer.
 */
using System;
using Enterprise.UpdaterPDK.AI.Interop;
using Enterprise.UpdaterPDK.Interfaces;
using Xunit;
using static TestSupport;

public class FacadeTests
{
    [Fact]
    public unsafe void InitializeAppliesConfig()
    {
        using (var infrastructure = new UpdaterInfrastructure())
        using (var facade = new UpdaterFacade(infrastructure, null, null, null))
        {
            facade.Config = new UpdaterConfig { Version = new Version(3, 4, 5, 6), BasesParameters = new BasesParameters { UseStorage = true } };
            facade.Initialize();

            // The revision, 6, is read as an int 40 bytes into the client identity object, and
            // UseStorage as a byte at offset 4 of the updateable categories object.
            Assert.Equal(6, IntAt(Field<ClientIdentityHandle>(infrastructure, "m_clientIdentityProvider").Get(), 40));
            Assert.Equal(1, *((byte*)Field<UpdateableCategoriesHandle>(infrastructure, "m_updateableCategoriesProvider").Get() + 4));
        }
    }

    [Fact]
    public unsafe void DisposeReleasesBothObservers()
    {
        // With every dependency null, Dispose must still clear both observer handles.
        var facade = new UpdaterFacade(null, null, null, null);
        facade.Dispose();

        Assert.True(Field<NativeHandle>(facade, "m_updateProgressObserver").Unwrap() == null);
        Assert.True(Field<NativeHandle>(facade, "m_selfUpdateProgressObserver").Unwrap() == null);
    }

    [Fact]
    public unsafe void MessageAndResultPublishedOnTheObserverReachTheManagedObserver()
    {
        var observer = new RecordingObserver();
        using (var facade = new UpdaterFacade(null, null, observer, null))
        {
            // The native updater calls the IUpdateProgressObserver part, 12 bytes into the object.
            var part = (UpdateProgressObserver*)((byte*)Field<NativeHandle>(facade, "m_updateProgressObserver").Unwrap() + 12);
            fixed (char* downloading = "Downloading", file = "a.dat", size = "1 KB", done = "Done")
            {
                char* message = downloading, param1 = file, param2 = size, result = done;
                // Each wide_string argument is the address of a local char pointer, so the callee
                // reaches the characters through that pointer. The arguments come in the order
                // param1, param2, message, yet the recorded text puts the message first.
                Module1.PublishMessage(part, 5, (eka.types.wide_string*)&param1, (eka.types.wide_string*)&param2, (eka.types.wide_string*)&message);
                Assert.Equal("5:Downloading:a.dat:1 KB", observer.Last);
                // 0xFFFFFFFD has the same bits as -3, which is how the observer reports it.
                Module1.PublishResult(part, 0xFFFFFFFDu, (eka.types.wide_string*)&result);
                Assert.Equal("-3:Done", observer.Last);
            }
        }
    }
}
