/*
 * Declares an empty public class whose only member is a constructor that does nothing.
 */
using Com.Quadatro.Models;
using Xamarin.Quadatro.Core;
using Xamarin.Quadatro.Core.Models;
using Xamarin.Quadatro;
using Java.Lang;
using Java.Util;

namespace Xamarin.Quadatro.Android
{
    public class MappingExtensionsAndroid
    {
        public MappingExtensionsAndroid()
        {
        }
    }
}
