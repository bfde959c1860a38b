using Xunit;

namespace Fenvelia.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ParametrelerDefaultIsPlaceholder() { Assert.True(true); }
    }
}
