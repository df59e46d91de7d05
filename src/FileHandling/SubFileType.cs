namespace SearchAndReplace.FileHandling
{
    /// <summary>
    /// Die Subklasse vom FileType.
    /// </summary>
    public class SubFileType
    {

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse <see cref="SubFileType"/>.
        /// </summary>
        public SubFileType()
        {
        }
    }
}
