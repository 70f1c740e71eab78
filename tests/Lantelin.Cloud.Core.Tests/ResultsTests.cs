/*
 * Checks that each Result subtype sets ResultType, Errors and Data. A success carries its data
 * with no errors. InvalidResult replaces a null message with a default text, and UnexpectedResult
 * has a fixed message and default Data.
 */
using Lantelin.Cloud.Core.Results;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class ResultsTests
    {
        [Fact]
        public void ResultsCarryTypeErrorsAndData()
        {
            Result<int> success = new SuccessResult<int>(5);
            Assert.Equal((ResultType.Ok, 5), (success.ResultType, success.Data));
            Assert.Empty(success.Errors);
            Assert.Equal(ResultType.NotFound, new NotFoundCommand<int>().ResultType);

            Assert.Equal(new[] { "bad" }, new InvalidResult<int>("bad").Errors);
            // A null message does not give a null entry; Errors holds "The input was invalid."
            // instead.
            Assert.Equal(new[] { "The input was invalid." }, new InvalidResult<int>(null).Errors);
            Result<string> unexpected = new UnexpectedResult<string>();
            Assert.Equal(ResultType.Unexpected, unexpected.ResultType);
            Assert.Equal(new[] { "There was an unexpected problem" }, unexpected.Errors);
            Assert.Null(unexpected.Data);
        }
    }
}
