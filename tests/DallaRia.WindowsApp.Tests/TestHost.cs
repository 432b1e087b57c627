using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms, AppState and the simulated reader are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DallaRia.WindowsApp.Tests
{
    /// <summary>
    /// Points the program at a temporary reader folder, settings folder and browser, and drives its
    /// forms: pumps messages, answers dialogs, and reaches private members by name.
    /// </summary>
    internal static class TestHost
    {
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "dallaria-tests-" + Guid.NewGuid().ToString("N"));
        internal static readonly string Readers = Path.Combine(Root, "readers");
        internal static readonly string Data = Path.Combine(Root, "data");

        /// <summary>
        /// Each URL or mail link that xdg-open hands to the browser is appended here.
        /// </summary>
        internal static readonly string OpenedLinks = Path.Combine(Root, "opened.txt");

        static TestHost()
        {
            Directory.CreateDirectory(Readers);
            Environment.SetEnvironmentVariable("DALLARIA_NFC_READERS", Readers);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Data);
            var browser = Path.Combine(Root, "browser");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> '" + OpenedLinks + "'\n");
            Process.Start("chmod", "+x '" + browser + "'").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            Environment.SetEnvironmentVariable("DE", null);
            // Mono's file dialogs start on the desktop folder and refuse to close while it is missing.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Root);
            // Without a sound card Mono's SoundPlayer loops for ever on a pool thread; ALSA's null device plays nothing and ends.
            var alsa = Path.Combine(Root, "asound.conf");
            File.WriteAllText(alsa, "pcm.!default {\n type null\n}\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
        }

        /// <summary>
        /// Initializes AppState once, as Program.Main does before it opens the main window.
        /// </summary>
        internal static void Start()
        {
            if (AppState.WindowsApp == null)
            {
                AppState.Initialize();
            }
        }

        /// <summary>
        /// Opens the main window as Program.Main does, with the NDEF tab showing.
        /// </summary>
        internal static MainForm OpenMainForm()
        {
            Start();
            var form = new MainForm();
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        internal static string ReaderFolder(string reader)
        {
            var folder = Path.Combine(Readers, reader);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Lays a tag on the reader (the reader folder is made when missing).
        /// </summary>
        internal static string PlaceTag(string reader, string ndefHex, string uid = "04A224B2C15E80", int capacity = 144, bool writable = true)
        {
            var path = Path.Combine(ReaderFolder(reader), "tag.json");
            File.WriteAllText(path, "{\"uid\":\"" + uid + "\",\"chip\":\"NTAG213\",\"capacity\":" + capacity
                + ",\"formatted\":true,\"writable\":" + (writable ? "true" : "false") + ",\"canMakeReadOnly\":true,\"ndef\":\"" + ndefHex + "\"}");
            return path;
        }

        internal static void RemoveTag(string reader)
        {
            File.Delete(Path.Combine(Readers, reader, "tag.json"));
        }

        internal static void RemoveAllReaders()
        {
            foreach (var folder in Directory.GetDirectories(Readers))
            {
                Directory.Delete(folder, true);
            }
        }

        internal static string[] LinksOpened()
        {
            return File.Exists(OpenedLinks) ? File.ReadAllLines(OpenedLinks) : new string[0];
        }

        /// <summary>
        /// Processes window messages until the condition holds; false when it never did in time.
        /// </summary>
        internal static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return true;
        }

        /// <summary>
        /// Answers the next modal dialog (a message box or a form shown with ShowDialog) with the
        /// given action, which runs on the dialog's own thread.
        /// </summary>
        internal static void OnDialog(Action<Form> answer)
        {
            var known = Application.OpenForms.Cast<Form>().ToArray();
            // A thread of its own, not a pool timer: the main window's background tasks
            // can hold the pool's few threads for seconds, and ticks queued meanwhile ran together.
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    Form dialog;
                    try
                    {
                        dialog = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Modal && f.Visible && !known.Contains(f));
                    }
                    catch (InvalidOperationException)
                    {
                        continue; // the list changed while it was read
                    }
                    if (dialog != null)
                    {
                        dialog.BeginInvoke((MethodInvoker)(() => answer(dialog)));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Answers the next message box or dialog with the given result.
        /// </summary>
        internal static void AnswerDialog(DialogResult result)
        {
            OnDialog(dialog => dialog.DialogResult = result);
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own) by typing the path and pressing Open or Save.
        /// </summary>
        internal static void AnswerFileDialog(string path)
        {
            OnDialog(dialog =>
            {
                var fileDialog = Get<FileDialog>(dialog, "owner");
                Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                Get<Button>(fileDialog, "openSaveButton").PerformClick();
            });
        }

        internal static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(target is Type ? null : target);
                }
                var property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (property != null)
                {
                    return (T)property.GetValue(target is Type ? null : target);
                }
            }
            throw new MissingMemberException(target.ToString(), name);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Clicks a menu item or button held in a private field of the form or view.
        /// </summary>
        internal static void Click(object owner, string field)
        {
            var item = Get<object>(owner, field);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }
    }
}
