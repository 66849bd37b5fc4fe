// Stand-in for the StartApp ad SDK: there is no ad service here, so each call only says it was made.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd()
		{
			Console.WriteLine("ad: loadAd");
		}

		public static void showAd()
		{
			Console.WriteLine("ad: showAd");
		}
	}
}
