using System;

namespace SHERPA_Starter
{
    class Program
    {
        static void Main( string[] args )
        {
            System.Diagnostics.ProcessStartInfo Info = new System.Diagnostics.ProcessStartInfo();
            Info.CreateNoWindow = true;
            Info.UseShellExecute = false;
            Info.FileName = System.IO.Path.GetFullPath(".\\SHERPA\\SHERPA.exe");
            Info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            Info.Arguments = "";
            Info.WorkingDirectory = ".\\SHERPA";
            try {
                System.Diagnostics.Process.Start( Info );
            } catch {
                Console.WriteLine("Could not open \".\\SHERPA\\SHERPA.exe\". Press RETURN to continue.");
                Console.ReadLine();
            }
            Environment.Exit(0);
        }
    }
}
