/*
 * Calls the statistics helpers with hand-built native memory: the install-bucket hash, the
 * collector's handling of a refused record, and the file-info vector accessors' argument checks.
 */
using Enterprise.UpdaterPDK.AI.Interop;
using Xunit;

public class StatisticsTests
{
    [Fact]
    public unsafe void InstallBucketIsTheLow18BitsOfTheXorOfTheGuidHalves()
    {
        long* guid = stackalloc long[2];
        guid[0] = 0x7777777712345678;
        guid[1] = 0x00000000000FFFFF;

        // Only the low 32 bits of each half enter the expected value, so the 0x77777777 upper word
        // must not change the result: 0x12345678 ^ 0x000FFFFF = 0x123BA987, masked to 0x3A987.
        Assert.Equal((0x12345678u ^ 0x000FFFFFu) & 0x3FFFFu, Module1.GetInstallBucket((eka.guid_t*)guid));
    }

    [Fact]
    public unsafe void ARecordWithTheRefusedMarkIsNotCollected()
    {
        var collector = (ProductStatisticsCollector*)Module1.AllocateNativeBlock(sizeof(ProductStatisticsCollector));
        // The record is 108 bytes, and the int at offset 96 carries the refused mark set below.
        byte* record = stackalloc byte[108];
        byte* copy = stackalloc byte[108];
        *(int*)(record + 96) = 1;

        // Collecting still reports 1, but the byte at offset 4 of the collector stays 0 and ToStat
        // then has nothing to produce.
        Assert.Equal(1, Module1.CollectUntrustedUpdateResult(collector, (ksn.stat.UntrustedUpdateResultStat*)record));
        Assert.Equal(0, *((byte*)collector + 4));
        Assert.False(Module1.ToStat(collector, (ksn.stat.UntrustedUpdateResultStat*)copy));
        Module1.ReleaseProductStatistics((eka.NativeProductStatistics*)collector);
    }

    [Fact]
    public unsafe void FileInfoSerializerHelpersRefuseNullAndOutOfRangeAndWriteNothing()
    {
        const int Refused = -2147483578;
        int* vector = stackalloc int[3];
        vector[0] = 0x1000;
        // The first two entries are 2 * 152 bytes apart, so the vector holds two items and index 2
        // is out of range.
        vector[1] = 0x1000 + 2 * 152;
        vector[2] = vector[1];
        void* item = (void*)7;
        uint size = 9;

        Assert.Equal(Refused, Module1.GetFileInfoItem(null, 0, &item));
        Assert.Equal(Refused, Module1.GetFileInfoItem(vector, 0, null));
        Assert.Equal(Refused, Module1.GetFileInfoItem(vector, 2, &item));
        Assert.True(item == (void*)7);
        Assert.Equal(Refused, Module1.GetFileInfoVectorSize(null, &size));
        Assert.Equal(Refused, Module1.GetFileInfoVectorSize(vector, null));
        Assert.Equal(Refused, Module1.GetItemSize(null, null));
        Assert.Equal(9u, size);

        Assert.Equal(0, Module1.GetFileInfoVectorSize(vector, &size));
        Assert.Equal(2u, size);
        // The item size is a constant 152, so the vector argument may be null as long as the
        // output pointer is valid.
        Assert.Equal(0, Module1.GetItemSize(null, &size));
        Assert.Equal(152u, size);
    }
}
