/*
 * Checks that org.drataren3.data.Keyword works as a java.lang.Object whose ToString starts
 * "Keyword@".
 */
using Xunit;

namespace BackEnd.Tests
{
    public class KeywordTests
    {
        [Fact]
        public void KeywordIsAJavaObject()
        {
            java.lang.Object k = new org.drataren3.data.Keyword();
            Assert.StartsWith("org.drataren3.data.Keyword@", k.ToString());
        }
    }
}
