/*
 * Captures a snapshot of a native window from its handle. RetrieveInfo reads the caption, class
 * name, owning module file and text through Win32 and Helper calls, and the read-only properties
 * return what it stored. Before RetrieveInfo runs, they return empty strings and IntPtr.Zero, and
 * a later call overwrites every field.
 */
using System;
using System.Linq;
using System.Text;

using SearchAndReplace.Microsoft.Win32;

namespace SearchAndReplace
{
    public class WindowInfo
    {  
        protected string m_sCaption = string.Empty;
        protected string m_sClassName = string.Empty;
        protected string m_sModuleFileName = string.Empty;
        protected IntPtr m_Handle = IntPtr.Zero;
        protected string m_sText = string.Empty;

        public WindowInfo()
        {
        }
  
        public void RetrieveInfo(IntPtr ptr)
        {
            m_Handle = ptr;
            // Get the caption of the window.
            this.m_sCaption = Helper.GetControlText(ptr);
            // Get Window's classname.
            StringBuilder sClassName = new StringBuilder(255);
            // The buffer's capacity of 255 is the limit passed to GetClassName, so a longer class
            // name is cut to fit.
            Win32.GetClassName(ptr, sClassName, sClassName.Capacity);
           
            // Get the instance handle of the window's module.
            int iInstance = Win32.GetWindowLong(ptr, Win32.GWL_HINSTANCE);
             
            StringBuilder sFileName = new StringBuilder(255);
          
            // Get the filename of the module associated with the window handle.
            Win32.GetModuleFileName(new IntPtr(iInstance), sFileName, sFileName.Capacity);
            m_sModuleFileName = sFileName.ToString();
            m_sClassName = sClassName.ToString();
            // This case-insensitive substring test matches any class whose name contains listbox,
            // such as ListBox, and joins its items one per line, while other windows yield their
            // raw text.
            if(m_sClassName.ToLower().Contains("listbox"))
            {
                m_sText = string.Join(Environment.NewLine, Helper.GetListBoxText(ptr));
            }
            else
            {
                m_sText = Helper.GetWindowTextRaw(ptr);
            }
        }

        public string Caption 
        {
            get
            {
                return m_sCaption;
            }
        }

        public string ClassName 
        {
            get
            {
                return m_sClassName;
            }
        }

        public string ModuleFilename 
        {
            get
            {
                return m_sModuleFileName;
            }
        }

        public IntPtr Handle 
        {
            get
            {
                return m_Handle;
            }
        }

        public string Text
        {
            get
            {
                return this.m_sText;
            }
        }
    }
}
