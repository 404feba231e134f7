using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FOCIS_2Go.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace FOCIS_2Go;

public class FormMain : Form
{
    private const int CMSERIES_INDEX = 0;

    private const int OFLNONFLXCS_INDEX = 1;

    private const int OFLFLXCS_INDEX = 2;

    private const int FLEXSCAN_INDEX = 3;

    private const int STANDALONE_INDEX = 4;

    private const string JOB_EXTENSION = ".job";

    private const string ROUTE_EXTENSION = ".rte";

    private const string CABLE_EXTENSION = ".cbl";

    private readonly List<char> _allowedCharacters;

    private IContainer components;

    private Label lblFolder;

    private Button btnSelectImportFolder;

    private TextBox txtImportFolder;

    private Button btnConvert;

    private Label lblJob;

    private TextBox txtJob;

    private TextBox txtEnd1;

    private Label label1;

    private TextBox txtCable;

    private Label label2;

    private GroupBox grpOutput;

    private Label label3;

    private Button btnSelectDestinationFolder;

    private TextBox txtOutputFolder;

    private GroupBox groupBox2;

    private Infragistics.Win.UltraWinListView.UltraListView chkFileSelection;

    private Label label4;

    private TextBox txtEnd2;

    private Panel pnlCable;

    private Panel pnlRoute;

    private Panel pnlDestination;

    private Panel pnlJob;

    private FlowLayoutPanel flowLayoutPanel1;

    private Panel panel1;

    private ComboBox cboSeriesTypeSelection;

    private Label label6;

    private FlowLayoutPanel pnlLocatedAt;

    private Label label5;

    private RadioButton rdioEnd1;

    private RadioButton rdioEnd2;

    private CheckBox selectAllBox;

    private Label label7;

    private static SortedList<string, string> ImagePairings = new SortedList<string, string>
    {
        { "before", "after" },
        { "input", "output" },
        { "cleaningbefore", "cleaningafter" },
        { "matingbulkhead", "matingjumper" },
        { "asbuilt", "asfound" }
    };

    private bool IsJRCModeSelected
    {
        get
        {
            return Settings.Default.DeviceTypeSelection == CMSERIES_INDEX || Settings.Default.DeviceTypeSelection == OFLNONFLXCS_INDEX;
        }
    }

    private bool IsFlexScanModeSelected
    {
        get
        {
            return Settings.Default.DeviceTypeSelection == FLEXSCAN_INDEX;
        }
    }

    private bool IsFlexTesterModeSelected
    {
        get
        {
            return Settings.Default.DeviceTypeSelection == OFLFLXCS_INDEX;
        }
    }

    public FormMain()
    {
        InitializeComponent();
        label7.Text += ProductVersion;
        // SelectedIndex must be 0–4 because the combo holds five entries, so a stored value
        // outside that range is reset before it is assigned.
        if (Settings.Default.DeviceTypeSelection < CMSERIES_INDEX || Settings.Default.DeviceTypeSelection > STANDALONE_INDEX)
        {
            Settings.Default.DeviceTypeSelection = CMSERIES_INDEX;
        }

        cboSeriesTypeSelection.SelectedIndex = Settings.Default.DeviceTypeSelection;
        // Only rdioEnd1 is bound to End1Checked, so rdioEnd2 is set to the opposite value by hand
        // here.
        rdioEnd2.Checked = !Settings.Default.End1Checked;
        _allowedCharacters = new List<char>(new char[] { ' ', ',', '$', '#', '+', '&', '@', '!', '%', '~', '=', '\'', '(', ')', '^', ';', '.' });
        for (char digit = '0'; digit <= '9'; digit++)
        {
            _allowedCharacters.Add(digit);
        }

        for (char lower = 'a'; lower <= 'z'; lower++)
        {
            _allowedCharacters.Add(lower);
        }

        for (char upper = 'A'; upper <= 'Z'; upper++)
        {
            _allowedCharacters.Add(upper);
        }
    }

    private void btnSelectImportFolder_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog
        {
            SelectedPath = txtImportFolder.Text
        };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            txtImportFolder.Text = dialog.SelectedPath;
            SetImportFolder(dialog.SelectedPath);
        }

        // This runs even when the dialog is cancelled. If the box was checked, unchecking it also
        // unchecks every item.
        selectAllBox.Checked = false;
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Bound fields write to Settings on every change, but the values are saved to disk only
        // here.
        Settings.Default.Save();
    }

    private void chkFileSelection_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
    {
        CheckState checkState = e.Item.CheckState;
        foreach (UltraListViewItem item in chkFileSelection.Items)
        {
            // The state comparison ends the recursion: setting a partner's state raises this event
            // again for that partner, and the loop stops once every partner already matches.
            // IsPairedName returns false for an item's own name, so the item that raised the event
            // is never reset.
            if (IsPairedName(item.Value.ToString(), e.Item.Value.ToString()) && item.CheckState != checkState)
            {
                item.CheckState = checkState;
            }
        }
    }

    private void FormMain_Load(object sender, EventArgs e)
    {
        SetImportFolder(Settings.Default.ImportFolder);
        UpdateConvertButtonState();
    }

    private void btnSelectDestinationFolder_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog
        {
            SelectedPath = txtOutputFolder.Text
        };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            CheckDirectory(new DirectoryInfo(dialog.SelectedPath));
        }

        UpdateConvertButtonState();
    }

    private void txtJob_TextChanged(object sender, EventArgs e)
    {
        UpdateConvertButtonState();
    }

    private void txtEnd1_TextChanged(object sender, EventArgs e)
    {
        // Mirrors the end name onto its Located At radio button.
        rdioEnd1.Text = txtEnd1.Text;
        UpdateConvertButtonState();
    }

    private void txtEnd2_TextChanged(object sender, EventArgs e)
    {
        rdioEnd2.Text = txtEnd2.Text;
        UpdateConvertButtonState();
    }

    private void txtCable_TextChanged(object sender, EventArgs e)
    {
        UpdateConvertButtonState();
    }

    private void btnConvert_Click(object sender, EventArgs e)
    {
        ConvertFiles();
    }

    private void outputField_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Backspace (8) and lower control codes always pass. In C&M/OFL non-FlexTester modes,
        // typing stops at 24 characters unless text is selected, because typing over a selection
        // replaces it.
        if (e.KeyChar > 8)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null && textBox.SelectionLength == 0 && IsJRCModeSelected && textBox.Text.Length >= 24)
            {
                e.Handled = true;
                return;
            }

            e.Handled = !_allowedCharacters.Contains(e.KeyChar);
        }
    }

    private void cboSeriesTypeSelection_SelectedIndexChanged(object sender, EventArgs e)
    {
        Settings.Default.DeviceTypeSelection = cboSeriesTypeSelection.SelectedIndex;
        pnlJob.Visible = IsJRCModeSelected;
        if (IsJRCModeSelected)
        {
            // The 24-character cap only applies to typing, so text entered in another mode is cut
            // to 24 when a job/route/cable mode is chosen.
            txtCable.Text = TrimLength(txtCable);
            txtEnd1.Text = TrimLength(txtEnd1);
            txtEnd2.Text = TrimLength(txtEnd2);
            txtJob.Text = TrimLength(txtJob);
        }

        UpdateConvertButtonState();
    }

    private static string TrimLength(TextBox txt)
    {
        return txt.Text.Substring(0, Math.Min(txt.Text.Length, 24));
    }

    private void selectAllBox_CheckChanged(object sender, EventArgs e)
    {
        foreach (UltraListViewItem item in chkFileSelection.Items)
        {
            item.CheckState = selectAllBox.Checked ? CheckState.Checked : CheckState.Unchecked;
        }
    }

    /// <summary>
    /// The chosen destination can be a folder inside an existing layout, and the fields are filled
    /// back from its name. For example, C:\Out\J1.job\A_B.rte\C1.cbl sets job J1, ends A and B,
    /// cable C1, and returns C:\Out. A null result from a malformed layout leaves the destination
    /// empty, which disables Convert.
    /// </summary>
    private void CheckDirectory(DirectoryInfo directory)
    {
        if (IsJRCModeSelected)
        {
            if (directory.Name.EndsWith(JOB_EXTENSION))
            {
                txtOutputFolder.Text = CheckJob(directory);
                return;
            }

            if (directory.Name.EndsWith(ROUTE_EXTENSION))
            {
                txtOutputFolder.Text = CheckRoute(directory);
                return;
            }

            if (directory.Name.EndsWith(CABLE_EXTENSION))
            {
                txtOutputFolder.Text = CheckCable(directory);
                return;
            }
        }

        if (IsFlexTesterModeSelected && directory.Name.Contains('-'))
        {
            txtOutputFolder.Text = CheckFlexRoute(directory, '-');
            return;
        }

        if (IsFlexScanModeSelected && directory.Name.Contains('_'))
        {
            txtOutputFolder.Text = CheckFlexRoute(directory, '_');
            return;
        }

        txtOutputFolder.Text = directory.FullName;
    }

    private string CheckJob(DirectoryInfo directory)
    {
        if (directory.Parent == null)
        {
            MessageBox.Show(Resources.Error_MalformedJob);
            return null;
        }

        // Replace removes every ".job" in the name, not only the suffix. An invalid name is
        // reported but the parent path is still returned.
        string jobName = directory.Name.Replace(JOB_EXTENSION, string.Empty);
        if (!ContainsInvalidCharacters(jobName))
        {
            txtJob.Text = jobName;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidJobName, Resources.Error_InvalidJobName_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return directory.Parent.FullName;
    }

    private string CheckRoute(DirectoryInfo directory)
    {
        string routeName = directory.Name.Replace(ROUTE_EXTENSION, string.Empty);
        // The route name must split on '_' into exactly two ends, so an end name containing '_' is
        // rejected as malformed.
        string[] ends = routeName.Split(new char[] { '_' });
        if (directory.Parent == null || !directory.Parent.Name.EndsWith(JOB_EXTENSION) || ends.Length != 2)
        {
            MessageBox.Show(Resources.Error_MalformedRoute);
            return null;
        }

        string end1 = ends[0];
        string end2 = ends[1];
        if (!ContainsInvalidCharacters(end1))
        {
            txtEnd1.Text = end1;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidEnd1Name, Resources.Error_InvalidEnd1Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        if (!ContainsInvalidCharacters(end2))
        {
            txtEnd2.Text = end2;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidEnd2Name, Resources.Error_InvalidEnd2Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return CheckJob(directory.Parent);
    }

    private string CheckFlexRoute(DirectoryInfo directory, char delimeter)
    {
        // The name must split into exactly three parts, end1, end2 and cable. For example,
        // "A-B-C1" with '-' gives ends A and B and cable C1.
        string[] parts = directory.Name.Split(new char[] { delimeter });
        if (parts.Length != 3)
        {
            MessageBox.Show(Resources.Error_MalformedRoute);
            return null;
        }

        string end1 = parts[0];
        string end2 = parts[1];
        string cable = parts[2];
        if (!ContainsInvalidCharacters(end1))
        {
            txtEnd1.Text = end1;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidEnd1Name, Resources.Error_InvalidEnd1Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        if (!ContainsInvalidCharacters(end2))
        {
            txtEnd2.Text = end2;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidEnd2Name, Resources.Error_InvalidEnd2Name_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        if (!ContainsInvalidCharacters(cable))
        {
            txtCable.Text = cable;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidCableName, Resources.Error_InvalidCableName_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return directory.Parent.FullName;
    }

    private string CheckCable(DirectoryInfo directory)
    {
        // A cable folder is accepted only directly inside a .rte folder, which must itself sit
        // inside a .job folder.
        if (directory.Parent == null || !directory.Parent.Name.EndsWith(ROUTE_EXTENSION))
        {
            MessageBox.Show(Resources.Error_MalformedCable);
            return null;
        }

        string cableName = directory.Name.Replace(CABLE_EXTENSION, string.Empty);
        if (!ContainsInvalidCharacters(cableName))
        {
            txtCable.Text = cableName;
        }
        else
        {
            MessageBox.Show(Resources.Error_InvalidCableName, Resources.Error_InvalidCableName_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return CheckRoute(directory.Parent);
    }

    private bool ContainsInvalidCharacters(string fieldText)
    {
        // An empty string has no invalid characters.
        return fieldText.Any(character => !_allowedCharacters.Contains(character));
    }

    private void SetImportFolder(string folderPath)
    {
        // The list is cleared first so that an invalid or missing folder leaves it empty rather
        // than stale.
        chkFileSelection.Items.Clear();
        if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
        {
            return;
        }

        foreach (string jpgFile in Directory.GetFiles(folderPath, "*.jpg"))
        {
            // The item key holds the full path used for copying. The value holds the bare file
            // name used for pairing.
            UltraListViewItem item = new UltraListViewItem(jpgFile);
            item.Value = Path.GetFileName(jpgFile);
            chkFileSelection.Items.Add(item);
        }

        foreach (string pngFile in Directory.GetFiles(folderPath, "*.png"))
        {
            UltraListViewItem item = new UltraListViewItem(pngFile);
            item.Value = Path.GetFileName(pngFile);
            chkFileSelection.Items.Add(item);
        }

        foreach (string gifFile in Directory.GetFiles(folderPath, "*.gif"))
        {
            UltraListViewItem item = new UltraListViewItem(gifFile);
            item.Value = Path.GetFileName(gifFile);
            chkFileSelection.Items.Add(item);
        }
    }

    private void UpdateConvertButtonState()
    {
        // A job name is required only in the modes that build a .job folder.
        btnConvert.Enabled = txtOutputFolder.Text.Length > 0 && txtCable.Text.Length > 0 && txtEnd1.Text.Length > 0 && txtEnd2.Text.Length > 0 && (txtJob.Text.Length > 0 || !IsJRCModeSelected);
    }

    private void ConvertFiles()
    {
        string job = txtJob.Text;
        string end1 = txtEnd1.Text;
        string end2 = txtEnd2.Text;
        string cable = txtCable.Text;
        string outputFolder = txtOutputFolder.Text;
        switch (Settings.Default.DeviceTypeSelection)
        {
            case CMSERIES_INDEX:
            case OFLNONFLXCS_INDEX:
                // Job, route and cable become nested folders, e.g. Out\J1.job\A_B.rte\C1.cbl.
                // Standalone mode copies straight into the chosen destination.
                outputFolder = Path.Combine(Path.Combine(Path.Combine(txtOutputFolder.Text, string.Format("{0}{1}", job, JOB_EXTENSION)), string.Format("{0}_{1}{2}", end1, end2, ROUTE_EXTENSION)), string.Format("{0}{1}", cable, CABLE_EXTENSION));
                break;
            case OFLFLXCS_INDEX:
                outputFolder = Path.Combine(txtOutputFolder.Text, string.Format("{0}-{1}-{2}", end1, end2, cable));
                break;
            case FLEXSCAN_INDEX:
                outputFolder = Path.Combine(txtOutputFolder.Text, string.Format("{0}_{1}_{2}", end1, end2, cable));
                break;
            case STANDALONE_INDEX:
                break;
        }

        // CreateDirectory also creates any missing intermediate folders in the nested path.
        if (!Directory.Exists(outputFolder))
        {
            Directory.CreateDirectory(outputFolder);
        }

        foreach (UltraListViewItem item in chkFileSelection.CheckedItems)
        {
            FileNameParsing parsed = new FileNameParsing(item.Key);
            string nearEnd = rdioEnd1.Checked ? end1 : end2;
            string farEnd = rdioEnd1.Checked ? end2 : end1;
            // The file name is built as near-far-cable_, then the pairing and '_' if PairIndex >
            // 0, then the fiber, then _zoom if present, then the extension. Which end counts as
            // near follows the Located At radio buttons.
            string destination = Path.Combine(outputFolder, string.Format("{0}-{1}-{2}_", nearEnd, farEnd, cable));
            if (parsed.PairIndex > 0)
            {
                destination += string.Format("{0}_", parsed.Pairing);
            }

            destination += parsed.Fiber;
            if (parsed.Zoom != null)
            {
                destination += string.Format("_{0}", parsed.Zoom);
            }

            destination += parsed.Extension;
            // File.Copy does not overwrite, so an existing destination is deleted once the user
            // confirms. Answering No skips only this file.
            if (File.Exists(destination))
            {
                string message = string.Format(Resources.Message_ConvertFileWarning, item.Key, destination);
                DialogResult result = MessageBox.Show(message, Resources.Title_ConversionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result != DialogResult.Yes)
                {
                    continue;
                }

                File.Delete(destination);
            }

            File.Copy(item.Key, destination);
        }

        MessageBox.Show(Resources.Message_ConversionComplete, Resources.Title_ConversionComplete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private bool IsPairedName(string itemName, string pairToName)
    {
        if (itemName == pairToName)
        {
            return false;
        }

        string itemExtension = Path.GetExtension(itemName).ToLower();
        string pairToExtension = Path.GetExtension(pairToName).ToLower();
        string itemBaseName = Path.GetFileNameWithoutExtension(itemName);
        string pairToBaseName = Path.GetFileNameWithoutExtension(pairToName);
        // A .gif and a .jpg with the same base name are treated as one pair. Extensions are
        // compared case-insensitively, but base names are compared case-sensitively.
        if (itemBaseName == pairToBaseName)
        {
            if ((itemExtension == ".gif" && pairToExtension == ".jpg") || (itemExtension == ".jpg" && pairToExtension == ".gif"))
            {
                return true;
            }
        }

        FileNameParsing itemParsed = new FileNameParsing(itemName);
        FileNameParsing pairToParsed = new FileNameParsing(pairToName);
        if (itemParsed.IsPaired(pairToParsed))
        {
            return true;
        }

        return false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
        lblFolder = new Label();
        btnSelectImportFolder = new Button();
        btnConvert = new Button();
        lblJob = new Label();
        label1 = new Label();
        label2 = new Label();
        grpOutput = new GroupBox();
        flowLayoutPanel1 = new FlowLayoutPanel();
        panel1 = new Panel();
        cboSeriesTypeSelection = new ComboBox();
        label6 = new Label();
        pnlDestination = new Panel();
        txtOutputFolder = new TextBox();
        btnSelectDestinationFolder = new Button();
        label3 = new Label();
        pnlJob = new Panel();
        txtJob = new TextBox();
        pnlRoute = new Panel();
        txtEnd2 = new TextBox();
        txtEnd1 = new TextBox();
        label4 = new Label();
        pnlLocatedAt = new FlowLayoutPanel();
        label5 = new Label();
        rdioEnd1 = new RadioButton();
        rdioEnd2 = new RadioButton();
        pnlCable = new Panel();
        txtCable = new TextBox();
        groupBox2 = new GroupBox();
        selectAllBox = new CheckBox();
        chkFileSelection = new Infragistics.Win.UltraWinListView.UltraListView();
        txtImportFolder = new TextBox();
        label7 = new Label();
        grpOutput.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        pnlDestination.SuspendLayout();
        pnlJob.SuspendLayout();
        pnlRoute.SuspendLayout();
        pnlLocatedAt.SuspendLayout();
        pnlCable.SuspendLayout();
        groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkFileSelection).BeginInit();
        SuspendLayout();
        lblFolder.AutoSize = true;
        lblFolder.Location = new System.Drawing.Point(6, 24);
        lblFolder.Name = "lblFolder";
        lblFolder.Size = new System.Drawing.Size(39, 13);
        lblFolder.TabIndex = 0;
        lblFolder.Text = "Folder:";
        btnSelectImportFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSelectImportFolder.Location = new System.Drawing.Point(482, 19);
        btnSelectImportFolder.Name = "btnSelectImportFolder";
        btnSelectImportFolder.Size = new System.Drawing.Size(75, 23);
        btnSelectImportFolder.TabIndex = 2;
        btnSelectImportFolder.Text = "Browse...";
        btnSelectImportFolder.UseVisualStyleBackColor = true;
        btnSelectImportFolder.Click += new System.EventHandler(btnSelectImportFolder_Click);
        btnConvert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnConvert.Location = new System.Drawing.Point(504, 637);
        btnConvert.Name = "btnConvert";
        btnConvert.Size = new System.Drawing.Size(75, 23);
        btnConvert.TabIndex = 2;
        btnConvert.Text = "Convert";
        btnConvert.UseVisualStyleBackColor = true;
        btnConvert.Click += new System.EventHandler(btnConvert_Click);
        lblJob.AutoSize = true;
        lblJob.Location = new System.Drawing.Point(3, 4);
        lblJob.Name = "lblJob";
        lblJob.Size = new System.Drawing.Size(27, 13);
        lblJob.TabIndex = 0;
        lblJob.Text = "Job:";
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(3, 3);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(38, 13);
        label1.TabIndex = 0;
        label1.Text = "End 1:";
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(4, 4);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(37, 13);
        label2.TabIndex = 0;
        label2.Text = "Cable:";
        grpOutput.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grpOutput.Controls.Add(flowLayoutPanel1);
        grpOutput.Location = new System.Drawing.Point(12, 370);
        grpOutput.Name = "grpOutput";
        grpOutput.Size = new System.Drawing.Size(557, 261);
        grpOutput.TabIndex = 1;
        grpOutput.TabStop = false;
        grpOutput.Text = "Output";
        flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        flowLayoutPanel1.Controls.Add(panel1);
        flowLayoutPanel1.Controls.Add(pnlDestination);
        flowLayoutPanel1.Controls.Add(pnlJob);
        flowLayoutPanel1.Controls.Add(pnlRoute);
        flowLayoutPanel1.Controls.Add(pnlLocatedAt);
        flowLayoutPanel1.Controls.Add(pnlCable);
        flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new System.Drawing.Size(546, 242);
        flowLayoutPanel1.TabIndex = 19;
        flowLayoutPanel1.WrapContents = false;
        panel1.Controls.Add(cboSeriesTypeSelection);
        panel1.Controls.Add(label6);
        flowLayoutPanel1.SetFlowBreak(panel1, true);
        panel1.Location = new System.Drawing.Point(1, 1);
        panel1.Margin = new System.Windows.Forms.Padding(1);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(488, 28);
        panel1.TabIndex = 0;
        cboSeriesTypeSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cboSeriesTypeSelection.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSeriesTypeSelection.Items.AddRange(new object[] { "C&M Series", "OFL250/OFL280 (non-FlexTester)", "OFL280 FlexTester/FLX/CS Series", "FS200 FlexScan Series", "Standalone Inspection Images" });
        cboSeriesTypeSelection.Location = new System.Drawing.Point(85, 4);
        cboSeriesTypeSelection.Name = "cboSeriesTypeSelection";
        cboSeriesTypeSelection.Size = new System.Drawing.Size(392, 21);
        cboSeriesTypeSelection.TabIndex = 1;
        cboSeriesTypeSelection.SelectedIndexChanged += new System.EventHandler(cboSeriesTypeSelection_SelectedIndexChanged);
        label6.Location = new System.Drawing.Point(5, 7);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(73, 13);
        label6.TabIndex = 0;
        label6.Text = "OTDR Series:";
        pnlDestination.Controls.Add(txtOutputFolder);
        pnlDestination.Controls.Add(btnSelectDestinationFolder);
        pnlDestination.Controls.Add(label3);
        pnlDestination.Location = new System.Drawing.Point(1, 31);
        pnlDestination.Margin = new System.Windows.Forms.Padding(1);
        pnlDestination.Name = "pnlDestination";
        pnlDestination.Size = new System.Drawing.Size(488, 30);
        pnlDestination.TabIndex = 1;
        txtOutputFolder.DataBindings.Add(new Binding("Text", Settings.Default, "OutputFolder", true, DataSourceUpdateMode.OnPropertyChanged));
        txtOutputFolder.Location = new System.Drawing.Point(74, 3);
        txtOutputFolder.Name = "txtOutputFolder";
        txtOutputFolder.ReadOnly = true;
        txtOutputFolder.Size = new System.Drawing.Size(322, 20);
        txtOutputFolder.TabIndex = 1;
        txtOutputFolder.Text = FOCIS_2Go.Properties.Settings.Default.OutputFolder;
        btnSelectDestinationFolder.Location = new System.Drawing.Point(402, 4);
        btnSelectDestinationFolder.Name = "btnSelectDestinationFolder";
        btnSelectDestinationFolder.Size = new System.Drawing.Size(75, 23);
        btnSelectDestinationFolder.TabIndex = 2;
        btnSelectDestinationFolder.Text = "Browse...";
        btnSelectDestinationFolder.UseVisualStyleBackColor = true;
        btnSelectDestinationFolder.Click += new System.EventHandler(btnSelectDestinationFolder_Click);
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(5, 6);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(63, 13);
        label3.TabIndex = 0;
        label3.Text = "Destination:";
        pnlJob.Controls.Add(lblJob);
        pnlJob.Controls.Add(txtJob);
        pnlJob.Location = new System.Drawing.Point(1, 63);
        pnlJob.Margin = new System.Windows.Forms.Padding(1);
        pnlJob.Name = "pnlJob";
        pnlJob.Size = new System.Drawing.Size(361, 42);
        pnlJob.TabIndex = 2;
        txtJob.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtJob.DataBindings.Add(new Binding("Text", Settings.Default, "JobName", true, DataSourceUpdateMode.OnPropertyChanged));
        txtJob.Location = new System.Drawing.Point(7, 20);
        txtJob.Name = "txtJob";
        txtJob.Size = new System.Drawing.Size(344, 20);
        txtJob.TabIndex = 1;
        txtJob.Text = FOCIS_2Go.Properties.Settings.Default.JobName;
        txtJob.TextChanged += new System.EventHandler(txtJob_TextChanged);
        txtJob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(outputField_KeyPress);
        pnlRoute.Controls.Add(txtEnd2);
        pnlRoute.Controls.Add(txtEnd1);
        pnlRoute.Controls.Add(label1);
        pnlRoute.Controls.Add(label4);
        pnlRoute.Location = new System.Drawing.Point(1, 107);
        pnlRoute.Margin = new System.Windows.Forms.Padding(1);
        pnlRoute.Name = "pnlRoute";
        pnlRoute.Size = new System.Drawing.Size(361, 42);
        pnlRoute.TabIndex = 3;
        txtEnd2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        txtEnd2.DataBindings.Add(new Binding("Text", Settings.Default, "End2Name", true, DataSourceUpdateMode.OnPropertyChanged));
        txtEnd2.Location = new System.Drawing.Point(174, 19);
        txtEnd2.Name = "txtEnd2";
        txtEnd2.Size = new System.Drawing.Size(181, 20);
        txtEnd2.TabIndex = 3;
        txtEnd2.Text = FOCIS_2Go.Properties.Settings.Default.End2Name;
        txtEnd2.TextChanged += new System.EventHandler(txtEnd2_TextChanged);
        txtEnd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(outputField_KeyPress);
        txtEnd1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtEnd1.DataBindings.Add(new Binding("Text", Settings.Default, "End1Name", true, DataSourceUpdateMode.OnPropertyChanged));
        txtEnd1.Location = new System.Drawing.Point(6, 19);
        txtEnd1.Name = "txtEnd1";
        txtEnd1.Size = new System.Drawing.Size(162, 20);
        txtEnd1.TabIndex = 1;
        txtEnd1.Text = FOCIS_2Go.Properties.Settings.Default.End1Name;
        txtEnd1.TextChanged += new System.EventHandler(txtEnd1_TextChanged);
        txtEnd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(outputField_KeyPress);
        label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(171, 3);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(38, 13);
        label4.TabIndex = 2;
        label4.Text = "End 2:";
        pnlLocatedAt.AutoSize = true;
        pnlLocatedAt.Controls.Add(label5);
        pnlLocatedAt.Controls.Add(rdioEnd1);
        pnlLocatedAt.Controls.Add(rdioEnd2);
        pnlLocatedAt.Location = new System.Drawing.Point(1, 151);
        pnlLocatedAt.Margin = new System.Windows.Forms.Padding(1);
        pnlLocatedAt.MinimumSize = new System.Drawing.Size(361, 23);
        pnlLocatedAt.Name = "pnlLocatedAt";
        pnlLocatedAt.Size = new System.Drawing.Size(361, 23);
        pnlLocatedAt.TabIndex = 4;
        label5.Location = new System.Drawing.Point(3, 0);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(84, 20);
        label5.TabIndex = 0;
        label5.Text = "Located At:";
        label5.TextAlign = ContentAlignment.MiddleLeft;
        rdioEnd1.AutoSize = true;
        rdioEnd1.Checked = FOCIS_2Go.Properties.Settings.Default.End1Checked;
        rdioEnd1.DataBindings.Add(new Binding("Checked", Settings.Default, "End1Checked", true, DataSourceUpdateMode.OnPropertyChanged, "End 1"));
        rdioEnd1.DataBindings.Add(new Binding("Text", Settings.Default, "End1Name", true, DataSourceUpdateMode.OnPropertyChanged));
        rdioEnd1.Location = new System.Drawing.Point(93, 3);
        rdioEnd1.MinimumSize = new System.Drawing.Size(60, 17);
        rdioEnd1.Name = "rdioEnd1";
        rdioEnd1.Size = new System.Drawing.Size(60, 17);
        rdioEnd1.TabIndex = 1;
        rdioEnd1.TabStop = true;
        rdioEnd1.Text = FOCIS_2Go.Properties.Settings.Default.End1Name;
        rdioEnd1.UseVisualStyleBackColor = true;
        rdioEnd2.AutoSize = true;
        rdioEnd2.DataBindings.Add(new Binding("Text", Settings.Default, "End2Name", true, DataSourceUpdateMode.OnPropertyChanged, "End 2"));
        rdioEnd2.Location = new System.Drawing.Point(159, 3);
        rdioEnd2.MinimumSize = new System.Drawing.Size(60, 17);
        rdioEnd2.Name = "rdioEnd2";
        rdioEnd2.Size = new System.Drawing.Size(60, 17);
        rdioEnd2.TabIndex = 2;
        rdioEnd2.Text = FOCIS_2Go.Properties.Settings.Default.End2Name;
        rdioEnd2.UseVisualStyleBackColor = true;
        pnlCable.Controls.Add(txtCable);
        pnlCable.Controls.Add(label2);
        pnlCable.Location = new System.Drawing.Point(1, 176);
        pnlCable.Margin = new System.Windows.Forms.Padding(1);
        pnlCable.Name = "pnlCable";
        pnlCable.Size = new System.Drawing.Size(361, 44);
        pnlCable.TabIndex = 5;
        txtCable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtCable.DataBindings.Add(new Binding("Text", Settings.Default, "CableName", true, DataSourceUpdateMode.OnPropertyChanged));
        txtCable.Location = new System.Drawing.Point(6, 20);
        txtCable.Name = "txtCable";
        txtCable.Size = new System.Drawing.Size(344, 20);
        txtCable.TabIndex = 1;
        txtCable.Text = FOCIS_2Go.Properties.Settings.Default.CableName;
        txtCable.TextChanged += new System.EventHandler(txtCable_TextChanged);
        txtCable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(outputField_KeyPress);
        groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        groupBox2.Controls.Add(selectAllBox);
        groupBox2.Controls.Add(chkFileSelection);
        groupBox2.Controls.Add(lblFolder);
        groupBox2.Controls.Add(btnSelectImportFolder);
        groupBox2.Controls.Add(txtImportFolder);
        groupBox2.Location = new System.Drawing.Point(12, 8);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new System.Drawing.Size(563, 356);
        groupBox2.TabIndex = 0;
        groupBox2.TabStop = false;
        groupBox2.Text = "Import Files";
        selectAllBox.AutoSize = true;
        selectAllBox.Location = new System.Drawing.Point(6, 54);
        selectAllBox.Name = "selectAllBox";
        selectAllBox.Size = new System.Drawing.Size(70, 17);
        selectAllBox.TabIndex = 4;
        selectAllBox.Text = "Select All";
        selectAllBox.UseVisualStyleBackColor = true;
        selectAllBox.CheckedChanged += new System.EventHandler(selectAllBox_CheckChanged);
        chkFileSelection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        chkFileSelection.ItemSettings.AllowEdit = DefaultableBoolean.False;
        chkFileSelection.ItemSettings.DefaultImage = Resources.DFS;
        chkFileSelection.Location = new System.Drawing.Point(9, 83);
        chkFileSelection.Name = "chkFileSelection";
        chkFileSelection.Size = new System.Drawing.Size(548, 260);
        chkFileSelection.TabIndex = 3;
        chkFileSelection.Text = "chkFileSelection";
        chkFileSelection.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
        chkFileSelection.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
        chkFileSelection.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
        chkFileSelection.ViewSettingsList.ColumnWidth = -1;
        chkFileSelection.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(chkFileSelection_ItemCheckStateChanged);
        txtImportFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtImportFolder.DataBindings.Add(new Binding("Text", Settings.Default, "ImportFolder", true, DataSourceUpdateMode.OnPropertyChanged));
        txtImportFolder.Location = new System.Drawing.Point(52, 21);
        txtImportFolder.Name = "txtImportFolder";
        txtImportFolder.ReadOnly = true;
        txtImportFolder.Size = new System.Drawing.Size(424, 20);
        txtImportFolder.TabIndex = 1;
        txtImportFolder.Text = FOCIS_2Go.Properties.Settings.Default.ImportFolder;
        label7.AutoSize = true;
        label7.Font = new Font("Arial Narrow", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        label7.Location = new System.Drawing.Point(29, 646);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(95, 15);
        label7.TabIndex = 3;
        label7.Text = "FOCIS 2Go, Version ";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(591, 672);
        base.Controls.Add(label7);
        base.Controls.Add(groupBox2);
        base.Controls.Add(grpOutput);
        base.Controls.Add(btnConvert);
        base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        base.Name = "FormMain";
        Text = "FOCIS 2Go";
        base.Load += new System.EventHandler(FormMain_Load);
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
        grpOutput.ResumeLayout(false);
        flowLayoutPanel1.ResumeLayout(false);
        flowLayoutPanel1.PerformLayout();
        panel1.ResumeLayout(false);
        pnlDestination.ResumeLayout(false);
        pnlDestination.PerformLayout();
        pnlJob.ResumeLayout(false);
        pnlJob.PerformLayout();
        pnlRoute.ResumeLayout(false);
        pnlRoute.PerformLayout();
        pnlLocatedAt.ResumeLayout(false);
        pnlLocatedAt.PerformLayout();
        pnlCable.ResumeLayout(false);
        pnlCable.PerformLayout();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)chkFileSelection).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
