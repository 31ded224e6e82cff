using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cynero.VELTEVIK.SISCOM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program as a user runs it: its main window on a UI thread of its own, with the device
    /// stand-in playing the devices of the given devices file text.
    /// </summary>
    sealed class App : IDisposable
    {
        private readonly Process devices;
        private readonly Thread ui;
        public SelriVexForm Form;

        public App(string pDevices)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, pDevices);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Devices.exe");
            devices = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while ((line = devices.StandardOutput.ReadLine()) != "ready")
                Assert.True(line != null, "the device stand-in did not start");
            File.Delete(file);
            new Thread(() => devices.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();

            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new SelriVexForm();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(30000), "the main window did not open");
        }

        /// <summary>Stops the device stand-in, as when every device leaves the network.</summary>
        public void StopDevices() { devices.Kill(); devices.WaitForExit(); }

        public T Do<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public T Find<T>(Control parent, string name) where T : Control
        {
            return Do(() => (T)parent.Controls.Find(name, true).Single());
        }

        /// <summary>Clicks a ribbon button; it returns at once, since the button may open a dialog.</summary>
        public void Click(string caption)
        {
            Form.BeginInvoke((Action)(() => Form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                .Single(i => i.Text == caption).PerformClick()));
        }

        public void Tab(string text)
        {
            TabControl tabs = Find<TabControl>(Form, "xtpDevman");
            Do(() => tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == text));
        }

        /// <summary>Search on that tab, until the grid shows as many rows as the stand-in has devices of its kind.</summary>
        public string[] Search(string tab, string grid, int count)
        {
            Tab(tab);
            Click("Search");
            WaitFor(() => Rows(grid).Length == count);
            return Rows(grid);
        }

        /// <summary>The grid's rows as shown, each as its cells in column order joined by '|'.</summary>
        public string[] Rows(string grid)
        {
            DataGridView view = Find<DataGridView>(Form, grid);
            return Do(() => view.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>()
                .OrderBy(c => c.OwningColumn.DisplayIndex).Select(c => c.FormattedValue))).ToArray());
        }

        public void Select(string grid, int row)
        {
            DataGridView view = Find<DataGridView>(Form, grid);
            Do(() => view.CurrentCell = view.Rows[row].Cells[0]);
        }

        public string[] Log()
        {
            ListBox log = Find<ListBox>(Form, "lstLog");
            return Do(() => log.Items.Cast<object>().Select(i => i.ToString()).ToArray());
        }

        /// <summary>Waits for the dialog of that type that a ribbon button opened.</summary>
        public T Dialog<T>() where T : Form
        {
            T dialog = null;
            WaitFor(() => (dialog = Do(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return dialog;
        }

        public void Fill(Form dialog, string field, string text)
        {
            TextBox box = Find<TextBox>(dialog, field);
            Do(() => box.Text = text);
        }

        public void Press(Form dialog, string button)
        {
            Button pressed = Find<Button>(dialog, button);
            Do(() => { pressed.PerformClick(); return 0; });
        }

        /// <summary>Types the file name into the open Save As dialog and presses Save.</summary>
        public void SaveAs(string pFile)
        {
            Form dialog = null;
            WaitFor(() => (dialog = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Save As"))) != null);
            Do(() =>
            {
                Control[] controls = All(dialog).ToArray();
                controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pFile;
                controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                return 0;
            });
        }

        static IEnumerable<Control> All(Control pParent)
        {
            return pParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), "timed out");
        }

        public void Dispose()
        {
            if (ui.IsAlive)
                Form.BeginInvoke((Action)Form.Close);
            ui.Join(10000);
            if (!devices.HasExited)
                devices.Kill();
        }
    }
}
