/*
 * Checks that opening the default form reloads a pending line stored earlier.
 */
using CalmeVik.BRIMETEC.Facade;
using Xunit;

namespace OutStorage.Tests
{
    /// <summary>The program's start: the default form reloads the pending list.</summary>
    public class StartTests : FormTest
    {
        [Fact]
        public void DefaultFormShowsTheStoredPendingRowAgain()
        {
            // A pending A, 3 units at 11, stored through the facade before the form exists.
            new OutStorageFCD().Insert(A, 11f, 3);

            var form = Open();

            Assert.Equal(new[] { A + ":3" }, Rows(form, true));
            Assert.Equal("11", Grid(form, true).Rows[0].Cells["OutPrice"].Value.ToString());
            Assert.Empty(Boxes);
        }
    }
}
