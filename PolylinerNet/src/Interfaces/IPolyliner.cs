/*
 * Contract for converting a list of points to a string and back.
 */
using System.Collections.Generic;

namespace PolylinerNet.Interfaces
{
    public interface IPolyliner
    {
        string Encode(List<PolylinePoint> positions);
        List<PolylinePoint> Decode(string polyline);
    }
}
