/*
 * Produces an HMI output folder from a template zip stream and copies project and output files to
 * an output folder or a network share. Each step is reported as text through ProgressOutput rather
 * than thrown. GenerateHMIFromBridelorCreatorPlant writes the template to Bridelor.HMI.zip inside
 * the target folder, extracts it, optionally copies the project file through
 * FileProjectTransferToOutput, and finally removes the zip unless KeepSourceFiles is set.
 * SaveProjectFile writes the settings as JSON and sets ProjectFilePath, which is the path both
 * project transfer methods copy from. All members are static, so event subscribers are shared by
 * every caller and stay attached until removed.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;

namespace Bridelor.Core
{
    public static class BridelorHmiGeneration
    {
        public static event Action<string> ProgressOutput;
        public static event Action<string> ProgressOutputWithHyperlink;
        /// <summary>
        /// Receives HmiGenerationPath as its argument.
        /// </summary>
        public static event Action<string> CompletedSuccessfully;

        /// <summary>
        /// Copies the template zip to disk, extracts it over HmiGenerationPath, then optionally
        /// copies the project file. Errors are reported through ProgressOutput, never thrown.
        /// CompletedSuccessfully fires only when every step succeeded.
        /// </summary>
        public static void GenerateHMIFromBridelorCreatorPlant(
            string TempBasePath,
            BridelorCreatorProjectSettings proj,
            Stream TemplateZipStream,
            string HmiGenerationPath,
            bool dontCopyProject)
        {
            // succeeded is set only after the last step. This lets the finally block tell a
            // finished run from one that ended in the catch.
            bool succeeded = false;
            try
            {
                var NewProjectName = proj.GenerationSettings.Title.Replace(" ", "_");

                // create hmi path
                if (!Directory.Exists(HmiGenerationPath))
                {
                    // If creating the folder fails, only a message is written. File.Create then
                    // fails in the next step, and the run ends through the outer catch.
                    try
                    {
                        Directory.CreateDirectory(HmiGenerationPath);
                        ProgressOutput?.Invoke("Successfully created HMI directory!");
                    }
                    catch (Exception ex)
                    {
                        ProgressOutput?.Invoke(@"Error during create directory! Message: " + ex.Message);
                    }
                }

                // copy hmi software to directory
                ProgressOutput?.Invoke(@"Unpacking HMI archive to directory """ + HmiGenerationPath + @"""...");
                FileStream templateFileStream;
                // The template is copied from the stream's current position. File.Create
                // overwrites any zip left by an earlier run.
                if ((templateFileStream = File.Create(Path.Combine(HmiGenerationPath, "Bridelor.HMI.zip"))) != null)
                {
                    using (templateFileStream)
                    {
                        TemplateZipStream.CopyTo(templateFileStream);
                        templateFileStream.Close();
                        templateFileStream.Dispose();
                        templateFileStream = null;
                    }
                }

                // Extracted entries overwrite existing files. The zip itself sits in the same
                // folder and stays there unless deleted below.
                using (var archive = ZipFile.OpenRead(Path.Combine(HmiGenerationPath, "Bridelor.HMI.zip")))
                    foreach (var entry in archive.Entries)
                        if (!string.IsNullOrEmpty(entry.Name)) { Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(HmiGenerationPath, entry.FullName))); entry.ExtractToFile(Path.Combine(HmiGenerationPath, entry.FullName), true); }
                // Reached only after every entry was extracted. Entries with an empty Name, which
                // are folder entries, were skipped, and parent folders were created for each file.
                ProgressOutput?.Invoke("Unpack archive finished successfully!");

                var result = HmiGenerationPath;
                // FileProjectTransferToOutput writes its own errors and does not throw. A failed
                // project copy therefore still lets the run count as succeeded.
                if (dontCopyProject == false)
                {
                    FileProjectTransferToOutput(proj, result);
                } // end hmi jump control
                succeeded = true;
                return;
            }
            catch (Exception ex)
            {
                ProgressOutput?.Invoke(" #### EXCEPTION ####: " + ex.Message);
                return;
            }
            finally
            {
                // Runs after success and after an exception alike, so the zip is removed in both
                // cases unless KeepSourceFiles converts to true. A failed delete is only reported.
                if (!Convert.ToBoolean(proj.GenerationSettings.KeepSourceFiles))
                {
                    if (File.Exists(Path.Combine(HmiGenerationPath, "Bridelor.HMI.zip")))
                    {
                        try
                        {
                            File.Delete(Path.Combine(HmiGenerationPath, "Bridelor.HMI.zip"));
                        }
                        catch (Exception)
                        {
                            ProgressOutput?.Invoke("Error during deleting temporary files!");
                        }
                    }
                }

                if (succeeded)
                    CompletedSuccessfully?.Invoke(HmiGenerationPath);
            }
        }

        /// <summary>
        /// Sets ProjectFilePath to tempDirectory plus ProjectName and ".seo" before writing, and
        /// stamps LastSaved with the local time so the JSON carries it. Any existing file is
        /// overwritten. TypeNameHandling.Auto writes type names where a runtime type differs from
        /// the declared type, so those values deserialize back to the same types.
        /// </summary>
        static void SaveProjectFile(BridelorCreatorProjectSettings bridelorCreatorProjectSettings, string tempDirectory)
        {
            bridelorCreatorProjectSettings.ProjectFilePath = Path.Combine(tempDirectory, bridelorCreatorProjectSettings.ProjectName + ".seo");
            using (var sw = File.CreateText(bridelorCreatorProjectSettings.ProjectFilePath))
            {

                bridelorCreatorProjectSettings.LastSaved = DateTime.Now;
                var serializeText = JsonConvert.SerializeObject(bridelorCreatorProjectSettings, Formatting.Indented,
                    new JsonSerializerSettings()
                    {
                        TypeNameHandling = TypeNameHandling.Auto
                    });
                sw.Write(serializeText);
                sw.Flush();
            }
        }

        /// <summary>
        /// When IsComplete is false, nothing is copied or reported. Otherwise every top-level file
        /// in outputPath, except names ending in ".db", is copied to NetworkShare, overwriting
        /// existing files. The first failure stops the loop and is reported, and earlier copies
        /// stay in place.
        /// </summary>
        public static void FileTransfer(BridelorCreatorProjectSettings proj, string outputPath)
        {
            try
            {
                if (proj.GenerationSettings.IsComplete)
                {
                    ProgressOutput?.Invoke(@"Start file transfer...");
                    var files = Directory.GetFiles(outputPath);
                    ProgressOutput?.Invoke(string.Format("{0} files will be transfered...", files.Length));
                    foreach (var file in files)
                    {
                        if (!file.EndsWith(".db"))
                        {
                            var filename = Path.GetFileName(file);
                            var path = Path.Combine(proj.GenerationSettings.NetworkShare, filename);
                            File.Copy(file, path, true);
                            ProgressOutput?.Invoke(string.Format("{0} transferred successfully", filename));
                        }
                    } // end foreach
                    ProgressOutput?.Invoke(@"File transfer finished successfully!");
                } // end if
            }
            catch (Exception ex)
            {
                ProgressOutput?.Invoke(" #### EXCEPTION DURING FILE TRANSFER ####: " + ex.Message);
            } // end catch
        }

        /// <summary>
        /// Copies the file at ProjectFilePath into NetworkShare, overwriting any existing copy, and
        /// returns true. Any failure, including a missing outputPath folder, is reported and
        /// returns false.
        /// </summary>
        public static bool FileProjectTransferToTargetMachine(BridelorCreatorProjectSettings proj, string outputPath)
        {
            try
            {
                ProgressOutput?.Invoke(@"Start project file transfer...");
                var files = Directory.GetFiles(outputPath);
                ProgressOutput?.Invoke("1 project file will be transferd...");

                var filename = Path.GetFileName(proj.ProjectFilePath);
                var path = Path.Combine(proj.GenerationSettings.NetworkShare, filename);
                File.Copy(proj.ProjectFilePath, path, true);
                ProgressOutput?.Invoke(string.Format("{0} transferred successfully", filename));

                ProgressOutput?.Invoke(@"Project file transfer finished successfully!");
                return true;
            }
            catch (Exception ex)
            {
                ProgressOutput?.Invoke(" #### EXCEPTION DURING PROJECT FILE TRANSFER ####: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Performs the same copy as FileProjectTransferToTargetMachine, but into outputPath and
        /// without returning a result; a failure is only reported. ProjectFilePath must already be
        /// set, for example by SaveProjectFile.
        /// </summary>
        public static void FileProjectTransferToOutput(BridelorCreatorProjectSettings proj, string outputPath)
        {
            try
            {
                ProgressOutput?.Invoke(@"Start project file transfer...");
                ProgressOutput?.Invoke("1 project file will be copied...");

                var filename = Path.GetFileName(proj.ProjectFilePath);
                var path = Path.Combine(outputPath, filename);
                File.Copy(proj.ProjectFilePath, path, true);
                ProgressOutput?.Invoke(string.Format("{0} transferred successfully", filename));

                ProgressOutput?.Invoke(@"Project file transfer finished successfully!");
            }
            catch (Exception ex)
            {
                ProgressOutput?.Invoke(" #### EXCEPTION DURING PROJECT FILE COPY ####: " + ex.Message);
            }
        }
    }
}
