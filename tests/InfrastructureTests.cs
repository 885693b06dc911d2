/*
 * Drives UpdaterInfrastructure through its public setters and dispose, then reads its private
 * handle fields by reflection to check that each setting reached the native block and that every
 * handle ends up released. The blocks are inspected at raw byte offsets.
 */
using System;
using Enterprise.UpdaterPDK.AI.Interop;
using Enterprise.UpdaterPDK.Interfaces;
using Xunit;
using static TestSupport;

public class InfrastructureTests
{
    [Fact]
    public unsafe void IdentityAndStorageSwitchReachTheNativeProviders()
    {
        using (var infrastructure = new UpdaterInfrastructure())
        {
            // The four version parts 7, 1, 2, 3 are expected as consecutive ints at offsets 28,
            // 32, 36 and 40 of the identity block.
            infrastructure.SetClientIdentity(new UpdaterConfig { Version = new Version(7, 1, 2, 3) });
            infrastructure.SetStorageEnabledState(true);

            var identity = Field<ClientIdentityHandle>(infrastructure, "m_clientIdentityProvider").Get();
            Assert.Equal(new[] { 7, 1, 2, 3 }, new[] { IntAt(identity, 28), IntAt(identity, 32), IntAt(identity, 36), IntAt(identity, 40) });
            // Enabling storage is expected to set the byte at offset 4 of the categories block to
            // 1.
            Assert.Equal(1, *((byte*)Field<UpdateableCategoriesHandle>(infrastructure, "m_updateableCategoriesProvider").Get() + 4));
            // The getter must return the same pointer the statistics handle holds, not a copy.
            Assert.True(infrastructure.GetProductStatisticsCollector() == Field<ProductStatisticsHandle>(infrastructure, "m_productStatisticsCollector").Get());
        }
    }

    [Fact]
    public unsafe void DisposeReleasesEveryHandleAndASecondDisposeIsHarmless()
    {
        var infrastructure = new UpdaterInfrastructure();
        infrastructure.Dispose();
        // A second Dispose must neither throw nor free any block again.
        infrastructure.Dispose();

        Assert.True(Field<ClientIdentityHandle>(infrastructure, "m_clientIdentityProvider").Get() == null);
        Assert.True(Field<UpdateableCategoriesHandle>(infrastructure, "m_updateableCategoriesProvider").Get() == null);
        Assert.True(infrastructure.GetProductStatisticsCollector() == null);
    }
}
