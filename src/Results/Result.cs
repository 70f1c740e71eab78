/*
 * Base for operation outcomes: a status, error messages and typed data.
 */
using System.Collections.Generic;

namespace Lantelin.Cloud.Core.Results
{
    public abstract class Result<T>
    {
        public abstract ResultType ResultType { get; }
        public abstract List<string> Errors { get; }

        public abstract T Data { get; }
    }
}
