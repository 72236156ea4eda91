// Stand-in for Plugin.StoreReview: the store's in-app review prompt and the app's store page,
// each shown as one line on the text screen.
using Android.App;

namespace Plugin.StoreReview
{
    public interface IStoreReview
    {
        void RequestReview(bool testMode);
        void OpenStoreReviewPage(string appId);
    }

    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new StoreReviewImplementation();
    }

    public class StoreReviewImplementation : IStoreReview
    {
        public void RequestReview(bool testMode) => Phone.Print("[store review] review requested" + (testMode ? " (test mode)" : ""));

        public void OpenStoreReviewPage(string appId) => Phone.Print("[store review] store page " + appId);
    }
}
