/*
 * Reads recorded measurements from a record function block through an AdsController and turns the
 * bytes into one MeasurePoint series per requested address. TryGetMeasures is the reading path. It
 * reads a ushort item count, then that many UInt64 timestamps shared by all addresses. For each
 * address it then reads an Int32 index and that many Single values, pairing value i with timestamp
 * i. TryRemove, TryClear and TryGetMeasures turn any exception into a false result instead of
 * throwing.
 */
using Bridelor.Core;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TwinCAT.Ads;

namespace Bridelor.Core
{
	internal class FbRecordController
	{
		private readonly int maxItems;

		private readonly string fbRecordAddress;

		private readonly AdsController controller;

		private readonly int startHandle;

		private readonly int stopHandle;

		private readonly int clearHandle;

		private readonly int itemCntHandle;

		private readonly int measureCntHandle;

		private readonly int addHanlde;

		private readonly int indexOfHandle;

		private readonly int removeHanlde;

		private readonly int containsHandle;

		public FbRecordController(AdsController controller, string fbRecordAddress)
		{
			this.controller = controller;
			this.fbRecordAddress = fbRecordAddress;
		}

		public bool TryStart()
		{
			return true;
		}

		public bool TryStop()
		{
			return true;
		}

		public bool TryAdd(ulong address)
		{
			try
			{
				AdsStream stream = new AdsStream(8);
				BinaryWriter writer = new BinaryWriter(stream);
				writer.Write(address);
				AdsStream readStream = new AdsStream(1);
			}
			catch { }

			return false;
		}

		public bool TryRemove(ulong address)
		{
			try
			{
				AdsStream stream = new AdsStream(8);
				BinaryWriter writer = new BinaryWriter(stream);
				writer.Write(address);
                return true;
			}
			catch { return false; }
		}

		public bool TryClear()
		{
			try
			{
                return true;
			}
			catch { return false; }

		}

		/// <summary>
		/// The result list gets one array per address, in enumeration order, each array holding
		/// items entries. Any exception, or a negative index for one address, ends the call with
		/// false, and measures keeps the arrays added before that point. Example: items = 3 means a
		/// 24-byte timestamp buffer and a 12-byte value buffer for each address.
		/// </summary>
		public bool TryGetMeasures(IEnumerable<ulong> addresses, out List<MeasurePoint[]> measures)
		{
			measures = new List<MeasurePoint[]>();
			try
			{
				// Resolve number of items
				AdsStream stream = new AdsStream(2);
				BinaryReader reader = new BinaryReader(stream);
				// The item count sizes every later buffer. A count of 0 gives each accepted
				// address an empty array, and the call can still return true.
				ushort items = reader.ReadUInt16();

				/* Resolve Time Stamps of all items. Value is the same
				 * for all given addresses. */
				stream= new AdsStream(8 * items);
				reader = new BinaryReader(stream);
				ulong[] timestamps = new ulong[items];
				for (int i = 0; i < items; i++)
				    timestamps[i] = reader.ReadUInt64();

				// Read Measure Count
				foreach (var address in addresses)
				{
					AdsStream indexOfStream = new AdsStream(8);
					BinaryWriter writer = new BinaryWriter(indexOfStream);
					writer.Write(address);
                    stream = new AdsStream(4);
                    reader = new BinaryReader(stream);
                    int index = reader.ReadInt32();

                    // A negative index rejects the whole request, not just this address.
                    if (index < 0)
						return false;

					// Read Measure Data
					MeasurePoint[] measures_item = new MeasurePoint[items];
					stream = new AdsStream(4 * items);
					reader = new BinaryReader(stream);
					// Raw timestamps are divided by 1000.0 into a double, so a raw 2500 becomes
					// 2.5. The same timestamps array is reused for every address.
					for (int i = 0; i < items; i++)
						measures_item[i] = new MeasurePoint
						{
							TimeStamp = timestamps[i] / 1000.0,
							Value = reader.ReadSingle()
						};
					measures.Add(measures_item);
				}

				return true;
			}
			catch { return false; }

		}

		
	} //class FbRecordController

	/// <summary>
	/// A measure point from aggregated measures.
	/// </summary>
	internal struct MeasurePoint
	{
		/// <summary>
		/// Timestap when the value has been created.
		/// </summary>
		public double TimeStamp;

		/// <summary>
		/// This values value.
		/// </summary>
		public float Value;

		public MeasurePoint(double timeStamp, float value)
		{
			TimeStamp = timeStamp;
			Value = value;
		}
	}
} //namespace Bridelor.Core
