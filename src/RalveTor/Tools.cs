/*
 * Formats the firmware's printf-style strings the way C does. sprintf reads the format once from
 * left to right, copying plain text and expanding each '%' specification in this order: flags,
 * width, precision, length modifiers, conversion. ReadNumber reads the decimal width and precision
 * and moves the shared read index past them. Arguments are taken from args in order, and only a
 * conversion that produces output uses one, so a specification left as written does not shift the
 * arguments after it.
 */
using System;
using System.Globalization;
using System.Text;

namespace RalveTor
{
    /// <summary>
    /// C-style formatting of the firmware's printf strings.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Renders %d %i %u %x %X %o %c %p %s and %% with the flags "-+ #0", width, precision and
        /// the length modifiers h, l and ll. Each argument is a boxed 32-bit word, so %u, %x, %X
        /// and %o show a negative word as unsigned and the length modifiers change nothing. A
        /// conversion with no argument (null or past the end) is left in the text as written.
        /// </summary>
        public static string sprintf(string format, object[] args)
        {
            StringBuilder result = new StringBuilder();
            // argIndex moves on only when a conversion is rendered; i is the read position, which
            // ReadNumber also advances by reference.
            int argIndex = 0;
            int i = 0;
            while (i < format.Length)
            {
                char c = format[i++];
                // A '%' that is the last character is copied as a plain character, so "100%" stays
                // "100%".
                if (c != '%' || i >= format.Length)
                {
                    result.Append(c);
                    continue;
                }
                // "%%" gives one '%' and uses no argument.
                if (format[i] == '%')
                {
                    result.Append('%');
                    i++;
                    continue;
                }
                // start marks the '%' so that a specification that cannot be used can be copied
                // back exactly as written.
                int start = i - 1;
                bool left = false, plus = false, space = false, alternate = false, zero = false;
                // Flags may repeat and come in any order. A '0' counts as a flag only before any
                // other digit, so "%05d" sets the zero flag with width 5, while "%10d" gives width
                // 10.
                for (; i < format.Length && "-+ #0".IndexOf(format[i]) >= 0; i++)
                {
                    switch (format[i])
                    {
                        case '-': left = true; break;
                        case '+': plus = true; break;
                        case ' ': space = true; break;
                        case '#': alternate = true; break;
                        default: zero = true; break;
                    }
                }
                // With no digits ReadNumber returns 0, so a missing width never pads.
                int width = ReadNumber(format, ref i);
                int precision = -1;
                if (i < format.Length && format[i] == '.')
                {
                    i++;
                    // A bare '.' reads as precision 0, as in C; precision stays -1 when no '.' is
                    // present.
                    precision = Math.Max(ReadNumber(format, ref i), 0);
                }
                // Any run of h and l is skipped, because every argument is handled as one 32-bit
                // word.
                while (i < format.Length && (format[i] == 'h' || format[i] == 'l'))
                {
                    i++;
                }
                // A specification cut off by the end of the format is copied from its '%' to the
                // end.
                if (i >= format.Length)
                {
                    result.Append(format, start, format.Length - start);
                    break;
                }
                char conversion = format[i++];
                object arg = (args != null && argIndex < args.Length) ? args[argIndex] : null;
                // An unknown conversion or a missing argument copies the specification text and
                // leaves argIndex unchanged; "%f %d" with the single argument 7 gives "%f 7".
                if ("diuxXocps".IndexOf(conversion) < 0 || arg == null)
                {
                    result.Append(format, start, i - start);
                    continue;
                }
                argIndex++;

                string sign = string.Empty;
                string prefix = string.Empty;
                string digits;
                // Strings and objects that are not IConvertible are never numeric, so a string
                // passed to %d goes through the text branch below and prints as it is.
                bool numeric = conversion != 's' && conversion != 'c' && arg is IConvertible && !(arg is string);
                // Values are widened to long before being cut to 32 bits; a UInt64 above
                // long.MaxValue makes Convert.ToInt64 throw OverflowException.
                long word = numeric ? Convert.ToInt64(arg, CultureInfo.InvariantCulture) : 0;
                // unsignedWord keeps the low 32 bits, so -5 becomes 4294967291 and 0xFFFFFFFF
                // becomes 4294967295.
                uint unsignedWord = unchecked((uint)word);
                if (!numeric || conversion == 'c')
                {
                    // %c of a number prints the character for its low 8 bits, so 0x141 prints 'A';
                    // any other argument prints its whole ToString text.
                    digits = conversion == 'c' && arg is IConvertible && !(arg is string)
                        ? ((char)(Convert.ToInt64(arg, CultureInfo.InvariantCulture) & 0xFF)).ToString()
                        : arg.ToString();
                    // Precision truncates only %s, so "%.2s" of "abcd" gives "ab".
                    if (conversion == 's' && precision >= 0 && precision < digits.Length)
                    {
                        digits = digits.Substring(0, precision);
                    }
                    // Text and characters are always padded with spaces, never zeros.
                    zero = false;
                }
                else
                {
                    switch (conversion)
                    {
                        case 'd':
                        case 'i':
                            // %d and %i sign-extend the low 32 bits. Math.Abs is taken on a long,
                            // so -2147483648 still prints as "-" followed by "2147483648".
                            long signedWord = unchecked((int)word);
                            digits = Math.Abs(signedWord).ToString(CultureInfo.InvariantCulture);
                            // A minus sign wins over '+', and '+' wins over ' '.
                            sign = signedWord < 0 ? "-" : plus ? "+" : space ? " " : string.Empty;
                            break;
                        case 'u':
                            digits = unsignedWord.ToString(CultureInfo.InvariantCulture);
                            break;
                        case 'o':
                            digits = Convert.ToString(unsignedWord, 8);
                            break;
                        case 'p':
                            // %p always prints eight lowercase hex digits after "0x", so 255 gives
                            // 0x000000ff whether or not '#' is set.
                            digits = unsignedWord.ToString("x8", CultureInfo.InvariantCulture);
                            prefix = "0x";
                            break;
                        default:
                            digits = unsignedWord.ToString(conversion == 'x' ? "x" : "X", CultureInfo.InvariantCulture);
                            // '#' adds 0x or 0X only for a nonzero value, so "%#x" of 0 prints
                            // "0".
                            if (alternate && unsignedWord != 0)
                            {
                                prefix = conversion == 'x' ? "0x" : "0X";
                            }
                            break;
                    }
                    if (precision >= 0)
                    {
                        // Precision is a minimum digit count: "%.4x" of 0x2A gives "002a", and a
                        // zero value with precision 0 prints no digits. Giving a precision also
                        // turns off the '0' flag.
                        digits = (precision == 0 && unsignedWord == 0) ? string.Empty : digits.PadLeft(precision, '0');
                        zero = false;
                    }
                    // This runs after the precision step, so "%#.0o" of 0 still prints "0".
                    if (conversion == 'o' && alternate && !digits.StartsWith("0", StringComparison.Ordinal))
                    {
                        digits = "0" + digits;
                    }
                }

                // The width counts the sign, prefix and digits together.
                int padding = width - sign.Length - prefix.Length - digits.Length;
                if (padding <= 0)
                {
                    result.Append(sign).Append(prefix).Append(digits);
                }
                else if (left)
                {
                    result.Append(sign).Append(prefix).Append(digits).Append(' ', padding);
                }
                else if (zero)
                {
                    // Zeros go between the sign or prefix and the digits: "%+06d" of 42 gives
                    // "+00042" and "%#08x" of 255 gives "0x0000ff". '-' is tested first, so it
                    // overrides '0'.
                    result.Append(sign).Append(prefix).Append('0', padding).Append(digits);
                }
                else
                {
                    // Otherwise the field is right-aligned with spaces, so "%5s" of "ab" gives "
                    // ab".
                    result.Append(' ', padding).Append(sign).Append(prefix).Append(digits);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads a run of decimal digits starting at i into an int and leaves i on the first
        /// non-digit; returns 0 when there are none.
        /// </summary>
        private static int ReadNumber(string format, ref int i)
        {
            int number = 0;
            for (; i < format.Length && char.IsDigit(format[i]); i++)
            {
                number = number * 10 + (format[i] - '0');
            }
            return number;
        }
    }
}
