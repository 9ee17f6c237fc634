// Stand-in for the engine's ad service (not the service): no ad is fetched or played; each
// Show is counted and printed so a host can see that an ad was asked for.
using System;

namespace UnityEngine.Advertisements {
    public static class Advertisement {
        public static int shown;

        public static void Show() {
            shown++;
            Console.WriteLine("[ad " + shown + " shown]");
        }
    }
}
