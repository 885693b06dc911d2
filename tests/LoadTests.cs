using Xunit;

public class LoadTests
{
    [Fact]
    public unsafe void DisposingAnEmptyHandleReachesModule1()
    {
        new ClientIdentityHandle(null).Dispose();
    }
}
