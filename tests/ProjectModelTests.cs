/*
 * Checks the project model around the loader, HMI generation, sequence dissolving and the language
 * server. Tests write .seo project files as JSON, plain or gzipped, into the exe folder with
 * chosen write times so the intended file is the newest. They record each file in m_files, and
 * Dispose deletes them. Load runs the loader while a WinForms timer captures and closes any error
 * dialog, so a failure comes back as text instead of blocking the test. BuildProject supplies the
 * one-sequence plant that most tests load, generate from, dissolve or translate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Dialogs;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    // The loader reads the newest *seo file of the exe folder, so every test that writes one there
    // belongs to this collection and runs alone.
    [Collection("ProjectFile")]
    public class ProjectModelTests : IDisposable
    {
        /// <summary>
        /// Full paths of every project file written by this instance, removed in Dispose.
        /// </summary>
        private readonly List<string> m_files = new List<string>();

        public void Dispose()
        {
            foreach (var file in m_files)
            {
                // These files carry write times minutes in the future, so removing them is what
                // stops later loads from picking them as the newest file.
                File.Delete(file);
            }
        }

        // A plant with one hardware zone and one sequence "Press": a parameter, an input zone and
        // the steps Start, Fill, Press and a repeater that repeats Fill..Press three times.
        private static BridelorCreatorProjectSettings BuildProject()
        {
            // Both languages carry an item named labelModelTest, so a Label with that Name can be
            // switched between Start and Starten.
            var project = new BridelorCreatorProjectSettings { ProjectName = "Model test" };
            project.Languages.Add(LanguageId.English);
            project.Languages.Add(LanguageId.German);
            project.LanguageDefault = LanguageId.English;
            project.SystemLanguageItems.ListOfSystemItems.Add(new LanguageItem { ID = LanguageId.English, InternalSystemName = "labelModelTest", Text = "Start" });
            project.SystemLanguageItems.ListOfSystemItems.Add(new LanguageItem { ID = LanguageId.German, InternalSystemName = "labelModelTest", Text = "Starten" });

            var plant = new BridelorCreatorPlant { Name = "Plant" };
            var hwZone = new BridelorCreatorHwZone { Name = "Zone1" };
            var seq = new BridelorCreatorSequence { Name = "Press" };
            project.BridelorCreatorPlants.Add(plant);
            plant.HwZones.Add(hwZone);
            hwZone.Sequences.Add(seq);
            seq.Parameters.Add(new BridelorCreatorParameter { Name = "Force" });

            // The input zone is created before the steps so Fill can set its ZoneValueIndex entry
            // to 1.
            var zone = BridelorSystemLayerHelper.AddZoneIn(seq, seq.GetNextZoneId(), "Clamp closed", false, string.Empty);
            BridelorSystemLayerHelper.AddStep(seq).Name = "Start";
            var fill = BridelorSystemLayerHelper.AddStep(seq);
            fill.Name = "Fill";
            fill.HmiDisplayText = "Filling";
            fill.ZoneValues[zone.ZoneValueIndex] = 1;
            BridelorSystemLayerHelper.AddStep(seq).Name = "Press";
            // AddStepRepeater returns the base step type; the cast exposes LoopingStep and
            // LoopingIterations, and as the fourth step the helper names it "Repeater 4".
            var repeater = (BridelorCreatorStepLoop)BridelorSystemLayerHelper.AddStepRepeater(seq);
            repeater.LoopingStep = fill;
            // LoopingStep Fill with 3 iterations repeats Fill..Press three times; DissolveSequence
            // unrolls this into two extra copies of each.
            repeater.LoopingIterations = 3;
            return project;
        }

        private string WriteProject(string name, string json, bool gzip, DateTime lastWrite)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            m_files.Add(path);
            if (gzip)
            {
                // The usings dispose writer, then zip, then file, so the gzip data is complete
                // before the file closes and before its write time is set.
                using (var file = File.Create(path))
                using (var zip = new GZipStream(file, CompressionMode.Compress))
                using (var writer = new StreamWriter(zip))
                {
                    writer.Write(json);
                }
            }
            else
            {
                File.WriteAllText(path, json);
            }
            // Set after the content is written, because writing would change it again.
            File.SetLastWriteTime(path, lastWrite);
            return path;
        }

        // Runs the loader; a MessageBoxError it shows is modal, so a timer running inside that
        // dialog's message loop records the message and closes the dialog.
        private static bool Load(out string reported)
        {
            string message = null;
            // A WinForms timer ticks from the message loop, which a modal dialog keeps pumping
            // while the loader waits inside it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first because closing one changes
                // Application.OpenForms during enumeration.
                foreach (var box in Application.OpenForms.OfType<MessageBoxError>().ToList())
                {
                    // If several dialogs appear, only the last message read is kept.
                    message = box.Message;
                    box.Close();
                }
            };
            timer.Start();
            // Runs synchronously on this thread; the timer can only fire while a dialog's message
            // loop runs inside this call.
            bool loaded = BridelorCreatorProjectHandler.LoadProjectFromProjectPath();
            timer.Stop();
            reported = message;
            return loaded;
        }

        private static string ToJson(BridelorCreatorProjectSettings project)
        {
            // TypeNameHandling.All writes the type of every object, so derived steps such as the
            // repeater come back as their own type.
            return JsonConvert.SerializeObject(project, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
        }

        [Fact]
        public void NewestProjectFileLoadsGzippedOrPlainWithParentsAndCurrentSettings()
        {
            var project = BuildProject();
            project.ProjectName = "Gzipped";
            // Gzipped is dated one minute ahead and Plain two, so Plain is the newest for the
            // first load.
            string gzipped = WriteProject("ModelTestGzipped.seo", ToJson(project), true, DateTime.Now.AddMinutes(1));
            project.ProjectName = "Plain";
            WriteProject("ModelTestPlain.seo", ToJson(project), false, DateTime.Now.AddMinutes(2));

            Assert.True(Load(out string reported), reported);
            Assert.Equal("Plain", BridelorCreatorProjectHandler.LoadedProject.ProjectName);

            // Moving the gzipped file to three minutes ahead makes it the newest, so the second
            // load shows that the choice follows write time and that gzip is read too.
            File.SetLastWriteTime(gzipped, DateTime.Now.AddMinutes(3));
            Assert.True(Load(out reported), reported);
            var loaded = BridelorCreatorProjectHandler.LoadedProject;
            Assert.Equal("Gzipped", loaded.ProjectName);
            // The loaded project's generation settings must become the Current instance itself.
            Assert.Same(loaded.GenerationSettings, BridelorCreatorGenerationSettings.Current);

            var plant = loaded.BridelorCreatorPlants.Single();
            var hwZone = plant.HwZones.Single();
            var seq = hwZone.Sequences.Single();
            // The loader must link each child back to the exact parent object in the loaded tree.
            Assert.Same(plant, hwZone.ParentPlant);
            Assert.Same(hwZone, seq.ParentHwZone);
            Assert.Same(seq, seq.Parameters.Single().ParentSequence);
            Assert.Same(seq, seq.Zones.Single().ParentSequence);
            Assert.Equal(new[] { "Start", "Fill", "Press", "Repeater 4" }, seq.Steps.Select(s => s.Name));
            Assert.All(seq.Steps, s => Assert.Same(seq, s.ParentSequence));
            // The repeater's LoopingStep must be the same Fill object held in Steps.
            Assert.Same(seq.Steps[1], ((BridelorCreatorStepLoop)seq.Steps[3]).LoopingStep);
        }

        [Fact]
        public void HmiGenerationFromABrokenTemplateReportsNoSuccess()
        {
            var project = BuildProject();
            project.GenerationSettings.Title = "Model test";
            // A unique temp folder per run; it is deleted in finally whether or not generation
            // throws.
            string target = Path.Combine(Path.GetTempPath(), "generation-" + Guid.NewGuid().ToString("N"));
            bool completed = false;
            Action<string> onCompleted = path => completed = true;
            BridelorHmiGeneration.CompletedSuccessfully += onCompleted;
            try
            {
                // Three arbitrary bytes cannot form a valid template, so CompletedSuccessfully
                // must not be raised.
                BridelorHmiGeneration.GenerateHMIFromBridelorCreatorPlant(Path.GetTempPath(), project, new MemoryStream(new byte[] { 1, 2, 3 }), target, true);
            }
            finally
            {
                BridelorHmiGeneration.CompletedSuccessfully -= onCompleted;
                Directory.Delete(target, true);
            }
            // The flag is read after unsubscribing, so only a call made during generation could
            // have set it.
            Assert.False(completed);
        }

        [Fact]
        public void DissolveSequenceExpandsRepeaterIntoCopiedSteps()
        {
            var seq = BuildProject().BridelorCreatorPlants[0].HwZones[0].Sequences[0];

            // DissolveSequence returns a new sequence and leaves the input's four steps as they
            // were.
            var dissolved = BridelorSystemLayerHelper.DissolveSequence(seq);

            Assert.NotSame(seq, dissolved);
            Assert.Equal(4, seq.Steps.Count);
            // Iterations 2 and 3 insert copies of Fill and Press with an Iteration suffix before
            // the repeater: 3 + 2×2 + 1 = 8 steps.
            Assert.Equal(new[] { "Start", "Fill", "Press", "Fill Iteration 2", "Press Iteration 2", "Fill Iteration 3", "Press Iteration 3", "Repeater 4" },
                         dissolved.Steps.Select(s => s.Name));
            // IDs are renumbered 1..8 in list order across originals and copies.
            Assert.Equal(Enumerable.Range(1, 8).Select(i => (long)i), dissolved.Steps.Select(s => s.ID));
            Assert.All(dissolved.Steps, s => Assert.Same(dissolved, s.ParentSequence));
            var zone = dissolved.Zones.First();
            // Every Fill copy keeps the zone value 1 of the original.
            Assert.All(dissolved.Steps.Where(s => s.Name.StartsWith("Fill")), s => Assert.Equal((ushort)1, s.ZoneValues[zone.ZoneValueIndex]));
            // One Set and one Reset system zone per iteration.
            var repeater = (BridelorCreatorStepLoop)dissolved.Steps.Last();
            // Three iterations times one Set and one Reset zone give 6, each also present in the
            // dissolved zone list.
            Assert.Equal(6, repeater.SystemZones.Count);
            Assert.All(repeater.SystemZones, z => Assert.Contains(z, dissolved.Zones));
        }

        [Fact]
        public void LanguageServerSwitchesRegisteredControlAfterInit()
        {
            WriteProject("ModelTestLanguages.seo", ToJson(BuildProject()), false, DateTime.Now.AddMinutes(4));
            Assert.True(Load(out string reported), reported);
            var label = new Label { Name = "labelModelTest", Text = "-" };

            // Init takes the loaded project, and the label is registered only afterwards.
            LanguageServer.Init(BridelorCreatorProjectHandler.LoadedProject);
            LanguageServer.RegisterControlInLanguageServer(label);
            // Setting English and then German checks that a change of CurrentID rewrites the
            // registered label's Text from its language item.
            LanguageServer.CurrentID = LanguageId.English;
            LanguageServer.CurrentID = LanguageId.German;
            string german = label.Text;
            LanguageServer.CurrentID = LanguageId.English;

            Assert.Equal("Starten", german);
            Assert.Equal("Start", label.Text);
            var fill = BridelorCreatorProjectHandler.LoadedProject.BridelorCreatorPlants[0].HwZones[0].Sequences[0].Steps[1];
            var english = fill.LanguageItems.Single(l => l.ID == LanguageId.English);
            // A step's language item is named by hardware zone, sequence and step joined with
            // hyphens, takes HmiDisplayText as its text, and exists once per project language.
            Assert.Equal("Zone1-Press-Fill", english.InternalSystemName);
            Assert.Equal("Filling", english.Text);
            Assert.Equal(2, fill.LanguageItems.Count);
        }

        [Fact]
        public void ProjectFileThatIsNotJsonIsReportedAndLoadFails()
        {
            // Truncated JSON dated five minutes ahead, so it is the newest of the files these
            // tests write.
            string path = WriteProject("ModelTestBroken.seo", "{ \"ProjectName\": ", false, DateTime.Now.AddMinutes(5));

            bool loaded = Load(out string reported);

            Assert.False(loaded);
            // The reported error must name the file that failed to load.
            Assert.Contains(Path.GetFileName(path), reported);
        }
    }
}
