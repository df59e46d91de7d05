/*
 * Tests header checks on FileType. A type is given one or more chunks of character codes. Check on
 * a character buffer should succeed when any chunk matches the start of the buffer, and also when
 * no chunks are set.
 */
using SearchAndReplace.FileHandling;
using Xunit;

namespace SearchAndReplace.Tests
{
    public class FileTypeTests
    {
        private class PdfFileType : FileType
        {
            /// <summary>
            /// The constructor that takes a name is exercised here, to show it still builds a
            /// working header.
            /// </summary>
            public PdfFileType() : base("PDF")
            {
            }

            public override string Extension
            {
                get { return "pdf"; }
            }
        }

        [Fact]
        public void ATypeMadeByNameChecksToo()
        {
            PdfFileType fileType = new PdfFileType();
            fileType.Header.HeaderChunks.Add(new[] { 37, 80, 68, 70 });

            Assert.True(fileType.Check("%PDF-1.4".ToCharArray()));
        }

        [Fact]
        public void NoChunksMatchAnything()
        {
            // No chunks at all is expected to accept any buffer.
            Assert.True(new UnknownFileType().Check("anything".ToCharArray()));
        }

        [Theory]
        [InlineData("PK\u0003\u0004rest", true)]
        [InlineData("PKx\u0004", true)]
        [InlineData("%PDF-1.4", true)]
        [InlineData("PX\u0003\u0004", false)]
        public void ChunksMatchWithWildcardsAndAlternatives(string sBuffer, bool fExpected)
        {
            UnknownFileType fileType = new UnknownFileType();
            fileType.Header.HeaderChunks.Add(new[] { 80, 75, -1, 4 });
            // The second chunk is an alternative: "%PDF-1.4" fails the first chunk but must pass
            // because of this one.
            fileType.Header.HeaderChunks.Add(new[] { 37, 80, 68, 70 });

            Assert.Equal(fExpected, fileType.Check(sBuffer.ToCharArray()));
            Assert.Equal(fExpected, fileType.Check(sBuffer.ToCharArray(), true));
        }
    }
}
