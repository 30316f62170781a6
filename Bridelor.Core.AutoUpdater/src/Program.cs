/*
 * Waits for every running process named after the first argument to exit, then compares the files
 * in the folder given as the second argument with the files in this program's own base folder. A
 * file is copied over when it is new or when its UTC last-write time differs. Afterwards the first
 * argument is started again. Wrong arguments, an empty update folder and any exception all end in
 * WriteNotSuccessful.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Bridelor.Core.AutoUpdater
{
  class Program
  {
    static void Main(string[] args)
    {
      Console.WriteLine("BRIDELOR Core Auto Updater");
      Console.WriteLine();

      // Exactly two arguments are required: args[0] names the executable to wait for and restart,
      // and args[1] is the update folder.
      if (args == null || args.Length != 2)
      {
        WriteNotSuccessful(new Exception("application arguments are NULL..."));
        return;
      }

      Console.Write("Wait until main application closed...");
      Thread.Sleep(100);
      Console.Write(".");
      Thread.Sleep(100);
      Console.Write(".");
      Thread.Sleep(100);
      Console.Write(".");
      Thread.Sleep(100);
      Console.Write(".");
      Thread.Sleep(100);
      Console.WriteLine(".");
      // The process name is the file name without its extension, so "C:\App\Main.exe" gives
      // "Main". WaitForExit has no timeout, so the update waits until every such process has
      // ended.
      foreach (Process mainProcess in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(args[0])))
        mainProcess.WaitForExit();
      Thread.Sleep(100);
      Console.WriteLine();

      string arg1 = args[0];
      Console.WriteLine("arg1: " + arg1);

      string arg2 = args[1];
      Console.WriteLine("arg2: " + arg2);

      Console.WriteLine();

      Console.Write("Check for remote application files... ");
      try
      {
        List<FileInfo> localUpdatedFiles = new List<FileInfo>();

        //remote files
        DirectoryInfo updateFolder = new DirectoryInfo(arg2);
        FileInfo[] remoteFiles = updateFolder.GetFiles();

        //local files
        DirectoryInfo appFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        FileInfo[] localFiles = appFolder.GetFiles();

        if (remoteFiles == null || remoteFiles.Length == 0)
        {
          WriteNotSuccessful(new Exception("No remote files were found..."));
          return;
        }

        Console.WriteLine(remoteFiles.Length.ToString() + " files found!");

        foreach (FileInfo remote in remoteFiles)
        {
          bool exists = false;

          foreach (FileInfo local in localFiles)
          {
            // Names are compared case-sensitively, so "App.dll" and "app.dll" count as different
            // files. Any timestamp difference, older or newer, queues the remote file.
            if (local.Name == remote.Name)
            {
              if (remote.LastWriteTimeUtc != local.LastWriteTimeUtc)
              {
                localUpdatedFiles.Add(remote);
                exists = true;
                break;
              }
              else
              {
                exists = true;
                break;
              }
            }
          }

          // Local files with no remote namesake are left in place.
          if (!exists)
            localUpdatedFiles.Add(remote);
        }

        foreach (FileInfo file in localUpdatedFiles)
        {
          Console.WriteLine("Copy " + file.Name);
          File.Copy(file.FullName, AppDomain.CurrentDomain.BaseDirectory + file.Name, true);
        }

        Console.WriteLine();
        Console.WriteLine("Successfully updated " + localUpdatedFiles.Count + " file(s)!  Application will start immediately...");

        Thread.Sleep(1000);

        ProcessStartInfo processStartInfo = new ProcessStartInfo(arg1);
        // This fixed argument is the only one passed to the restarted program.
        processStartInfo.Arguments = "AutoUpdaterSuccessful";
        Process.Start(processStartInfo);
      }
      catch (Exception ex)
      {
        // Files copied before a failure stay replaced.
        WriteNotSuccessful(ex);
      }
    }

    private static void WriteNotSuccessful(Exception ex)
    {
      Console.WriteLine("Update was not successful!");
      Console.WriteLine();
      Console.WriteLine(ex.Message);
      Console.WriteLine();

      // Keeps the message on screen for ten seconds before Main returns.
      Thread.Sleep(10000);
    }
  }
}
