/*
 * Holds the C# source template for the search-and-replace class, with a {0} slot inside its method
 * body, and the path of the modules folder. The static constructor first sets the built-in
 * template, then replaces it with the contents of SearchAndReplaceMetaClassDefinition.txt if that
 * file exists.
 */
using System.Windows.Forms;

namespace SearchAndReplace
{
    public sealed class SearchAndReplaceMetaClassDefinition
    {
        static string m_sSource;
        
        static SearchAndReplaceMetaClassDefinition()
        {
            m_sSource = @"using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SearchAndReplace
{
    public class SearchAndReplaceMetaClass
    {
        private int linenumber = 0;

        private static int count = 0;
         
        public SearchAndReplaceMetaClass()
        {
        }

        public object SearchAndReplace(string sInput)
        {
            object sOutput = sInput;
            {0};
            count++;
            return sOutput;
        }
    }

    public class StringExtension
    {

    }
}";
            // This relative path resolves against the process's current directory, which is not
            // necessarily the startup folder.
            string sPath = @"SearchAndReplaceMetaClassDefinition.txt";

            if (System.IO.File.Exists(sPath))
            {
                m_sSource = System.IO.File.ReadAllText(sPath);
            }
        }
        
        public static string Definition
        {
            get
            {
                return m_sSource;
            }
        }


        public static string ModulesPath
        {
            get
            {
                return string.Format(@"{0}\modules", Application.StartupPath);
            }
        }
    }
}
