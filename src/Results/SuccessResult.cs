/*
 * An Ok result that returns the value given to its constructor as Data, with an empty error list
 * and no check for null data.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public class SuccessResult<T> : Result<T>
    {
        public SuccessResult(T data)
        {
            _data = data;
        }

        public override ResultType ResultType => ResultType.Ok;

        public override List<string> Errors => new List<string>();

        public override T Data => _data;

        readonly T _data;
    }
}
