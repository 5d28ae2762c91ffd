/*
 * Lets any .NET object pass through Java APIs that accept only Java.Lang.Object by wrapping it in
 * a JavaHolder and later unwrapping it with a cast.
 */
using System;

namespace QuaroTix
{
    public class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            Instance = instance;
        }
    }

    public static class ObjectExtensions
    {
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            if (value == null)
                return default(TObject);

            var holder = value as JavaHolder;
            if (holder == null)
                throw new InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");

            try
            {
                return (TObject)holder.Instance;
            }
            finally
            {
                // The finally disposes the Java wrapper even when the cast throws, so each wrapper
                // can be unwrapped only once.
                value.Dispose();
            }
        }

        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {
            bool isDefault = Equals(value, default(TObject));
            // Null references become null, but value types are always wrapped, so an int 0 yields
            // a holder rather than null.
            if (isDefault && !typeof(TObject).IsValueType)
                return null;

            return new JavaHolder(value);
        }
    }
}
