using System.Reflection;
using System.Transactions;
using Xunit.Sdk;

[assembly: BackEnd.Tests.ClearAmbientTransaction]

namespace BackEnd.Tests
{
    /// <summary>
    /// Mono's WCF leaves an ambient transaction, or a completed TransactionScope, on the thread that opens a
    /// ServiceHost or calls through WSHttpBinding; SQLite opened later on that thread joins it or throws. Every test
    /// starts and ends with the thread's ambient transaction cleared, so a test or class fixture that runs next on
    /// the same thread does not inherit it.
    /// </summary>
    public class ClearAmbientTransactionAttribute : BeforeAfterTestAttribute
    {
        static readonly PropertyInfo Current = typeof(Transaction).GetProperty("CurrentInternal", BindingFlags.NonPublic | BindingFlags.Static);

        public override void Before(MethodInfo methodUnderTest) { Clear(); }

        public override void After(MethodInfo methodUnderTest) { Clear(); }

        static void Clear()
        {
            if (Current != null)
                Current.SetValue(null, null);
        }
    }
}
