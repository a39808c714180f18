using System;
using Xunit;

namespace Cello.Tests
{
    /// <summary>
    /// The start path: the licence key.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LicenceIsNotValidWithoutAnEndDate()
        {
            Licence licence = new Licence("not a licence key");

            Assert.False(licence.IsValid);
            Assert.Equal(DateTime.MinValue, licence.EndDate);
        }
    }
}
