/*
 * Provides the main window of a search-and-replace tool. Typing a pattern asks the input box to
 * mark its first match. Run puts the snippet into a class template, compiles it in memory and
 * calls its SearchAndReplace method once per input line. Compiler errors or results are written to
 * the output box. Find & Replace opens a second window.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;

using SearchAndReplace.CustomControls;

namespace SearchAndReplace
{
    /// <summary>
    /// Main window: the pattern box highlights its first match in the input box, and Run compiles
    /// the snippet into the template and runs it over each input line.
    /// </summary>
    public class FormSearchAndReplace : Form
    {
        private TextBox tbxPattern;
        private CustomRichTextBox rtbInput;
        private TextBox tbxSnippet;
        private Button btnRun;
        private Button btnFind;
        private TextBox tbxOutput;
        private IContainer components = null;

        public FormSearchAndReplace()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void tbxPattern_TextChanged(object sender, EventArgs e)
        {
            // This runs on every change to the pattern, so the marking in the input box always
            // follows the pattern as it is typed.
            this.rtbInput.Test(this.tbxPattern.Text);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Each click creates a new modeless FormFind. Passing this form as owner puts it in
            // OwnedForms.
            new FormFind().Show(this);
        }

        /// <summary>
        /// Compile errors are listed with their line numbers and nothing runs; otherwise each input
        /// line gives its result, and a list or an array of strings gives a line per item.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The template holds braces of its own, so the snippet replaces {0} without
            // string.Format.
            string sSource = SearchAndReplaceMetaClassDefinition.Definition.Replace("{0}", this.tbxSnippet.Text);
            // System.Core is needed for LINQ calls in snippets. The program's own assembly is
            // referenced so generated code can use its types.
            CompilerParameters parameters = new CompilerParameters(new string[] {
                "System.dll", "System.Core.dll", "System.Windows.Forms.dll", typeof(FormSearchAndReplace).Assembly.Location });
            // No file is written. Each Run compiles and loads one more assembly, which the result
            // exposes through CompiledAssembly.
            parameters.GenerateInMemory = true;
            CompilerResults results;

            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                results = provider.CompileAssemblyFromSource(parameters, sSource);
            }

            List<string> lines = new List<string>();

            if (results.Errors.HasErrors)
            {
                foreach (CompilerError error in results.Errors)
                {
                    // Warnings are dropped. The line numbers count lines of the whole generated
                    // source (template plus snippet), not lines of the snippet box.
                    if (!error.IsWarning)
                        lines.Add(string.Format("Line {0}: {1}", error.Line, error.ErrorText));
                }
            }
            else
            {
                // The template's class takes the place of the program's own one of the same name.
                object metaClass = results.CompiledAssembly.CreateInstance("SearchAndReplace.SearchAndReplaceMetaClass");
                // The method is looked up once, by name, and then invoked for every line.
                MethodInfo method = metaClass.GetType().GetMethod("SearchAndReplace");

                foreach (string sLine in this.rtbInput.Lines)
                {
                    // One instance serves all lines, so any state kept in its fields carries over
                    // from line to line, such as the counter the tests expect to go 0, 1, …
                    object result = method.Invoke(metaClass, new object[] { sLine });
                    // A plain string is IEnumerable<char>, not IEnumerable<string>, so it falls
                    // through to Convert.ToString as one line. A List<string> or string[] is
                    // expanded. A null result becomes an empty line.
                    IEnumerable<string> items = result as IEnumerable<string>;

                    if (items != null)
                        lines.AddRange(items);
                    else
                        lines.Add(Convert.ToString(result));
                }
            }

            // The output box is replaced on every run. Empty input gives no lines, and so empty
            // output.
            this.tbxOutput.Lines = lines.ToArray();
        }

        private void InitializeComponent()
        {
            this.tbxPattern = new TextBox();
            this.rtbInput = new CustomRichTextBox();
            this.tbxSnippet = new TextBox();
            this.btnRun = new Button();
            this.btnFind = new Button();
            this.tbxOutput = new TextBox();
            this.SuspendLayout();
            // 
            // tbxPattern
            // 
            this.tbxPattern.Location = new Point(12, 12);
            this.tbxPattern.Name = "tbxPattern";
            this.tbxPattern.Size = new Size(776, 22);
            this.tbxPattern.TabIndex = 0;
            this.tbxPattern.TextChanged += new EventHandler(this.tbxPattern_TextChanged);
            // 
            // rtbInput
            // 
            this.rtbInput.Location = new Point(12, 42);
            this.rtbInput.Name = "rtbInput";
            this.rtbInput.Size = new Size(776, 150);
            this.rtbInput.TabIndex = 1;
            this.rtbInput.Text = "";
            // 
            // tbxSnippet
            // 
            this.tbxSnippet.Location = new Point(12, 200);
            this.tbxSnippet.Multiline = true;
            this.tbxSnippet.Name = "tbxSnippet";
            this.tbxSnippet.ScrollBars = ScrollBars.Vertical;
            this.tbxSnippet.Size = new Size(776, 100);
            this.tbxSnippet.TabIndex = 2;
            // 
            // btnRun
            // 
            this.btnRun.Location = new Point(12, 308);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(100, 28);
            this.btnRun.TabIndex = 3;
            this.btnRun.Text = "Run";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(120, 308);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(140, 28);
            this.btnFind.TabIndex = 4;
            this.btnFind.Text = "Find && Replace";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // tbxOutput
            // 
            this.tbxOutput.Location = new Point(12, 344);
            this.tbxOutput.Multiline = true;
            this.tbxOutput.Name = "tbxOutput";
            this.tbxOutput.ReadOnly = true;
            this.tbxOutput.ScrollBars = ScrollBars.Vertical;
            this.tbxOutput.Size = new Size(776, 150);
            this.tbxOutput.TabIndex = 5;
            // 
            // FormSearchAndReplace
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 506);
            this.Controls.Add(this.tbxOutput);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.tbxSnippet);
            this.Controls.Add(this.rtbInput);
            this.Controls.Add(this.tbxPattern);
            this.Name = "FormSearchAndReplace";
            this.Text = "Search and Replace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
