// Small working replacement for the Conditions library (pre- and postcondition checks), which no
// registry serves. Only the members that the parts call; written from their calls.
using System;
using System.Collections;

namespace Conditions
{
    public static class Condition
    {
        public static ConditionValidator<T> Requires<T>(T value)
        {
            return Requires(value, "value");
        }

        public static ConditionValidator<T> Requires<T>(T value, string argumentName)
        {
            return new ConditionValidator<T>(value, argumentName, null);
        }

        public static ConditionValidator<T> Ensures<T>(T value)
        {
            return Ensures(value, "value");
        }

        public static ConditionValidator<T> Ensures<T>(T value, string argumentName)
        {
            return new ConditionValidator<T>(value, argumentName, typeof(PostconditionException));
        }

        public static ValidatorFactory WithExceptionOnFailure<TException>() where TException : Exception
        {
            return new ValidatorFactory(typeof(TException));
        }
    }

    /// <summary>Makes validators that fail with one exception type.</summary>
    public sealed class ValidatorFactory
    {
        private readonly Type _ExceptionType;

        internal ValidatorFactory(Type exceptionType)
        {
            _ExceptionType = exceptionType;
        }

        public ConditionValidator<T> Requires<T>(T value)
        {
            return Requires(value, "value");
        }

        public ConditionValidator<T> Requires<T>(T value, string argumentName)
        {
            return new ConditionValidator<T>(value, argumentName, _ExceptionType);
        }
    }

    public class ConditionValidator<T>
    {
        public readonly T Value;
        public readonly string ArgumentName;
        private readonly Type _ExceptionType;

        internal ConditionValidator(T value, string argumentName, Type exceptionType)
        {
            Value = value;
            ArgumentName = argumentName;
            _ExceptionType = exceptionType;
        }

        /// <summary>The same check, failing with the given exception type from here on.</summary>
        public ConditionValidator<T> WithExceptionOnFailure<TException>() where TException : Exception
        {
            return new ConditionValidator<T>(Value, ArgumentName, typeof(TException));
        }

        internal ConditionValidator<T> Check(bool ok, string message, bool valueIsNull = false)
        {
            if (ok)
                return this;
            message = ArgumentName + " " + message;
            if (_ExceptionType == null)
                throw valueIsNull ? new ArgumentNullException(ArgumentName, message) : new ArgumentException(message, ArgumentName);
            if (_ExceptionType == typeof(ArgumentException) || _ExceptionType == typeof(ArgumentNullException))
                throw (Exception)Activator.CreateInstance(_ExceptionType, message, ArgumentName);
            throw (Exception)Activator.CreateInstance(_ExceptionType, message);
        }
    }

    /// <summary>Thrown when a postcondition (Condition.Ensures) does not hold.</summary>
    public class PostconditionException : Exception
    {
        public PostconditionException(string message) : base(message)
        {
        }
    }

    public static class ValidatorExtensions
    {
        public static ConditionValidator<T> Requires<T>(this T value, string argumentName = "value")
        {
            return Condition.Requires(value, argumentName);
        }

        public static ConditionValidator<object> Requires<TException>(this object value) where TException : Exception
        {
            return new ValidatorFactory(typeof(TException)).Requires(value, "value");
        }

        public static ConditionValidator<T> IsNotNull<T>(this ConditionValidator<T> validator)
        {
            bool isNull = validator.Value == null;
            return validator.Check(!isNull, "should not be null.", isNull);
        }

        public static ConditionValidator<T> IsNotEmpty<T>(this ConditionValidator<T> validator) where T : IEnumerable
        {
            return validator.Check(validator.Value == null || validator.Value.GetEnumerator().MoveNext(), "should not be empty.");
        }

        public static ConditionValidator<string> IsNotNullOrEmpty(this ConditionValidator<string> validator)
        {
            return validator.Check(!string.IsNullOrEmpty(validator.Value), "should not be null or empty.", validator.Value == null);
        }

        public static ConditionValidator<string> IsNotNullOrWhiteSpace(this ConditionValidator<string> validator)
        {
            return validator.Check(!string.IsNullOrWhiteSpace(validator.Value), "should not be null or white space.", validator.Value == null);
        }

        public static ConditionValidator<bool> IsTrue(this ConditionValidator<bool> validator)
        {
            return validator.Check(validator.Value, "should be true.");
        }

        public static ConditionValidator<bool> IsFalse(this ConditionValidator<bool> validator)
        {
            return validator.Check(!validator.Value, "should be false.");
        }

        public static ConditionValidator<T> IsEqualTo<T>(this ConditionValidator<T> validator, T value)
        {
            return validator.Check(Equals(validator.Value, value), "should be equal to " + value + ".");
        }

        public static ConditionValidator<T> IsNotEqualTo<T>(this ConditionValidator<T> validator, T value)
        {
            return validator.Check(!Equals(validator.Value, value), "should not be equal to " + value + ".");
        }

        public static ConditionValidator<T> IsGreaterThan<T>(this ConditionValidator<T> validator, T minValue) where T : IComparable<T>
        {
            return validator.Check(validator.Value != null && validator.Value.CompareTo(minValue) > 0, "should be greater than " + minValue + ".");
        }

        public static ConditionValidator<T> Evaluate<T>(this ConditionValidator<T> validator, bool condition)
        {
            return validator.Check(condition, "should pass the check.");
        }

        public static ConditionValidator<T> Evaluate<T>(this ConditionValidator<T> validator, bool condition, string message)
        {
            return validator.Check(condition, message);
        }

        public static ConditionValidator<T> Evaluate<T>(this ConditionValidator<T> validator, Func<T, bool> predicate)
        {
            return validator.Check(predicate(validator.Value), "should pass the check.");
        }

        public static ConditionValidator<T> Evaluate<T>(this ConditionValidator<T> validator, Func<T, bool> predicate, string message)
        {
            return validator.Check(predicate(validator.Value), message);
        }
    }
}
