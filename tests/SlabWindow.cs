using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using raltaVia;

/// <summary>
/// The main window of the slab program as Program builds it (new MainFrame() or MainFrame(file)),
/// shown without its Load handler, the licence check that closes it here. Tests and tries of the
/// program's jobs begin behind that check; the program itself always runs it.
///
/// MainFrame reads its data files from the start folder (Application.StartupPath), which under
/// dotnet test is the test host's folder. A test that builds the window therefore runs in its own
/// process, Tests.exe started from the tests' output folder, where the data files are copied:
///     if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
/// </summary>
public static class SlabWindow
{
    public static MainFrame Zeige(string datei = null)
    {
        MainFrame mf = datei == null ? new MainFrame() : new MainFrame(datei);
        mf.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mf, "MainFrame_Load");
        mf.Show();
        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        return mf;
    }

    /// <summary>The tests' output folder (test assemblies may run from a shadow copy).</summary>
    public static string Ordner => AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>True when the start folder holds the program's data files.</summary>
    public static bool ImProgrammordner => File.Exists(Path.Combine(Application.StartupPath, "lagermatten.dat"));

    /// <summary>
    /// Runs the calling test method in Tests.exe from the tests' output folder and fails with its
    /// output if it fails there.
    /// </summary>
    public static void InEigenemProzess()
    {
        MethodBase test = new StackFrame(1).GetMethod();
        string name = test.DeclaringType.FullName + "." + test.Name;
        var info = new ProcessStartInfo("mono", "Tests.exe " + name)
        {
            WorkingDirectory = Ordner,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        using (Process p = Process.Start(info))
        {
            var ausgabe = p.StandardOutput.ReadToEndAsync();
            var fehler = p.StandardError.ReadToEndAsync();
            if (!p.WaitForExit(300000))
            {
                p.Kill();
                throw new TimeoutException(name + " im eigenen Prozess: nach 5 Minuten nicht beendet");
            }
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new Exception(name + " im eigenen Prozess:\n" + ausgabe.Result + fehler.Result);
        }
    }

    /// <summary>Entry of Tests.exe: runs the test method named in args[0]; exit code 1 if it throws.</summary>
    [STAThread]
    static int Main(string[] args)
    {
        int punkt = args[0].LastIndexOf('.');
        Type typ = typeof(SlabWindow).Assembly.GetType(args[0].Substring(0, punkt));
        try
        {
            typ.GetMethod(args[0].Substring(punkt + 1)).Invoke(Activator.CreateInstance(typ), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
            return 1;
        }
    }
}
