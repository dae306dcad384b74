using System;
using System.Windows.Forms;

namespace TekScopeUtility.TabPanels
{
    /// <summary>
    /// The Test tab: a button that asks the form for the selected resource's address. The form
    /// removes the tab at start.
    /// </summary>
    public partial class TestTabPanel : UserControl
    {
        public event EventHandler ButtonTestClicked;

        public TestTabPanel()
        {
            InitializeComponent();
        }

        public string ResourceAddress { get; set; }

        private void btnTest_Click(object sender, EventArgs e)
        {
            ButtonTestClicked?.Invoke(this, e);
        }
    }
}
