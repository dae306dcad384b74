/*
 * Shows a progress window with a message, a current and an overall progress bar, and a Cancel
 * button. Callers drive it through the properties, which write straight to the controls, and they
 * learn of cancellation through CancelClicked. When a modal instance is hidden, OnVisibleChanged
 * turns the hide into a DialogResult so that ShowDialog returns.
 */
namespace TekScopeUtility.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ProgressDialog : Form
    {
        public ProgressDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Raised on each Cancel click. The dialog neither closes nor hides itself, so a handler
        /// must stop the work and hide it.
        /// </summary>
        public event EventHandler<EventArgs> CancelClicked;

        /// <summary>
        /// The bar keeps its default range of 0 to 100, so a value of 42 shows the bar at 42 and
        /// the label "42 %". A value outside that range makes the ProgressBar throw before the
        /// label changes.
        /// </summary>
        public int ProgressOverallValue
        {
            get
            {
                return this.progressBarOverall.Value;
            }
            set
            {
                this.progressBarOverall.Value = value;
                this.lblOverallProgressPercent.Text = string.Format("{0} %", value);
            }
        }

        /// <summary>
        /// Follows the same rules as ProgressOverallValue, for the current step's bar and label.
        /// </summary>
        public int ProgressCurrentValue
        {
            get
            {
                return this.progressBarCurrent.Value;
            }
            set
            {
                this.progressBarCurrent.Value = value;
                this.lblCurrentProgressPercent.Text = string.Format("{0} %", value);
            }
        }

        public string ProgressMessage
        {
            get
            {
                return this.lblProgressMessage.Text;
            }
            set
            {
                this.lblProgressMessage.Text = value;
            }
        }

        /// <summary>
        /// Hides the whole overall row. The top-down flow panel skips hidden rows, and the
        /// auto-sizing form can then shrink, but not below its minimum size.
        /// </summary>
        public bool ProgressOverallVisible
        {
            get
            {
                return this.tlpOverallProgress.Visible;
            }
            set
            {
                this.tlpOverallProgress.Visible = value;
            }
        }

        public bool ProgressCurrentVisible
        {
            get
            {
                return this.tlpCurrentProgress.Visible;
            }
            set
            {
                this.tlpCurrentProgress.Visible = value;
            }
        }

        /// <summary>
        /// While Cancel is hidden, the user has no way to raise CancelClicked.
        /// </summary>
        public bool CancelButtonVisible
        {
            get
            {
                return this.btnCancel.Visible;
            }
            set
            {
                this.btnCancel.Visible = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Callers end the modal dialog with Hide(); under Mono that leaves the main form
            // disabled, while ending it through DialogResult re-enables it as on Windows.
            if (!this.Visible && this.Modal)
                this.DialogResult = DialogResult.Cancel;
            base.OnVisibleChanged(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            this.CancelClicked?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBarOverall = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblOverallProgress = new System.Windows.Forms.Label();
            this.lblOverallProgressPercent = new System.Windows.Forms.Label();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpCurrentProgress = new System.Windows.Forms.TableLayoutPanel();
            this.lblCurrentProgress = new System.Windows.Forms.Label();
            this.lblCurrentProgressPercent = new System.Windows.Forms.Label();
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.tlpOverallProgress = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.tlpCurrentProgress.SuspendLayout();
            this.tlpOverallProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarOverall
            // 
            this.progressBarOverall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBarOverall.Location = new System.Drawing.Point(103, 4);
            this.progressBarOverall.Name = "progressBarOverall";
            this.progressBarOverall.Size = new System.Drawing.Size(278, 23);
            this.progressBarOverall.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(377, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblOverallProgress
            // 
            this.lblOverallProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOverallProgress.AutoSize = true;
            this.lblOverallProgress.Location = new System.Drawing.Point(6, 9);
            this.lblOverallProgress.Name = "lblOverallProgress";
            this.lblOverallProgress.Size = new System.Drawing.Size(87, 13);
            this.lblOverallProgress.TabIndex = 2;
            this.lblOverallProgress.Text = "Overall Progress:";
            // 
            // lblOverallProgressPercent
            // 
            this.lblOverallProgressPercent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOverallProgressPercent.AutoSize = true;
            this.lblOverallProgressPercent.Location = new System.Drawing.Point(389, 9);
            this.lblOverallProgressPercent.Name = "lblOverallProgressPercent";
            this.lblOverallProgressPercent.Size = new System.Drawing.Size(36, 13);
            this.lblOverallProgressPercent.TabIndex = 3;
            this.lblOverallProgressPercent.Text = "100 %";
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.AutoSize = true;
            this.lblProgressMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressMessage.Location = new System.Drawing.Point(12, 18);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(123, 24);
            this.lblProgressMessage.TabIndex = 4;
            this.lblProgressMessage.Text = "Please Wait...";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tlpCurrentProgress);
            this.flowLayoutPanel1.Controls.Add(this.tlpOverallProgress);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(16, 60);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(433, 90);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // tlpCurrentProgress
            // 
            this.tlpCurrentProgress.ColumnCount = 3;
            this.tlpCurrentProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCurrentProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCurrentProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCurrentProgress.Controls.Add(this.lblCurrentProgress, 0, 0);
            this.tlpCurrentProgress.Controls.Add(this.lblCurrentProgressPercent, 2, 0);
            this.tlpCurrentProgress.Controls.Add(this.progressBarCurrent, 1, 0);
            this.tlpCurrentProgress.Location = new System.Drawing.Point(3, 3);
            this.tlpCurrentProgress.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.tlpCurrentProgress.Name = "tlpCurrentProgress";
            this.tlpCurrentProgress.RowCount = 1;
            this.tlpCurrentProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCurrentProgress.Size = new System.Drawing.Size(430, 31);
            this.tlpCurrentProgress.TabIndex = 6;
            // 
            // lblCurrentProgress
            // 
            this.lblCurrentProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCurrentProgress.AutoSize = true;
            this.lblCurrentProgress.Location = new System.Drawing.Point(6, 9);
            this.lblCurrentProgress.Name = "lblCurrentProgress";
            this.lblCurrentProgress.Size = new System.Drawing.Size(88, 13);
            this.lblCurrentProgress.TabIndex = 2;
            this.lblCurrentProgress.Text = "Current Progress:";
            // 
            // lblCurrentProgressPercent
            // 
            this.lblCurrentProgressPercent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCurrentProgressPercent.AutoSize = true;
            this.lblCurrentProgressPercent.Location = new System.Drawing.Point(389, 9);
            this.lblCurrentProgressPercent.Name = "lblCurrentProgressPercent";
            this.lblCurrentProgressPercent.Size = new System.Drawing.Size(36, 13);
            this.lblCurrentProgressPercent.TabIndex = 3;
            this.lblCurrentProgressPercent.Text = "100 %";
            // 
            // progressBarCurrent
            // 
            this.progressBarCurrent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBarCurrent.Location = new System.Drawing.Point(103, 4);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(278, 23);
            this.progressBarCurrent.TabIndex = 0;
            // 
            // tlpOverallProgress
            // 
            this.tlpOverallProgress.ColumnCount = 3;
            this.tlpOverallProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOverallProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOverallProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOverallProgress.Controls.Add(this.lblOverallProgress, 0, 0);
            this.tlpOverallProgress.Controls.Add(this.lblOverallProgressPercent, 2, 0);
            this.tlpOverallProgress.Controls.Add(this.progressBarOverall, 1, 0);
            this.tlpOverallProgress.Location = new System.Drawing.Point(3, 47);
            this.tlpOverallProgress.Name = "tlpOverallProgress";
            this.tlpOverallProgress.RowCount = 1;
            this.tlpOverallProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOverallProgress.Size = new System.Drawing.Size(430, 31);
            this.tlpOverallProgress.TabIndex = 6;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(464, 201);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblProgressMessage);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 240);
            this.Name = "ProgressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tlpCurrentProgress.ResumeLayout(false);
            this.tlpCurrentProgress.PerformLayout();
            this.tlpOverallProgress.ResumeLayout(false);
            this.tlpOverallProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        private ProgressBar progressBarOverall;

        private Button btnCancel;

        private Label lblOverallProgress;

        private Label lblOverallProgressPercent;

        private Label lblProgressMessage;

        private FlowLayoutPanel flowLayoutPanel1;

        private TableLayoutPanel tlpCurrentProgress;

        private Label lblCurrentProgress;

        private Label lblCurrentProgressPercent;

        private ProgressBar progressBarCurrent;

        private TableLayoutPanel tlpOverallProgress;
    }
}
