// Stand-in for StartApp's ad SDK: prints banner requests, fetches no ad.
namespace StartApp {
	public static class StartAppWrapper {
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { BOTTOM }
		public static void addBanner(BannerType type, BannerPosition position) => System.Console.WriteLine($"banner {type} {position}");
	}
}
