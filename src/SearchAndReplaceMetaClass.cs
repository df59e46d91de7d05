/*
 * Passes its input through unchanged while remembering it and counting calls. SearchAndReplace
 * returns its argument, keeps it as an enumerable of chars for Values, and raises a call count
 * shared by all instances.
 */
using System;
using System.Windows.Forms;

namespace SearchAndReplace
{
    public class SearchAndReplaceMetaClass
    {
        private int linenumber = 0;

        private static int count = 0;
        private System.Collections.IEnumerable results = null;
        public SearchAndReplaceMetaClass()
        {
        }

        public object SearchAndReplace(string sInput)
        {
            object sOutput = sInput;
            // A string is IEnumerable of char, so this is non-null for any input.
            results = sOutput as System.Collections.IEnumerable;
            Type t = sOutput.GetType();
            count++;
            return sOutput;
        }

        /// <summary>
        /// Returns null until SearchAndReplace has run.
        /// </summary>
        public System.Collections.IEnumerable Values()
        {
            return results;
        }
    }

    public class StringExtension
    {

    }
}
