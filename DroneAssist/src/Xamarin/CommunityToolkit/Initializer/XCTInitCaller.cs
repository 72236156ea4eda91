/*
 * Wraps a single call to the community toolkit's XCT.Init in an instance method.
 */
namespace Xamarin.CommunityToolkit.Initializer
{
    #region XCT init
    sealed class XCTInitCaller
    {
        public void CallInit()
        {
            Xamarin.CommunityToolkit.Helpers.XCT.Init();
        }
    }

    #endregion
}
