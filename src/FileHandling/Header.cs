using System.Collections.Generic;

namespace SearchAndReplace.FileHandling
{
    public class Header
    {
        /// <summary>
        /// Each array is one alternative signature compared from the first byte onward; -1 entries
        /// act as wildcards in FileType.Check.
        /// </summary>
        private List<int[]> m_aHeaderChunk = new List<int[]>();
        
        /// <summary>
        /// Eine neue Instanz der Klasse Header.
        /// </summary>
        public Header()
        {

        }

        /// <summary>
        /// Die Header-Chunks.
        /// </summary>
        public List<int[]> HeaderChunks
        {
            get 
            {
                return m_aHeaderChunk;
            }
        
        }

        
    }
}
