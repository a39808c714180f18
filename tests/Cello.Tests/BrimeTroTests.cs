/*
 * validateAll must answer "ok" to a six-digit sort code and name a dashed or four-digit one
 * invalid, as plain text or JSON per the format argument.
 */
using BrimeTro;
using Xunit;

namespace Cello.Tests
{
	public class BrimeTroTests
	{
		[Fact]
		public void ValidateAllPassesGoodInputAndNamesABadSortCode()
		{
			Assert.Equal("ok", validateInput.validateAll("12345678", "123456", "user", "12345", "csv", "bvplus"));
			Assert.Equal("INVALID - Sortcode", validateInput.validateAll("12345678", "12-34-56", "user", "12345", "csv", "bvplus"));
			Assert.Equal("{\"result\":\"INVALID - Sortcode\"}", validateInput.validateAll("12345678", "1234", "user", "12345", "json", "refvalidate"));
		}
	}
}
