/*
 * Pairs an ADS variable handle, zero until set, with its AdsClient.
 */
using System;
using TwinCAT.Ads;

namespace Bridelor.Core
{
    public class ReadPoint
    {
        public UInt32 Handle { get; set; } = 0;
        public AdsClient TcClient { get; set; }
    }
}
