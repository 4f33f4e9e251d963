// Stand-in for the StartApp ad plug-in, a service that can't be had here: loadAd makes an exit ad
// ready, and onBackPressed shows a ready one once.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool adReady;

        public static void loadAd()
        {
            adReady = true;
            Console.WriteLine("ad: exit ad loaded");
        }

        /// <summary>Shows the ready exit ad and returns true; with none ready, returns false.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adReady) return false;
            adReady = false;
            Console.WriteLine("ad: exit ad shown over " + gameObjectName);
            return true;
        }
    }
}
