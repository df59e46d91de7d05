/*
 * Checks WindowInfo against a real form and text box: caption, text and module file are read from
 * each handle. A handle that names no window gives an empty caption.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SearchAndReplace.Tests
{
    public class WindowInfoTests
    {
        [Fact]
        public void RetrieveInfoReadsRealWindows()
        {
            using (Form form = new Form())
            {
                TextBox textBox = new TextBox();
                textBox.Text = "text of the box";
                form.Text = "caption of the form";
                form.Controls.Add(textBox);
                form.Show();
                // Pending messages are processed so the shown windows are created and hold their
                // text before the handles are read.
                Application.DoEvents();
                WindowInfo info = new WindowInfo();

                info.RetrieveInfo(form.Handle);
                Assert.Equal("caption of the form", info.Caption);
                // For a top-level form both ways of reading agree on the caption.
                Assert.Equal("caption of the form", info.Text);
                Assert.True(File.Exists(info.ModuleFilename));

                info.RetrieveInfo(textBox.Handle);
                // The same instance is reused. Reading a second handle replaces Text with that
                // control's content.
                Assert.Equal("text of the box", info.Text);

                // An arbitrary value that does not name a window is expected to yield an empty
                // caption.
                info.RetrieveInfo(new IntPtr(0x7FFFFFF0));
                Assert.Equal("", info.Caption);
            }
        }
    }
}
