// Plain stand-in for Unity Ads: an ad is always ready, and Show only counts the ads shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static int shown;
		public static bool IsReady() => true;
		public static void Show() => shown++;
	}
}
