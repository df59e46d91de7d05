namespace SearchAndReplace.FileHandling
{
    /// <summary>
    /// FileType Klasse für unbekannte Dateitypen.
    /// </summary>
    public class UnknownFileType : FileType
    {
        /// <summary>
        /// There is no extension for an unknown type, so callers get null here.
        /// </summary>
        public override string Extension
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse UnknownFileType.
        /// </summary>
        public UnknownFileType()
        {
        }

        
    }

}
