using System;
using System.Windows.Forms;

using TekScopeUtility.Controls;

namespace TekScopeUtility.Forms
{
    /// <summary>
    /// The Data Logger's dialog for picking the analog sources to log. OK and Cancel close it with
    /// the matching DialogResult; Refresh is handled by the owner through RefreshButtonClick.
    /// </summary>
    public partial class DataLogAnalogOptions : Form
    {
        public event EventHandler RefreshButtonClick;

        public DataLogAnalogOptions()
        {
            InitializeComponent();
        }

        internal DataSourceCollection DataSources
        {
            get { return dataSourceSelector.DataSources; }
        }

        public bool RefreshButtonEnabled
        {
            get { return btnRefresh.Enabled; }
            set { btnRefresh.Enabled = value; }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshButtonClick?.Invoke(this, e);
        }
    }
}
