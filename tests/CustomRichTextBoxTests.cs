/*
 * Checks that CustomRichTextBox underlines only the first match of its pattern, and nothing for an
 * invalid or empty pattern. Each check reads the underline state character by character.
 */
using System.Linq;
using SearchAndReplace.CustomControls;
using Xunit;

namespace SearchAndReplace.Tests
{
    public class CustomRichTextBoxTests
    {
        private static int[] Underlined(string sPattern, string sText)
        {
            using (CustomRichTextBox box = new CustomRichTextBox())
            {
                // The pattern is set before the text, so these tests also require the box to
                // re-apply the pattern when its text changes.
                box.Test(sPattern);
                box.Text = sText;

                // Selecting one character at a time exposes that character's font. The indexes
                // whose font is underlined are collected.
                return Enumerable.Range(0, sText.Length).Where(i =>
                {
                    box.Select(i, 1);
                    return box.SelectionFont.Underline;
                }).ToArray();
            }
        }

        [Fact]
        public void TheFirstMatchIsUnderlined()
        {
            // In "xabbbc bb" the first match of b+ is "bbb" at 2–4. The later "bb" at 7–8 must
            // stay plain.
            Assert.Equal(new[] { 2, 3, 4 }, Underlined("b+", "xabbbc bb"));
        }

        [Fact]
        public void ABadOrEmptyPatternUnderlinesNothing()
        {
            Assert.Empty(Underlined("(", "xabbbc bb"));
            Assert.Empty(Underlined("", "xabbbc bb"));
        }
    }
}
