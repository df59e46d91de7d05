/*
 * Drives the main window through its controls, looked up by name, to check Run output and Find &
 * Replace. Parallel runs are turned off because every test creates and shows real forms.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SearchAndReplace.Tests
{
    public class FormSearchAndReplaceTests
    {
        /// <summary>
        /// Fills the input and snippet boxes, clicks Run and returns the output box's lines, one
        /// string per output line.
        /// </summary>
        private static string[] Run(string sSnippet, params string[] aInput)
        {
            using (FormSearchAndReplace form = new FormSearchAndReplace())
            {
                form.Show();
                // Joining with "\n" gives one input line per argument once the box splits its text
                // into Lines.
                form.Controls["rtbInput"].Text = string.Join("\n", aInput);
                form.Controls["tbxSnippet"].Text = sSnippet;
                ((Button) form.Controls["btnRun"]).PerformClick();
                return ((TextBox) form.Controls["tbxOutput"]).Lines;
            }
        }

        [Fact]
        public void RunGivesTheSnippetsResultPerLine()
        {
            Assert.Equal(new[] { "AB", "CD" }, Run("sOutput = sInput.ToUpper()", "ab", "cd"));
        }

        [Fact]
        public void CountNumbersTheLines()
        {
            // The count field is expected to start at 0 and rise by one per line, since one
            // compiled instance handles every line.
            Assert.Equal(new[] { "0:ab", "1:cd" }, Run("sOutput = count + \":\" + sInput", "ab", "cd"));
        }

        [Fact]
        public void AListGivesALinePerItem()
        {
            // Each line yields a List<string> of its characters, so two inputs give four output
            // lines.
            Assert.Equal(new[] { "a", "b", "c", "d" }, Run("sOutput = sInput.Select(c => c.ToString()).ToList()", "ab", "cd"));
        }

        [Fact]
        public void ASyntaxErrorGivesTheCompilersErrorAndNoResult()
        {
            // The missing parenthesis keeps compilation from succeeding, so every output line is
            // an error of the "Line N: …" form and no input is transformed.
            string[] aOutput = Run("sOutput = sInput.ToUpper(", "ab");

            Assert.NotEmpty(aOutput);
            Assert.All(aOutput, sLine => Assert.StartsWith("Line ", sLine));
            Assert.DoesNotContain("AB", aOutput);
        }

        [Fact]
        public void FindAndReplaceOpensAFormFindOwnedByTheMainWindow()
        {
            using (FormSearchAndReplace form = new FormSearchAndReplace())
            {
                form.Show();
                ((Button) form.Controls["btnFind"]).PerformClick();

                // Exactly one form is owned afterwards, and it is the FormFind the button opened.
                Assert.IsType<FormFind>(form.OwnedForms.Single());
                Assert.True(form.OwnedForms.Single().Visible);
            }
        }
    }
}
