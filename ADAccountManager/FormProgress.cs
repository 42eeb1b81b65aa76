/*
 * Borderless progress dialog that shows a status label, a wait image, an optional Stop button and
 * a progress bar that stays hidden until a maximum is set. Callers set the text, set the maximum,
 * then call UpdateProgress once per unit of work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public class FormProgress : FormBase
    {
        private System.ComponentModel.IContainer components;
        private Label lblStatus;
        private Button btnStop;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private PictureBox pbWait;
        private ASNProgressBar apbProgress;

        /// <summary>
        /// The text replaces the "Working..." placeholder, and passing false for showStop hides the
        /// Stop button.
        /// </summary>
        public FormProgress(string text, bool showStop)
        {
            InitializeComponent();
            SetProgressText = text;
            ShowStop = showStop;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            lblStatus = new Label();
            apbProgress = new ASNProgressBar();
            pbWait = new PictureBox();
            btnStop = new Button();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbWait)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 519F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel1, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 176F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(523, 160);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.Controls.Add(apbProgress);
            panel1.Controls.Add(pbWait);
            panel1.Controls.Add(lblStatus);
            panel1.Controls.Add(btnStop);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(5, -5);
            panel1.Name = "panel1";
            panel1.Size = new Size(513, 170);
            panel1.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.Font = new Font(lblStatus.Font.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblStatus.ForeColor = Color.White;
            lblStatus.Location = new Point(128, 5);
            lblStatus.MinimumSize = new Size(340, 45);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(378, 93);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Working...";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // apbProgress
            // 
            apbProgress.Location = new Point(128, 101);
            apbProgress.Name = "apbProgress";
            apbProgress.Size = new Size(378, 23);
            apbProgress.Step = 1;
            apbProgress.Style = ProgressBarStyle.Continuous;
            apbProgress.TabIndex = 3;
            apbProgress.Visible = false;
            // 
            // pbWait
            // 
            pbWait.Image = Properties.Resources.wait;
            pbWait.Location = new Point(5, 22);
            pbWait.Name = "pbWait";
            pbWait.Size = new Size(117, 123);
            pbWait.SizeMode = PictureBoxSizeMode.CenterImage;
            pbWait.TabIndex = 2;
            pbWait.TabStop = false;
            // 
            // btnStop
            // 
            btnStop.BackColor = Color.WhiteSmoke;
            btnStop.FlatStyle = FlatStyle.Flat;
            btnStop.ForeColor = Color.Black;
            btnStop.Location = new Point(431, 130);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(75, 23);
            btnStop.TabIndex = 1;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = false;
            btnStop.Click += btnStop_Click;
            // 
            // FormProgress
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Orange;
            ClientSize = new Size(523, 160);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormProgress";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Progress";
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pbWait)).EndInit();
            ResumeLayout(false);
        }

        public bool ShowStop
        {
            set
            {
                btnStop.Visible = value;
            }
        }

        public void UpdateProgress()
        {
            this.apbProgress.PerformStep();
        }

        /// <summary>
        /// The bar becomes visible only when a maximum is set, so a form that never sets one shows
        /// only the label and the wait image.
        /// </summary>
        public int SetProgressMax
        {
            set
            {
                if (!this.apbProgress.Visible)
                    this.apbProgress.Visible = true;

                this.apbProgress.Maximum = value;
            }
        }

        public string SetProgressText
        {
            set
            {
                this.lblStatus.Text = value;
            }
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult closes it and hands OK back to the
        /// caller.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
