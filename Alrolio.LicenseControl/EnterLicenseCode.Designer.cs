using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Alrolio.LicenseControl
{
    internal partial class EnterLicenseCode
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonActivateOnline;
        private Button buttonCancel;
        private Label labelLicCode;
        private MaskedTextBox maskedTextBoxLicenseCode;
        private Label labelComputerName;
        private TextBox textBoxCustomPcName;
        private PictureBox pictureBoxLock;
        private Button buttonActivateOffline;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.labelComputerName = new Label();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonActivateOnline = new Button();
            this.buttonActivateOffline = new Button();
            this.buttonCancel = new Button();
            this.labelLicCode = new Label();
            this.maskedTextBoxLicenseCode = new MaskedTextBox();
            this.textBoxCustomPcName = new TextBox();
            this.pictureBoxLock = new PictureBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxLock).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.labelComputerName, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelButtons, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelLicCode, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.maskedTextBoxLicenseCode, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCustomPcName, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxLock, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(410, 200);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelComputerName
            // 
            this.labelComputerName.AutoSize = true;
            this.labelComputerName.Dock = DockStyle.Bottom;
            this.labelComputerName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelComputerName.Location = new Point(93, 99);
            this.labelComputerName.Name = "labelComputerName";
            this.labelComputerName.Size = new Size(314, 16);
            this.labelComputerName.TabIndex = 2;
            this.labelComputerName.Text = "Please enter a machine identifier:";
            // 
            // flowLayoutPanelButtons
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.flowLayoutPanelButtons, 2);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonActivateOnline);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonActivateOffline);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Location = new Point(5, 164);
            this.flowLayoutPanelButtons.Margin = new Padding(5, 0, 5, 0);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new Size(400, 36);
            this.flowLayoutPanelButtons.TabIndex = 2;
            // 
            // buttonActivateOnline
            // 
            this.buttonActivateOnline.Location = new Point(282, 3);
            this.buttonActivateOnline.Name = "buttonActivateOnline";
            this.buttonActivateOnline.Size = new Size(115, 25);
            this.buttonActivateOnline.TabIndex = 0;
            this.buttonActivateOnline.Text = "Activate Online";
            this.buttonActivateOnline.UseVisualStyleBackColor = true;
            this.buttonActivateOnline.Click += new System.EventHandler(this.buttonActivateOnline_Click);
            // 
            // buttonActivateOffline
            // 
            this.buttonActivateOffline.Location = new Point(161, 3);
            this.buttonActivateOffline.Name = "buttonActivateOffline";
            this.buttonActivateOffline.Size = new Size(115, 25);
            this.buttonActivateOffline.TabIndex = 1;
            this.buttonActivateOffline.Text = "Activate Offline";
            this.buttonActivateOffline.UseVisualStyleBackColor = true;
            this.buttonActivateOffline.Click += new System.EventHandler(this.buttonActivateOffline_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(40, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(115, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelLicCode
            // 
            this.labelLicCode.AutoSize = true;
            this.labelLicCode.Dock = DockStyle.Bottom;
            this.labelLicCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelLicCode.Location = new Point(93, 17);
            this.labelLicCode.Name = "labelLicCode";
            this.labelLicCode.Size = new Size(314, 16);
            this.labelLicCode.TabIndex = 0;
            this.labelLicCode.Text = "Please enter your license code:";
            // 
            // maskedTextBoxLicenseCode
            // 
            this.maskedTextBoxLicenseCode.AsciiOnly = true;
            this.maskedTextBoxLicenseCode.Culture = new CultureInfo("");
            this.maskedTextBoxLicenseCode.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLicenseCode.Location = new Point(105, 43);
            this.maskedTextBoxLicenseCode.Margin = new Padding(15, 10, 15, 15);
            this.maskedTextBoxLicenseCode.Mask = "AAA-AAAAA-AAAAA-AAAAA-AAAAA";
            this.maskedTextBoxLicenseCode.Name = "maskedTextBoxLicenseCode";
            this.maskedTextBoxLicenseCode.Size = new Size(287, 26);
            this.maskedTextBoxLicenseCode.TabIndex = 0;
            // 
            // textBoxCustomPcName
            // 
            this.textBoxCustomPcName.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCustomPcName.Location = new Point(105, 125);
            this.textBoxCustomPcName.Margin = new Padding(15, 10, 15, 15);
            this.textBoxCustomPcName.MaxLength = 64;
            this.textBoxCustomPcName.Name = "textBoxCustomPcName";
            this.textBoxCustomPcName.Size = new Size(287, 24);
            this.textBoxCustomPcName.TabIndex = 1;
            // 
            // pictureBoxLock
            // 
            this.pictureBoxLock.Image = Properties.Resources.Lock;
            this.pictureBoxLock.Location = new Point(13, 13);
            this.pictureBoxLock.Margin = new Padding(13, 13, 10, 3);
            this.pictureBoxLock.Name = "pictureBoxLock";
            this.tableLayoutPanelMain.SetRowSpan(this.pictureBoxLock, 3);
            this.pictureBoxLock.Size = new Size(64, 64);
            this.pictureBoxLock.TabIndex = 5;
            this.pictureBoxLock.TabStop = false;
            // 
            // EnterLicenseCode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MinimumSize = new Size(410, 200);
            this.Name = "EnterLicenseCode";
            this.Size = new Size(410, 200);
            this.Load += new System.EventHandler(this.EnterLicenseCode_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxLock).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
