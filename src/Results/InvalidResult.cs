/*
 * A Result marked Invalid that carries one error message and no data; a null message becomes a
 * default text.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public class InvalidResult<T> : Result<T>
    {
        public InvalidResult(string error)
        {
            _error = error;
        }

        public override ResultType ResultType => ResultType.Invalid;

        /// <summary>
        /// Builds a new list on each read, so edits to the returned list are lost.
        /// </summary>
        public override List<string> Errors => new List<string> { _error ?? "The input was invalid." };

        public override T Data => default(T);

        string _error;

    }
}
