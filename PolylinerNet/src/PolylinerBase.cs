using System;
using System.Text;

namespace PolylinerNet
{
    public class PolylinerBase
    {
        protected void EncodeNextCoordinate(Int64 coordinate, StringBuilder result)
        {
            coordinate = coordinate < 0 ? ~(coordinate << 1) : coordinate <<= 1;
            while (coordinate >= 0x20)
            {
                char currentChar = (char)((0x20 | (int)(coordinate & 0x1f)) + 63);
                result.Append(currentChar);
                coordinate >>= 5;
            }
            result.Append((char)((int)coordinate + 63));
        }

        protected int DecodeNextCoordinate(string polyline, ref int polylineIndex)
        {
            var shift = 0;
            var result = 0;
            if (polylineIndex < polyline.Length)
            {
                int currentCharacter;
                do
                {
                    currentCharacter = polyline[polylineIndex++] - 63;
                    result |= (currentCharacter & 0x1f) << shift;
                    shift += 5;
                } while (currentCharacter >= (0x20));
            }

            return (result & 1) == 1 ? ~(result >> 1) : (result >> 1);
        }
    }
}
