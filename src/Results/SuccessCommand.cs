/*
 * An Ok result that carries no data: Data is always default(T) and Errors is empty.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public class SuccessCommand<T> : Result<T>
    {
        public override ResultType ResultType => ResultType.Ok;

        public override List<string> Errors => new List<string>();

        public override T Data => default(T);
    }
}
