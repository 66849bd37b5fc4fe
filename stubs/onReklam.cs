// Stand-in for the ad-id lookup: there is no ad server here, so the id stays empty and the
// scripts fall back to the developer page.
public static class onReklam
{
	public static string reklamAd = string.Empty;
}
