/*
 * Opens the sample journal folder, checks the grid lists more than ten entries, then selects an
 * NYN entry and expects its rebuilt receipt and description rows.
 */
using System.Windows.Forms;
using Xunit;

namespace DalriZa.Tests
{
    public class LoadTests
    {
        [Fact]
        public void OpeningTheSampleFolderListsEntriesAndRebuildsAReceipt()
        {
            var f = Fixture.Loaded();
            try
            {
                // The threshold of ten only proves that several sample files were read.
                Assert.True(Fixture.Grid(f).RowCount > 10);
                Fixture.Select(f, "NYN");
                string wydruk = ((RichTextBox)Fixture.Get(f, "poleWydruk")).Text;
                Assert.Contains("KENYER", wydruk);
                Assert.True(((DataGridView)Fixture.Get(f, "dgvOpis")).RowCount > 0);
            }
            finally { f.Hide(); }
        }
    }
}
