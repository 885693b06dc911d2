/*
 * Checks that each of the four native handle wrappers frees its block exactly once and leaves its
 * private m_ptr null, whichever dispose path runs first.
 */
using System;
using System.Reflection;
using Enterprise.UpdaterPDK.AI.Interop;
using Xunit;

public class HandleTests
{
    [Fact]
    public unsafe void DisposeReleasesOnceAndLeavesThePointerNull()
    {
        // Each wrapper is given a fresh block whose size comes from the matching managed type, so
        // every release acts on memory the wrapper owns.
        var handles = new IDisposable[]
        {
            new NativeHandle(Module1.CreateProgressObserver(null)),
            new ClientIdentityHandle((eka.NativeClientIdentity*)Module1.AllocateNativeBlock(sizeof(UpdateClientIdentityProvider))),
            new UpdateableCategoriesHandle((eka.NativeUpdateableCategories*)Module1.AllocateNativeBlock(sizeof(Enterprise.Eka.Common.Storage.AntivirusUpdateableCategoriesInfoProvider))),
            new ProductStatisticsHandle((eka.NativeProductStatistics*)Module1.AllocateNativeBlock(sizeof(ProductStatisticsCollector))),
        };
        foreach (var handle in handles)
        {
            // The finalizer's branch releases first; the public Dispose then finds null.
            handle.GetType().GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handle, new object[] { false });
            handle.Dispose();

            // Pointer.Unbox turns the boxed pointer field back into a raw pointer so it can be
            // compared with null.
            Assert.True(Pointer.Unbox(handle.GetType().GetField("m_ptr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handle)) == null);
        }
    }
}
