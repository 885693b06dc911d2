/*
 * Reflection and raw-memory helpers shared by the tests, plus an observer that records only the
 * latest progress callback.
 */
using System.Reflection;
using Enterprise.UpdaterPDK.Interfaces;

internal static class TestSupport
{
    public static T Field<T>(object owner, string name)
    {
        // A missing field name makes GetField return null, so the test fails with a
        // NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static unsafe int IntAt(void* block, int offset)
    {
        return *(int*)((byte*)block + offset);
    }

    public sealed class RecordingObserver : IUpdateProgressManagedObserver
    {
        public string Last;

        public void PublishMessage(int code, string defaultLocalization, string param1, string param2)
        {
            // Fields are joined with colons, so code 5, "x", "a", "b" gives "5:x:a:b", and null
            // parameters become empty text.
            Last = code + ":" + defaultLocalization + ":" + param1 + ":" + param2;
        }

        public void PublishResult(int code, string defaultLocalization)
        {
            Last = code + ":" + defaultLocalization;
        }
    }
}
