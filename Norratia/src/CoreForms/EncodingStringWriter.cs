/*
 * A StringWriter normally reports UTF-16 as its Encoding; this one reports the encoding passed in,
 * while text still goes into the given StringBuilder.
 */
using System.IO;
using System.Text;

namespace CoreForms
{
    public class EncodingStringWriter : StringWriter
    {
        private readonly Encoding _encoding;

        public EncodingStringWriter(StringBuilder builder, Encoding encoding) : base(builder)
        {
            _encoding = encoding;
        }

        public override Encoding Encoding
        {
            get
            {
                return _encoding;
            }
        }
    }
}
