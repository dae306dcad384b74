/*
 * Shows each source of its own DataSourceCollection as an auto-sized check box in a top-down,
 * scrolling flow panel. The collection is given this control as its owner. DataSourceAdded builds
 * a box tagged with its source, DataSourceRemoved finds a box by that tag, and DataSourcesCleared
 * disposes every box.
 */
using System.Windows.Forms;

namespace TekScopeUtility.Controls
{
    /// <summary>
    /// Shows a check box for each data source of its collection. Ticking a box sets the source's
    /// Checked; a source that is not Enabled has its box disabled.
    /// </summary>
    public partial class DataSourceSelector : UserControl
    {
        private readonly DataSourceCollection _dataSources = new DataSourceCollection();

        public DataSourceSelector()
        {
            InitializeComponent();
            _dataSources._owner = this;
        }

        internal DataSourceCollection DataSources
        {
            get { return _dataSources; }
        }

        internal void DataSourceAdded(DataSource ds)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = ds.SourceName;
            // The label is shown in parentheses only when it adds something: "CH1" with label
            // "Volts" reads "CH1 (Volts)", while an empty label or the label "CH1" reads just
            // "CH1".
            checkBox.Text = string.IsNullOrEmpty(ds.Label) || ds.Label == ds.SourceName ? ds.SourceName : string.Format("{0} ({1})", ds.SourceName, ds.Label);
            checkBox.AutoSize = true;
            checkBox.Checked = ds.Checked;
            checkBox.Enabled = ds.Enabled;
            // DataSourceRemoved finds the box by comparing this reference, not by name.
            checkBox.Tag = ds;
            // This link works one way: ticking the box updates the source, but later changes to
            // the source do not update the box.
            checkBox.CheckedChanged += (sender, e) => ds.Checked = checkBox.Checked;
            flowLayoutPanel.Controls.Add(checkBox);
        }

        internal void DataSourceRemoved(DataSource ds)
        {
            foreach (Control checkBox in flowLayoutPanel.Controls)
            {
                if (checkBox.Tag == ds)
                {
                    flowLayoutPanel.Controls.Remove(checkBox);
                    checkBox.Dispose();
                    // Returns at once, so the enumeration does not go on over the changed
                    // collection, and only the first box tagged with this source is removed.
                    return;
                }
            }
        }

        internal void DataSourcesCleared()
        {
            // Disposing a control removes it from its parent, so index 0 is always the next
            // remaining box.
            while (flowLayoutPanel.Controls.Count > 0)
                flowLayoutPanel.Controls[0].Dispose();
        }
    }
}
