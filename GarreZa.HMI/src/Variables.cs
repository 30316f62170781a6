/*
 * Creates the HMI button and lamp variables against an ADS or an OPC UA controller. These are four
 * fixed GVL_Global_HMI items plus one reset item for every sequence in the plant. Each Init call
 * replaces every field with new items bound to the controller it is given. Controller.Init calls
 * the overload for its protocol after creating the controller.
 */
using Bridelor.Core;
using System;
using System.Collections.Generic;

namespace GarreZa.HMI
{
	public static class Variables
	{
		public static ItemVariable HMI_Pb_bAutomatikHand;
		public static ItemVariable g_HMI_Pb_bAutomatikRelease;
		public static ItemVariable g_HMI_Pb_bReset;
		public static ItemVariable xHmiLampTest;

		/// <summary>
		/// Holds one reset item per sequence, ordered by zone and then by sequence within each
		/// zone, and is rebuilt on each Init.
		/// </summary>
		public static List<ItemVariable> g_HMI_Pb_bSeqResets;

        #region Public methods

		public static void Init(AdsController c, BridelorCreatorPlant plant)
		{
			// ADS items are created with an explicit .NET type, Boolean here; the OPC overload
			// passes no type.
			HMI_Pb_bAutomatikHand = new ItemAds(c, "GVL_Global_HMI.stHmiIf.xHmiAutoManMode", typeof(Boolean));
			g_HMI_Pb_bAutomatikRelease = new ItemAds(c, "GVL_Global_HMI.stHmiIf.xHmiAutomaticRelease", typeof(Boolean));
			g_HMI_Pb_bReset = new ItemAds(c, "GVL_Global_HMI.stHmiIf.xHmiFaultReset", typeof(Boolean));
			xHmiLampTest = new ItemAds(c, "GVL_Global_HMI.stHmiIf.xHmiLampTest", typeof(Boolean));

			g_HMI_Pb_bSeqResets = new List<ItemVariable>();
			foreach (BridelorCreatorHwZone hwZone in plant.HwZones)
			{
				foreach (BridelorCreatorSequence seq in hwZone.Sequences)
				{
					// Each sequence's reset path is its SequenceGvlHmiName followed by
					// ".stHmiIf.xHmiPbReset".
					g_HMI_Pb_bSeqResets.Add(new ItemAds(c, seq.SequenceGvlHmiName + ".stHmiIf.xHmiPbReset", typeof(Boolean)));
				}
			}
		}

		public static void Init(OpcController c, BridelorCreatorPlant plant)
		{
			HMI_Pb_bAutomatikHand = new ItemOpc(c, "GVL_Global_HMI.stHmiIf.xHmiAutoManMode");
			g_HMI_Pb_bAutomatikRelease = new ItemOpc(c, "GVL_Global_HMI.stHmiIf.xHmiAutomaticRelease");
			g_HMI_Pb_bReset = new ItemOpc(c, "GVL_Global_HMI.stHmiIf.xHmiFaultReset");
			xHmiLampTest = new ItemOpc(c, "GVL_Global_HMI.stHmiIf.xHmiLampTest");

			g_HMI_Pb_bSeqResets = new List<ItemVariable>();
			foreach (BridelorCreatorHwZone hwZone in plant.HwZones)
			{
				foreach (BridelorCreatorSequence seq in hwZone.Sequences)
				{
					g_HMI_Pb_bSeqResets.Add(new ItemOpc(c, seq.SequenceGvlHmiName + ".stHmiIf.xHmiPbReset"));
				}
			}
		}

        #endregion Public methods
    }
}
