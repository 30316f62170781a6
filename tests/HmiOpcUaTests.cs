/*
 * Runs the example HMI end to end over OPC UA. The example project is switched to the OPC UA
 * target system with a local endpoint and written into an exe folder, and the HMI host is started
 * on that folder. The test checks that the controller is connected over OPC UA with no ADS client
 * and that the Loading zone shows the seeded step. It then checks that clicking the automatic
 * control writes the key switch variable, and finally deletes the folder.
 */
using System.IO;
using System.Linq;
using Bridelor.Core;
using GarreZa.HMI;
using Newtonsoft.Json.Linq;
using Opc.Ua;
using Xunit;
using static Tests.HmiHost;

namespace Tests
{
    [Collection("ProjectFile")]
    public class HmiOpcUaTests
    {
        // The example switched to the TwinCAT 3 OPC UA target on opc.tcp://localhost:4840, as the
        // README says; the stand-in server starts from the seed beside the exe.
        [Fact]
        public void ExampleOverOpcUaShowsTheSeededStepAndWritesTheZoneKeySwitch()
        {
            JObject project = ExampleProject();
            // Single picks the one target whose internal id is the OPC UA variant and throws if
            // none or several match; the serialized object replaces the whole TargetSystem entry.
            project["GenerationSettings"]["TargetSystem"] = JObject.FromObject(BridelorCreatorTargetSystems.Targets
                .Single(t => t.TargetSystemInternal == BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3OpcUa));
            project["GenerationSettings"]["OpcUaAddress"] = "opc.tcp://localhost:4840";
            string folder = ExeFolderWithProject(project.ToString());

            using (HmiHost hmi = HmiHost.Start(folder))
            {
                Assert.True(hmi.Ui(() => Controller.plcMainOpc.IsConnected && Controller.plcMainAds == null));
                Assert.True(hmi.WaitFor(() => Find<BridelorSequenceButton>(Zone("Loading"), b => true).Text.Contains("Grip part")));
                hmi.Ui(() => { Click(Get<System.Windows.Forms.Control>(Zone("Loading"), "m_vsAutomatic")); return true; });
                // The read result is cast to DataValue and its Value compared with boxed true, so
                // a missing or non-bool value keeps the condition false.
                Assert.True(hmi.WaitFor(() => true.Equals(((DataValue)Controller.plcMainOpc.ReadValue("GVL_Loading_IOs.xAutomaticModeKeySwitch")).Value)));
            }
            Directory.Delete(folder, true);
        }
    }
}
