/*
 * Checks a printf-style formatter that receives 32-bit words boxed in a fixed 20-slot array. The
 * checks cover conversions, flags, width and precision, and what happens when the arguments run
 * out.
 */
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    /// <summary>
    /// Firmware format strings get 32-bit words, boxed, with null in the slots after the last.
    /// </summary>
    public class PrintfTests
    {
        static string Format(string format, params int[] words)
        {
            // All 20 slots start null. Only the first words.Length slots are filled, so a format
            // asking for more values meets null.
            object[] args = new object[20];
            for (int i = 0; i < words.Length; i++)
            {
                args[i] = words[i];
            }
            return Tools.sprintf(format, args);
        }

        /// <summary>
        /// A negative word prints as unsigned 32-bit under %u, %x and %o; for example, -1 gives
        /// 4294967295. The l, h and ll modifiers leave the word unchanged.
        /// </summary>
        [Theory]
        [InlineData("%d %i", -7, "-7 -7")]
        [InlineData("%u", -1, "4294967295")]
        [InlineData("%x %X", -2, "fffffffe FFFFFFFE")]
        [InlineData("%o", -1, "37777777777")]
        [InlineData("%c", 0x41, "A")]
        [InlineData("%p", 0x1234, "0x00001234")]
        [InlineData("%ld %lu %hx %llx", 10, "10 10 a a")]
        [InlineData("100%% done %d", 3, "100% done 3")]
        public void ConversionsShowTheWord(string format, int word, string expected)
        {
            // The word is passed four times so every conversion in a format with several of them
            // gets the same value.
            Assert.Equal(expected, Format(format, word, word, word, word));
        }

        /// <summary>
        /// In the last case the zero flag gives way to precision: 7 becomes 007 and is then padded
        /// with spaces to width 8.
        /// </summary>
        [Theory]
        [InlineData("[%5d]", 42, "[   42]")]
        [InlineData("[%-5d]", 42, "[42   ]")]
        [InlineData("[%05d]", -42, "[-0042]")]
        [InlineData("[%+d]", 42, "[+42]")]
        [InlineData("[% d]", 42, "[ 42]")]
        [InlineData("[%#x]", 255, "[0xff]")]
        [InlineData("[%#o]", 8, "[010]")]
        [InlineData("[%.4x]", 0xAB, "[00ab]")]
        [InlineData("[%08.3d]", 7, "[     007]")]
        public void FlagsWidthAndPrecisionPad(string format, int word, string expected)
        {
            Assert.Equal(expected, Format(format, word));
        }

        [Fact]
        public void MissingArgumentsLeaveTheConversion()
        {
            // Only slot 0 is filled, so %d and %x for b and c meet null and stay in the text as
            // written.
            Assert.Equal("a=1 b=%d c=%x", Format("a=%d b=%d c=%x", 1));
            // A lone percent sign at the end is copied as-is, even with a null argument array.
            Assert.Equal("tail %", Tools.sprintf("tail %", null));
        }
    }
}
