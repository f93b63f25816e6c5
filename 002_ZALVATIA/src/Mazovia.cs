using System.Collections.Generic;
using System.Text;

namespace ZALVATIA
{
    /// <summary>
    /// Mazovia code page (790): bytes below 0x80 are ASCII, the upper half is code page 437 with
    /// the Polish letters at their Mazovia places (ą 0x86, ć 0x8D, Ą 0x8F, Ę 0x90, ę 0x91, ł 0x92,
    /// Ć 0x95, Ś 0x98, Ł 0x9C, ś 0x9E, Ź 0xA0, Ż 0xA1, Ó 0xA3, ń 0xA4, Ń 0xA5, ź 0xA6, ż 0xA7).
    /// A character with no place in the page is written as '?'.
    /// </summary>
    public class Mazovia : Encoding
    {
        static readonly string gornaPolowa =
            "ÇüéâäàąçêëèïîćÄĄ" + // 80-8F
            "ĘęłôöĆûùŚÖÜ¢Ł¥śƒ" + // 90-9F
            "ŹŻóÓńŃźż¿⌐¬½¼¡«»" + // A0-AF
            "░▒▓│┤╡╢╖╕╣║╗╝╜╛┐" + // B0-BF
            "└┴┬├─┼╞╟╚╔╩╦╠═╬╧" + // C0-CF
            "╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀" + // D0-DF
            "αßΓπΣσµτΦΘΩδ∞φε∩" + // E0-EF
            "≡±≥≤⌠⌡÷≈°∙·√ⁿ²■\u00A0"; // F0-FF

        static readonly Dictionary<char, byte> bajty = new Dictionary<char, byte>();

        static Mazovia()
        {
            for (int i = 0; i < gornaPolowa.Length; i++)
                bajty[gornaPolowa[i]] = (byte)(0x80 + i);
        }

        public override int CodePage
        {
            get { return 790; }
        }

        public override bool IsSingleByte
        {
            get { return true; }
        }

        public override int GetByteCount(char[] chars, int index, int count)
        {
            return count;
        }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            for (int i = 0; i < charCount; i++)
            {
                char c = chars[charIndex + i];
                byte b;
                if (c < 0x80)
                    b = (byte)c;
                else if (!bajty.TryGetValue(c, out b))
                    b = (byte)'?';
                bytes[byteIndex + i] = b;
            }
            return charCount;
        }

        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return count;
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                byte b = bytes[byteIndex + i];
                chars[charIndex + i] = b < 0x80 ? (char)b : gornaPolowa[b - 0x80];
            }
            return byteCount;
        }

        public override int GetMaxByteCount(int charCount)
        {
            return charCount;
        }

        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount;
        }
    }
}
