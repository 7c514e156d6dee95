extern alias ais1;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ais1::SHARP.Advance.Win.Common;
using Xunit;

// The program keeps its state in static properties (AdvanceProperties), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ais1.Tests
{
    /// <summary>
    /// The installed layout the program expects, made fresh in the test output folder (AdvanceProperties.AppPath):
    /// mdb/ais1.mdb from the shipped schema, and the site folder of the ready site next to the application folder.
    /// </summary>
    public static class TestSupport
    {
        /// <summary>The repository root (the folder holding ais1.csproj).</summary>
        public static readonly string RepoRoot = typeof(TestSupport).Assembly
            .GetCustomAttributes(typeof(AssemblyMetadataAttribute), false).Cast<AssemblyMetadataAttribute>()
            .First(a => a.Key == "RepoRoot").Value;

        /// <summary>
        /// The program's AppPath (AppDomain.BaseDirectory) ends with '/' and the code appends relative paths to it
        /// (mdb, ..\site); the AppDomain xunit makes under Mono gives the folder without it, so it is added here.
        /// </summary>
        static TestSupport()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
            {
                setup.ApplicationBase += "/";
            }
        }

        /// <summary>The id of the ready site in the shipped database.</summary>
        public const string SiteId = "1";

        /// <summary>Makes mdb/ais1.mdb anew from mdb/ais1.sql and opens the ready site.</summary>
        public static void ResetDatabase()
        {
            string mdb = Path.Combine(AdvanceProperties.AppPath, "mdb");
            Directory.CreateDirectory(mdb);
            foreach (string file in Directory.GetFiles(mdb))
            {
                File.Delete(file);
            }
            Run("sqlite3", "-bail \"" + Path.Combine(mdb, "ais1.mdb") + "\" \".read '" + Path.Combine(RepoRoot, "mdb/ais1.sql") + "'\"");
            AdvanceProperties.SiteId = SiteId;
        }

        /// <summary>Calls a form's event handler as the form's event would.</summary>
        public static void Invoke(Form form, string handler)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    method.Invoke(form, new object[] { form, EventArgs.Empty });
                    return;
                }
            }
            throw new MissingMethodException(form.GetType().Name, handler);
        }

        /// <summary>A control (field) of a form, by its name.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(form);
                }
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action and closes the message boxes it shows (Mono's MessageBoxForm), returning their texts;
        /// with accept, answers each with its first button (OK, Yes) instead.
        /// </summary>
        public static string[] Messages(Action action, bool accept = false)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(form));
                            if (accept)
                            {
                                form.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                            }
                            else
                            {
                                form.Close();
                            }
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts.ToArray();
        }

        /// <summary>Runs a program and returns what it printed; fails the test on a non-zero exit.</summary>
        public static string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + args + ": " + output);
                return output;
            }
        }
    }
}
