using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TekScopeUtility.Support;
using TekScopeUtility.Forms;

namespace TekScopeUtility.TabPanels {
	public class TekScopeUtilityTabPanel : System.Windows.Forms.UserControl {
		private TekScopeUtilityForm _tekScopeUtility;
		private System.ComponentModel.IContainer components;

		[Browsable(false)]
		public TekScopeUtilityForm TekScopeUtility {
			get {
				this.findMainFormReference();
				return _tekScopeUtility;
			}
		}

		[Browsable(false)]
		public InstrumentResource InstRsrc {
			get {
				// Does not look up the host form itself, so this stays null until Load or the
				// TekScopeUtility getter has found it.
				if (_tekScopeUtility == null) return null;
				return _tekScopeUtility.InstRsrc;
			}
		}

		public TekScopeUtilityTabPanel() {
			InitializeComponent();
			this.Load += new System.EventHandler(TekScopeUtilityTabPanel_Load);
		}

		~TekScopeUtilityTabPanel() {
			_tekScopeUtility = null;
		}

		private void findMainFormReference() {
			if (_tekScopeUtility == null) {
				Form frm = this.FindForm();
				// Not yet parented: nothing is cached, so the next call tries again.
				if (frm == null) return;
				// Compares exact types, so a form derived from TekScopeUtilityForm is rejected
				// too.
				if (frm.GetType() != typeof(TekScopeUtilityForm))
					throw new System.MemberAccessException(String.Format("Control {0} must be contained within a {1} form.",
																		 this.GetType(),
																		 typeof(TekScopeUtilityForm)));

				_tekScopeUtility = (TekScopeUtilityForm)frm;
			}
		}

		/// <summary>
		/// Needs the host form already found; otherwise InstRsrc is null.
		/// </summary>
		protected bool checkResourceValid() {
			if (!this.InstRsrc.IsValid) {
                MessageBox.Show("Select a valid resource and try again.");
			}

			return this.InstRsrc.IsValid;
		}

		/// <summary>
		/// Empty by default; derived tabs override it to react to a newly selected instrument.
		/// </summary>
		protected virtual void instRsrc_ResourceSelected(object sender, EventArgs e) {

		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// TekScopeUtilityTabPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TekScopeUtilityTabPanel";
			this.Size = new System.Drawing.Size(722, 364);
			this.ResumeLayout(false);
		}
        #endregion

        private void TekScopeUtilityTabPanel_Load(object sender, EventArgs e)
        {
            // The host form is looked up and instrument events are wired only at run time, not in
            // the designer, whose host form is not a TekScopeUtilityForm.
            if (!this.DesignMode)
            {
                this.findMainFormReference();
                InstRsrc.ResourceSelected += new EventHandler<EventArgs>(this.instRsrc_ResourceSelected);
            }
        }
    }
}
