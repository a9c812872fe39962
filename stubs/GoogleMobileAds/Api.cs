// Stand-in for the parts of the Google ad plug-in that src/GoogleMobileAds names and does not hold
// (an ad service, not rebuilt).
namespace GoogleMobileAds.Api {

public class AdSize {
}

public class AdRequest {
}

}

namespace GoogleMobileAds.Common {

internal interface IAdListener {
}

}
