/*
 * Writes and reads one signed integer as printable characters, five bits per character, lowest
 * bits first.
 */
using System.Text;

namespace PolylinerNet
{
    public class PolylinerBase
    {
        protected void EncodeNextCoordinate(long coordinate, StringBuilder result)
        {
            // Shifting left frees bit 0 for the sign, and inverting negatives keeps small values
            // short: -1 becomes 1 and 1 becomes 2.
            coordinate = coordinate < 0 ? ~(coordinate << 1) : coordinate << 1;
            while (coordinate >= 0x20)
            {
                // Bit 0x20 means more characters follow, and adding 63 keeps characters printable:
                // 100 becomes 200 and is written as 'g' then 'E'.
                result.Append((char)((0x20 | (coordinate & 0x1f)) + 63));
                coordinate >>= 5;
            }
            result.Append((char)(coordinate + 63));
        }

        protected int DecodeNextCoordinate(string polyline, ref int polylineIndex)
        {
            var shift = 0;
            var result = 0;
            // Past the end of the string, returns 0 without reading.
            if (polylineIndex < polyline.Length)
            {
                int currentCharacter;
                do
                {
                    currentCharacter = polyline[polylineIndex++] - 63;
                    result |= (currentCharacter & 0x1f) << shift;
                    shift += 5;
                } while (currentCharacter >= 0x20);
            }

            // An odd value is negative, so 1 decodes to -1 and 200 decodes to 100.
            return (result & 1) == 1 ? ~(result >> 1) : (result >> 1);
        }
    }
}
