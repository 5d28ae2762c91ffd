//Namespace dei comandi delle pagine Circuito
namespace CoreForms
{
    /// <summary>
    /// Boxes a value in a shared object: replacing Value through one holder is seen by every other
    /// holder.
    /// </summary>
    public class CustomRef<T>
    {
        public CustomRef()
        {
        }

        public CustomRef(T value)
        {
            Value = value;
        }

        public T Value { get; set; }

        /// <summary>
        /// Throws on a null wrapper.
        /// </summary>
        public static implicit operator T(CustomRef<T> r)
        {
            return r.Value;
        }

        public static implicit operator CustomRef<T>(T value)
        {
            return new CustomRef<T>(value);
        }
    }
}
