namespace Alrolio.LicenseControl
{
	partial class DeactivateOnline
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBoxLock = new System.Windows.Forms.PictureBox();
			this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCurrentStep = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.tableLayoutPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock)).BeginInit();
			this.flowLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 2;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.pictureBoxLock, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelButtons, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.labelCurrentStep, 1, 0);
			this.tableLayoutPanelMain.Controls.Add(this.progressBar, 1, 1);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(410, 200);
			this.tableLayoutPanelMain.TabIndex = 1;
			// 
			// pictureBoxLock
			// 
			this.pictureBoxLock.Image = global::Alrolio.LicenseControl.Properties.Resources.Lock;
			this.pictureBoxLock.Location = new System.Drawing.Point(13, 13);
			this.pictureBoxLock.Margin = new System.Windows.Forms.Padding(13, 13, 10, 3);
			this.pictureBoxLock.Name = "pictureBoxLock";
			this.tableLayoutPanelMain.SetRowSpan(this.pictureBoxLock, 2);
			this.pictureBoxLock.Size = new System.Drawing.Size(64, 64);
			this.pictureBoxLock.TabIndex = 6;
			this.pictureBoxLock.TabStop = false;
			// 
			// flowLayoutPanelButtons
			// 
			this.tableLayoutPanelMain.SetColumnSpan(this.flowLayoutPanelButtons, 2);
			this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
			this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanelButtons.Location = new System.Drawing.Point(5, 165);
			this.flowLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
			this.flowLayoutPanelButtons.Size = new System.Drawing.Size(400, 35);
			this.flowLayoutPanelButtons.TabIndex = 2;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(282, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(115, 25);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelCurrentStep
			// 
			this.labelCurrentStep.AutoSize = true;
			this.labelCurrentStep.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelCurrentStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCurrentStep.Location = new System.Drawing.Point(93, 18);
			this.labelCurrentStep.Name = "labelCurrentStep";
			this.labelCurrentStep.Size = new System.Drawing.Size(314, 15);
			this.labelCurrentStep.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(95, 43);
			this.progressBar.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(301, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 3;
			// 
			// DeactivateOnline
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Name = "DeactivateOnline";
			this.Size = new System.Drawing.Size(410, 200);
			this.Load += new System.EventHandler(this.DeactivateOnline_Load);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock)).EndInit();
			this.flowLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCurrentStep;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.PictureBox pictureBoxLock;
	}
}
