/*
 * An Unexpected result with no data. The message is optional, and when it is null Errors holds a
 * default message instead.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public class UnexpectedResult<T> : Result<T>
    {
        public UnexpectedResult(string error = null)
        {
            _error = error;
        }

        public override ResultType ResultType => ResultType.Unexpected;

        public override List<string> Errors => new List<string> { _error ?? "There was an unexpected problem" };

        public override T Data => default(T);

        string _error;
    }
}
