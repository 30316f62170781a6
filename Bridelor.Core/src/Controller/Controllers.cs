/*
 * Exposes one shared, settable list of ADS controllers for the whole process.
 */
using System.Collections.Generic;

using TwinCAT.Ads;

namespace Bridelor.Core.Controller
{
    public static class Controllers
    {
        public static List<IAdsController> AdsControllers { get; set; }
    }
}
