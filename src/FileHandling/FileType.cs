using System;
using System.Text;
using System.IO.Compression;

namespace SearchAndReplace.FileHandling
{
    /// <summary>
    /// Abstrakte Oberklasse für die verschiedenen Dateitypen.
    /// </summary>
    public abstract class FileType
    {
        /// <summary>
        /// Die Dateiendung des Dateityps.
        /// </summary>
        public abstract string Extension
        {
            get;
        }

        /// <summary>
        /// Der Name des Dateitypen.
        /// </summary>
        private string m_sName = null;
        public String Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        /// <summary>
        /// Der Head des Datei-Typen, bzw. dessen Headerinformationen.
        /// Später zum validieren der Datei und zur Erkennung.
        /// </summary>
        private Header m_Header = null;
	
        /// <summary>
        /// Der Subtyp des Dateityps.
        /// </summary>
        public SubFileType SubType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get/Set für den Fileextension-Separator.
        /// </summary>
        private string m_sExtensionSeparator = ".";
        public string ExtensionSeparator 
        {
            get
            {
                return m_sExtensionSeparator;
            }
            set
            {
                m_sExtensionSeparator = value;
            }
        }

        /// <summary>
        /// Wandelt eine Zeichenkette in ein Array der Zeichenwerte um.
        /// </summary>
        /// <param name="_sString">Die umzuwandelnde Zeichenkette.</param>
        /// <returns>Die Zeichenwerte als int-Array.</returns>
        protected int[] StringToIntArray(string _sString)
        {
            // Each char becomes its UTF-16 code value, for example "PK" becomes { 80, 75 }.
            char[] chars = _sString.ToCharArray();
            int[] values = new int[chars.Length];

            for (int i = 0; i < chars.Length; i++)
            {
                values[i] = chars[i];
            }

            return values;
        }

        /// <summary>
        /// Eine neue Instanz der Klasse FileType.
        /// </summary>
        public FileType()
        {
            m_Header = new Header();
        }

        /// <summary>
        /// Die Instanz des Headers des Dateityps.
        /// </summary>
        public Header Header 
        {
            get 
            {
                return m_Header;
            }            
        }

        /// <summary>
        /// Prüft, ob der Dateityp zu der gewünschen Datei passt.
        /// </summary>
        /// <param name="chBuffer">Der einzulesende Datenbuffer.</param>
        /// <returns>True, wenn der Dateityp passt, sonst false</returns>
        public virtual Boolean Check(char[] chBuffer)
        {            
            return Check(chBuffer, false);
        }

        /// <summary>
        /// Prüft, ob der Dateityp zu der gewünschen Datei passt.
        /// </summary>
        /// <param name="chBuffer">Der einzulesende Datenbuffer.</param>
        /// <param name="_bUseOldMethod">Der zu verwendende Check.</param>
        /// <returns>True, wenn der Dateityp passt, sonst false</returns>
        public virtual Boolean Check(char[] chBuffer, Boolean _bUseOldMethod)
        {
            
            if (!_bUseOldMethod)
            {
                byte[] b = Encoding.ASCII.GetBytes(chBuffer);

                string txt = Encoding.ASCII.GetString(b);

                // The text is compared with the header chunks by the rules of the old method.
                return Check(txt.ToCharArray(), true);

            }
            else
            {


                Boolean blMatch = true;

                if ((this.Header.HeaderChunks != null) && (this.Header.HeaderChunks.Count > 0))
                {

                    // The chunks are alternative signatures: the first one that matches completely
                    // returns true.
                    for (int headerChunk = 0; headerChunk < this.Header.HeaderChunks.Count; headerChunk++)
                    {
                        // Reset for each chunk, so a mismatch in an earlier chunk does not count
                        // against a later one.
                        blMatch = true;
                        int matchedParts = 0;

                        for (int chunkPart = 0; chunkPart < this.Header.HeaderChunks[headerChunk].Length; chunkPart++)
                        {

                            // A buffer that ends before the chunk does not match it.
                            if (chunkPart >= chBuffer.Length)
                            {
                                blMatch = false;
                                break;
                            }

                            int headerValue = this.Header.HeaderChunks[headerChunk][chunkPart];
                            int bufferValue = chBuffer[chunkPart];

                            if ((headerValue != bufferValue) && (headerValue > -1))
                            {

                                blMatch = false;
                                break;
                            }
                            else
                            {
                                matchedParts++;
                                if (matchedParts == this.Header.HeaderChunks[headerChunk].Length)
                                    return true;
                            }

                        }


                    }
                }



                // True when no chunks are defined, or when the last chunk checked had no parts.
                // Otherwise false, because any chunk that matched in full has already returned.
                return blMatch;
            }
        }

        /// <summary>
        /// Creates the Header like the parameterless constructor and sets the name.
        /// </summary>
        public FileType(String _sName) : this()
        {
            this.m_sName = _sName;
        }

    }
}
