/*
 * Opens the main form and checks that it is visible, has 13 tab pages, and that five solver
 * buttons carry their expected captions.
 */
using System.Windows.Forms;
using Xunit;

namespace Field_Analysis.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsItsTabsAndButtons()
        {
            using var form = Ui.Open();
            Assert.True(form.Visible);
            Assert.Equal(13, form.Get<TabControl>("tabControl1").TabPages.Count);
            foreach (var (name, text) in new[] { ("Helmholtz_MRS", "FDM"), ("Helmholtz_MES", "FEM"), ("Helmholtz_MEB", "BEM"),
                ("Helmholtz_Solution", "Slot / Cave"), ("Levitation", "Cylinder / Spheroid / Ball") })
                Assert.Equal(text, form.Get<Button>(name).Text);
        }
    }
}
