/*
 * Error pairs a code with a message. Result<T> reports either success with a value or failure with
 * an Error. Code outside the assembly gets instances only through Result.Success and
 * Result.Failure or through subclasses, because the constructors are protected internal.
 */
using System;

namespace Callisto.CompatibilityMatrix.Shared
{
    public sealed class Error
    {
        public Error(string code, string message)
        {
            Code = code;
            Message = message;
        }

        public string Code { get; }
        public string Message { get; }
    }

    public class Result
    {
        public static Result<T> Failure<T>(Error error)
        {
            return new Result<T>(false, error);
        }

        public static Result<T> Success<T>(T value)
        {
            return new Result<T>(true, value);
        }
    }

    public class Result<T>
    {
        public T Value { get; }

        /// <summary>
        /// Throws if a success carries an error or a failure lacks one. On this path Value stays
        /// default(T).
        /// </summary>
        protected internal Result(bool isSuccess, Error error = null)
        {
            if (isSuccess && error != null)
            {
                throw new InvalidOperationException("Result indicates success but error message was specified.");
            }

            if (!isSuccess && error == null)
            {
                throw new InvalidOperationException("Result indicates failure but error message was not specified.");
            }

            IsSuccess = isSuccess;
            Error = error;
        }

        /// <summary>
        /// Used by Success; Error stays null, so a successful result always has a null Error.
        /// </summary>
        protected internal Result(bool isSuccess, T value)
        {
            IsSuccess = isSuccess;
            Value = value;
        }

        public bool IsSuccess { get; }
        public bool IsFailure => !IsSuccess;
        public Error Error { get; }
    }
}
