using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FOCIS_2Go;
using FOCIS_2Go.Properties;
using Infragistics.Win.UltraWinListView;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FOCIS_2Go.Tests
{
    public class FormMainTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private FormMain _form;

        public FormMainTests()
        {
            Settings.Default.Reset();
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _form?.Close();
            Settings.Default.Reset();
            Directory.Delete(_folder, true);
        }

        private FormMain Start()
        {
            _form = new FormMain();
            _form.Show();
            Application.DoEvents();
            return _form;
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)_form.Controls.Find(name, true).Single();
        }

        private object Call(string method, params object[] args)
        {
            return typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, args);
        }

        private string Images(string folder, params string[] names)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(folder, name), name);
            }

            return folder;
        }

        private UltraListViewItem Item(string name)
        {
            return Find<UltraListView>("chkFileSelection").Items.Single(item => (string)item.Value == name);
        }

        /// <summary>Runs the action, answering each message box that it opens with the given button
        /// (or OK where that is the only one), and returns the boxes' texts.</summary>
        private static List<string> Answering(string answer, Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => !(form is FormMain)).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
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
                timer.Dispose();
            }

            return texts;
        }

        [Fact]
        public void StartShowsVersionAndRememberedSettings()
        {
            Settings.Default.ImportFolder = Images(Path.Combine(_folder, "in"), "a.jpg");
            Settings.Default.CableName = "Remembered";
            Start();
            Assert.Equal("FOCIS 2Go, Version " + typeof(FormMain).Assembly.GetName().Version, Find<Label>("label7").Text);
            Assert.Equal("Remembered", Find<TextBox>("txtCable").Text);
            Assert.Equal("a.jpg", Find<UltraListView>("chkFileSelection").Items.Single().Value);
        }

        [Fact]
        public void FlexRouteFolderFillsNamesAndDestination()
        {
            Start();
            var device = Find<ComboBox>("cboSeriesTypeSelection");
            foreach (var (entry, route) in new[] { (2, "A1-B2-C3"), (3, "A1_B2_C3") })
            {
                device.SelectedIndex = entry;
                Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, route)));
                Assert.Equal(new[] { "A1", "B2", "C3", _folder }, new[] { "txtEnd1", "txtEnd2", "txtCable", "txtOutputFolder" }.Select(name => Find<TextBox>(name).Text));
                Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, "out")));
                Assert.Equal(Path.Combine(_folder, "out"), Find<TextBox>("txtOutputFolder").Text);
            }

            device.SelectedIndex = 2;
            var errors = Answering("OK", () => Call("CheckDirectory", new DirectoryInfo(Path.Combine(_folder, "A1-B2"))));
            Assert.Equal(new[] { Resources.Error_MalformedRoute }, errors);
        }
    }
}
