/*
 * Drives FormMain end to end on the UI thread. Each test resets the persisted Settings, builds
 * files in its own temporary folder and shows the form. It then sets controls found by name, calls
 * private form methods by reflection, and checks control texts, settings and written files.
 * Message boxes the form opens are answered by a timer in Answering, which records their texts so
 * they can be compared with resource strings. The last two tests use FileNameParsing directly,
 * with no form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FOCIS_2Go.Properties;
using Infragistics.Win.UltraWinListView;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FOCIS_2Go.Tests
{
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per test instance, so files from one test never show in another's
        /// list.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private FormMain _form;

        public FormMainTests()
        {
            // xUnit builds a new instance for each test, so the reset runs before every test and
            // values saved by earlier runs don't reach the form's load.
            Settings.Default.Reset();
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Null-conditional because some tests never start a form, and ClosingSavesTheSettings
            // closes it itself. Reset comes after Close because closing saves settings. The
            // recursive delete also removes the output folders.
            _form?.Close();
            Settings.Default.Reset();
            Directory.Delete(_folder, true);
        }

        private FormMain Start()
        {
            _form = new FormMain();
            _form.Show();
            // Lets the load and the messages queued by Show run before the test reads controls.
            Application.DoEvents();
            return _form;
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single fails the test when the name matches none or
            // several.
            return (T)_form.Controls.Find(name, true).Single();
        }

        private object Call(string method, params object[] args)
        {
            // Reaches private instance methods; an exception thrown inside arrives wrapped in
            // TargetInvocationException.
            return typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, args);
        }

        private string Images(string folder, params string[] names)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in names)
            {
                // Each file holds its own name as content, which lets the convert test tell which
                // file was copied over an older one.
                File.WriteAllText(Path.Combine(folder, name), name);
            }

            return folder;
        }

        private UltraListViewItem Item(string name)
        {
            // Matches the shown Value, the bare file name, not the Key, which holds the full path.
            return Find<UltraListView>("chkFileSelection").Items.Single(item => (string)item.Value == name);
        }

        /// <summary>Runs the action, answering each message box that it opens with the given button
        /// (or OK where that is the only one), and returns the boxes' texts.</summary>
        private static List<string> Answering(string answer, Action action)
        {
            var texts = new List<string>();
            // A Forms timer ticks on the UI thread, so it keeps firing inside the modal loop of a
            // box opened by the action.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Every open form other than FormMain is taken for a message box; ToList copies
                // the list before the clicks close boxes.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => !(form is FormMain)).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // Answer "Yes" still closes an OK-only box, since OK matches; a box with
                    // neither button makes First throw.
                    box.Controls.OfType<Button>().First(button => button.Text == answer || button.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stops the timer, so boxes opened later in the test are not answered.
                timer.Dispose();
            }

            return texts;
        }

        [Fact]
        public void StartShowsVersionAndRememberedSettings()
        {
            // Set before Start, so the list is filled during load.
            Settings.Default.ImportFolder = Images(Path.Combine(_folder, "in"), "a.jpg");
            Settings.Default.CableName = "Remembered";
            Start();
            Assert.Equal("FOCIS 2Go, Version " + typeof(FormMain).Assembly.GetName().Version, Find<Label>("label7").Text);
            Assert.Equal("Remembered", Find<TextBox>("txtCable").Text);
            Assert.Equal("a.jpg", Find<UltraListView>("chkFileSelection").Items.Single().Value);
        }

        [Fact]
        public void ImportFolderListsItsImagesOnly()
        {
            string folder = Images(Path.Combine(_folder, "in"), "a.jpg", "b.png", "c.gif", "d.txt");
            Start();
            Find<TextBox>("txtImportFolder").Text = folder;
            Call("SetImportFolder", folder);
            var items = Find<UltraListView>("chkFileSelection").Items.ToList();
            // d.txt is left out, and each Key is the file's full path.
            Assert.Equal(new[] { "a.jpg", "b.png", "c.gif" }, items.Select(item => (string)item.Value).OrderBy(name => name));
            Assert.Equal(Path.Combine(folder, "b.png"), Item("b.png").Key);
            Assert.Equal(folder, Settings.Default.ImportFolder);
            Assert.False(Find<CheckBox>("selectAllBox").Checked);
        }

        [Fact]
        public void SelectAllTicksAndUnticksEveryImage()
        {
            Settings.Default.ImportFolder = Images(_folder, "a_001.jpg", "b_002.png", "c_003.gif");
            Start();
            var list = Find<UltraListView>("chkFileSelection");
            Find<CheckBox>("selectAllBox").Checked = true;
            Assert.Equal(3, list.CheckedItems.Count());
            Find<CheckBox>("selectAllBox").Checked = false;
            Assert.Empty(list.CheckedItems);
        }

        [Fact]
        public void TickingAnImageTicksItsPair()
        {
            // x_001_before and x_001_after share fibre and pairing, x_002_after is another fibre,
            // and a.jpg and a.gif differ only in extension.
            Settings.Default.ImportFolder = Images(_folder, "x_001_before.jpg", "x_001_after.jpg", "x_002_after.jpg", "a.jpg", "a.gif");
            Start();
            Item("x_001_before.jpg").CheckState = CheckState.Checked;
            Assert.Equal(new[] { "x_001_after.jpg", "x_001_before.jpg" }, Find<UltraListView>("chkFileSelection").CheckedItems.Select(item => (string)item.Value).OrderBy(name => name));
            Item("x_001_before.jpg").CheckState = CheckState.Unchecked;
            Assert.Equal(CheckState.Unchecked, Item("x_001_after.jpg").CheckState);
            Item("a.jpg").CheckState = CheckState.Checked;
            Assert.Equal(CheckState.Checked, Item("a.gif").CheckState);
        }

        [Fact]
        public void DeviceTypeShowsJobFieldCutsNamesAndUpdatesConvert()
        {
            Settings.Default.OutputFolder = _folder;
            Start();
            // With device entry 0, an empty job keeps Convert disabled.
            Find<TextBox>("txtJob").Text = string.Empty;
            Find<TextBox>("txtEnd1").Text = new string('a', 30);
            Assert.False(Find<Button>("btnConvert").Enabled);
            // Entry 2 hides the job panel, keeps all 30 characters and stores the selection at
            // once; going back to entry 0 cuts txtEnd1 to 24.
            Find<ComboBox>("cboSeriesTypeSelection").SelectedIndex = 2;
            Assert.Equal(2, Settings.Default.DeviceTypeSelection);
            Assert.False(Find<Panel>("pnlJob").Visible);
            Assert.Equal(30, Find<TextBox>("txtEnd1").Text.Length);
            Assert.True(Find<Button>("btnConvert").Enabled);
            Find<ComboBox>("cboSeriesTypeSelection").SelectedIndex = 0;
            Assert.True(Find<Panel>("pnlJob").Visible);
            Assert.Equal(24, Find<TextBox>("txtEnd1").Text.Length);
        }

        [Fact]
        public void JobRouteCableFolderFillsNamesAndDestination()
        {
            // The expected result splits E1_E2 at the underscore and takes the folder above
            // JOB.job as destination.
            string cable = Path.Combine(_folder, "JOB.job", "E1_E2.rte", "CAB.cbl");
            Directory.CreateDirectory(cable);
            Directory.CreateDirectory(Path.Combine(_folder, "E1_E2.rte"));
            Start();
            Call("CheckDirectory", new DirectoryInfo(cable));
            Assert.Equal(new[] { "JOB", "E1", "E2", "CAB", _folder }, new[] { "txtJob", "txtEnd1", "txtEnd2", "txtCable", "txtOutputFolder" }.Select(name => Find<TextBox>(name).Text));
            // A .rte folder with no .job parent must give exactly one Error_MalformedRoute box and
            // clear the destination.
            var errors = Answering("OK", () => Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, "E1_E2.rte"))));
            Assert.Equal(new[] { Resources.Error_MalformedRoute }, errors);
            Assert.Equal(string.Empty, Find<TextBox>("txtOutputFolder").Text);
        }

        [Fact]
        public void FlexRouteFolderFillsNamesAndDestination()
        {
            Start();
            var device = Find<ComboBox>("cboSeriesTypeSelection");
            // Entry 2 expects hyphens and entry 3 underscores. For example, A1-B2-C3 gives End1
            // A1, End2 B2, Cable C3 and the parent as destination; the folders need not exist.
            foreach (var (entry, route) in new[] { (2, "A1-B2-C3"), (3, "A1_B2_C3") })
            {
                device.SelectedIndex = entry;
                Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, route)));
                Assert.Equal(new[] { "A1", "B2", "C3", _folder }, new[] { "txtEnd1", "txtEnd2", "txtCable", "txtOutputFolder" }.Select(name => Find<TextBox>(name).Text));
                // A folder whose name is not a route becomes the destination itself.
                Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, "out")));
                Assert.Equal(Path.Combine(_folder, "out"), Find<TextBox>("txtOutputFolder").Text);
            }

            device.SelectedIndex = 2;
            var errors = Answering("OK", () => Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, "A1-B2"))));
            Assert.Equal(new[] { Resources.Error_MalformedRoute }, errors);
        }

        [Fact]
        public void NameFieldsTakeAllowedKeysAndEnableConvert()
        {
            Settings.Default.OutputFolder = _folder;
            Start();
            var end1 = Find<TextBox>("txtEnd1");
            Func<char, bool> taken = key =>
            {
                var press = new KeyPressEventArgs(key);
                // OnKeyPress is protected, so it is invoked by reflection; a key counts as taken
                // when no handler set Handled.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(end1, new object[] { press });
                return !press.Handled;
            };
            Assert.Equal(new[] { false, false, true, true }, new[] { '_', '/', 'a', '\b' }.Select(taken));
            end1.Text = string.Empty;
            Assert.False(Find<Button>("btnConvert").Enabled);
            end1.Text = new string('a', 24);
            Assert.True(Find<Button>("btnConvert").Enabled);
            // After 24 characters only backspace is still taken.
            Assert.Equal(new[] { false, true }, new[] { 'a', '\b' }.Select(taken));
        }

        [Fact]
        public void ConvertCopiesTickedImagesIntoTheDeviceLayout()
        {
            Settings.Default.ImportFolder = Images(Path.Combine(_folder, "in"), "x_001_before_1P.jpg", "y_002.png", "z_003.gif");
            Settings.Default.OutputFolder = _folder;
            Start();
            Find<TextBox>("txtJob").Text = "JOB";
            Find<TextBox>("txtEnd1").Text = "E1";
            Find<TextBox>("txtEnd2").Text = "E2";
            Find<TextBox>("txtCable").Text = "CAB";
            Assert.Equal("E1", Find<RadioButton>("rdioEnd1").Text);
            Item("x_001_before_1P.jpg").CheckState = CheckState.Checked;
            Item("y_002.png").CheckState = CheckState.Checked;
            var messages = Answering("OK", () => Find<Button>("btnConvert").PerformClick());
            Assert.Equal(new[] { Resources.Message_ConversionComplete }, messages);
            string cable = Path.Combine(_folder, "JOB.job", "E1_E2.rte", "CAB.cbl");
            // x_001_before_1P.jpg becomes E1-E2-CAB_before_001_1P.jpg, and y_002.png, with no
            // pairing or zoom, becomes E1-E2-CAB_002.png; the unticked z_003.gif is not copied.
            Assert.Equal(new[] { "E1-E2-CAB_002.png", "E1-E2-CAB_before_001_1P.jpg" }, Directory.GetFiles(cable).Select(Path.GetFileName).OrderBy(name => name));

            // End 2 swaps the end names in the file names but not in the folder path.
            Find<RadioButton>("rdioEnd2").Checked = true;
            Answering("OK", () => Find<Button>("btnConvert").PerformClick());
            Assert.True(File.Exists(Path.Combine(cable, "E2-E1-CAB_before_001_1P.jpg")));

            File.WriteAllText(Path.Combine(cable, "E2-E1-CAB_002.png"), "old");
            File.WriteAllText(Path.Combine(cable, "E2-E1-CAB_before_001_1P.jpg"), "old");
            // With both targets present, No keeps the old content and Yes replaces it with the
            // source's.
            Answering("No", () => Find<Button>("btnConvert").PerformClick());
            Assert.Equal("old", File.ReadAllText(Path.Combine(cable, "E2-E1-CAB_002.png")));
            Answering("Yes", () => Find<Button>("btnConvert").PerformClick());
            Assert.Equal("y_002.png", File.ReadAllText(Path.Combine(cable, "E2-E1-CAB_002.png")));
        }

        [Fact]
        public void ClosingSavesTheSettings()
        {
            Start();
            Find<TextBox>("txtCable").Text = "Saved";
            Find<ComboBox>("cboSeriesTypeSelection").SelectedIndex = 3;
            Find<RadioButton>("rdioEnd2").Checked = true;
            _form.Close();
            // Cleared so Dispose doesn't close the form twice; Reload then reads back what closing
            // stored.
            _form = null;
            Settings.Default.Reload();
            Assert.Equal("Saved", Settings.Default.CableName);
            Assert.Equal(3, Settings.Default.DeviceTypeSelection);
            Assert.False(Settings.Default.End1Checked);
        }

        [Fact]
        public void FileNameParsingReadsZoomPairingFibreAndPrefix()
        {
            var pairingAfterFibre = new FileNameParsing("x_001_before_1P.jpg");
            // PairIndex is 2 when the pairing word follows the fibre, 1 when it precedes it, and
            // -1 with null Pairing and Zoom when there is none; the extension is lowercased.
            Assert.Equal(new object[] { "x_", "001", "before", 2, "1P", ".jpg" }, new object[] { pairingAfterFibre.FilenamePrefix, pairingAfterFibre.Fiber, pairingAfterFibre.Pairing, pairingAfterFibre.PairIndex, pairingAfterFibre.Zoom, pairingAfterFibre.Extension });
            var pairingBeforeFibre = new FileNameParsing("x_before_001_N01.JPG");
            Assert.Equal(new object[] { "x_", "001", "before", 1, "N01", ".jpg" }, new object[] { pairingBeforeFibre.FilenamePrefix, pairingBeforeFibre.Fiber, pairingBeforeFibre.Pairing, pairingBeforeFibre.PairIndex, pairingBeforeFibre.Zoom, pairingBeforeFibre.Extension });
            var plain = new FileNameParsing("x_001.gif");
            Assert.Equal(new object[] { "x_", "001", null, -1, null }, new object[] { plain.FilenamePrefix, plain.Fiber, plain.Pairing, plain.PairIndex, plain.Zoom });
        }

        [Fact]
        public void FileNameParsingPairsTheSameFibreAndPairingWords()
        {
            var before = new FileNameParsing("x_001_before_1P.jpg");
            Assert.True(before.IsPaired(new FileNameParsing("x_001_after_1P.jpg")));
            Assert.True(new FileNameParsing("x_002_matingbulkhead.jpg").IsPaired(new FileNameParsing("x_002_matingjumper.jpg")));
            // Pairs also need the same fibre and zoom; cleaningafter doesn't pair with before, and
            // a missing zoom breaks the pair.
            Assert.False(before.IsPaired(new FileNameParsing("x_002_after_1P.jpg")));
            Assert.False(before.IsPaired(new FileNameParsing("x_001_cleaningafter_1P.jpg")));
            Assert.False(before.IsPaired(new FileNameParsing("x_001_after.jpg")));
        }
    }
}
