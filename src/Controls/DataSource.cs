namespace TekScopeUtility.Controls
{
    /// <summary>
    /// One data source (e.g. an analog channel) that a DataSourceSelector shows as a check box.
    /// </summary>
    public class DataSource
    {
        internal DataSourceCollection _owner;

        public DataSource(string sourceName, string label, bool enabled, bool isChecked)
        {
            SourceName = sourceName;
            Label = label;
            Enabled = enabled;
            Checked = isChecked;
        }

        public string SourceName { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Whether the source is on in the instrument; a source that is off cannot be ticked.
        /// </summary>
        public bool Enabled { get; set; }

        public bool Checked { get; set; }
    }
}
