/*
 * A NotFound result with an empty error list and default(T) as data.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public class NotFoundCommand<T> : Result<T>
    {
        public override ResultType ResultType => ResultType.NotFound;

        public override List<string> Errors => new List<string>();

        public override T Data => default(T);
    }
}
