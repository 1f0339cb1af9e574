// Stand-in for the CaramelAds SDK: it shows no ad and keeps the state a real SDK reports.
namespace CaramelAds {
	public static class CaramelNative {
		static bool initialized;
		static bool loaded;
		static bool bannerShown;

		public static void Initialize () {
			initialized = true;
		}

		// Loads an interstitial once the SDK is initialized.
		public static void Cache () {
			loaded = initialized;
		}

		public static bool IsLoaded () {
			return loaded;
		}

		// Uses the loaded interstitial up.
		public static void Show () {
			loaded = false;
		}

		public static void ShowBanner () {
			bannerShown = true;
		}

		public static void HideBanner () {
			bannerShown = false;
		}

		public static bool IsBannerShown () {
			return bannerShown;
		}
	}
}
