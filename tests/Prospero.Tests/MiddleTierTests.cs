using Xunit;

namespace Prospero.Tests
{
    // Job 1: the middle tier's web methods, called in-process as the host calls them.
    public class MiddleTierTests
    {
        [Fact]
        public void GetVersionAnswersTheMiddleTierVersion()
        {
            Assert.Equal(2.50327M, new DalsaNex.DalsaNex().GetVersion());
        }
    }
}
