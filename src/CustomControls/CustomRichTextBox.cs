/*
 * Highlights, inside a rich text box, the first match of a stored regular expression pattern
 * against the box's own text. Each text change runs MatchChanged, then DoMatch, which builds the
 * regex and match and hands them to UpdateInput for formatting. The match is drawn with a grey
 * background and a copy of the control font with its underline flipped. A pattern stored by Test
 * only takes effect on the next text change. Font changes rebuild that match font and reapply the
 * formatting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SearchAndReplace.CustomControls
{
    public class CustomRichTextBox : RichTextBox
    {
        private TextBox _tbxPattern = null;
        private ListView _lvGroups = new ListView();
        private ListView _lvCaptures = null;
        private Font _fontMatch = null;
        private Regex _regex = null;
        private Match _match = null;
        private bool _fSuccessAtFirstMatch = false;
        /// <summary>
        /// Shared by MatchChanged and InputFontChanged so that one of them cannot start while
        /// either is running.
        /// </summary>
        private bool _fWorking = false;
        private string m_sPattern = string.Empty;

        private readonly Color clrError = Color.FromArgb(0xEB, 0x93, 0x93);
        private readonly Color clrWarning = Color.FromArgb(0xFF, 0xDF, 0x6F);
        /// <summary>
        /// Background colour UpdateInput gives the matched span.
        /// </summary>
        private readonly Color clrMatch = Color.FromArgb(0xE0, 0xE0, 0xE0);

        public CustomRichTextBox()
        {
            SetMatchFont();
            this.FontChanged += new EventHandler(InputFontChanged);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            MatchChanged(e);
        }

        /// <summary>
        /// Clears the old regex and match first, so a failed or empty pattern never leaves a stale
        /// highlight behind.
        /// </summary>
        private void DoMatch()
        {
            _regex = null;
            _match = null;
            _fSuccessAtFirstMatch = false;
            
            if (m_sPattern == "")
            {
                UpdateInput();

                return;
            }
                

            RegexOptions flags = RegexOptions.None;

            try
            {
                // An invalid pattern makes this constructor throw; the catch below then just
                // resets the formatting.
                _regex = new Regex(m_sPattern, flags);
            }
            catch (Exception)
            {
                UpdateInput();
                return;
            }

            // Only the first match is looked up.
            _match = _regex.Match(this.Text);
            _fSuccessAtFirstMatch = _match.Success;

            UpdateInput();
        }

        private void UpdateInput()
        {
            // Saved because the selection moves below would otherwise leave the caret wherever the
            // last highlight ended.
            int nSelectionStart = this.SelectionStart;

            try
            {

                // Resets the whole text to the plain font and colour so the previous highlight
                // disappears before the new one is drawn.
                this.SelectAll();
                this.SelectionFont = Font;
                this.SelectionBackColor = BackColor;

                if (_regex == null || _match == null || !_match.Success)
                    return;

                this.SelectionStart = _match.Index;
                this.SelectionLength = _match.Length;
                this.SelectionFont = _fontMatch;
                this.SelectionBackColor = clrMatch;

                int nGroup;
                int nCapture;
                // Group 0 is the whole match, so only a selected row above 0 picks a single group;
                // otherwise every group from 1 up is walked.
                if (_lvGroups.SelectedIndices.Count > 0 && _lvGroups.SelectedIndices[0] > 0)
                {
                    nGroup = _lvGroups.SelectedIndices[0];

                    for (nCapture = 0; nCapture < _match.Groups[nGroup].Captures.Count; ++nCapture)
                    {
                        Capture capture = _match.Groups[nGroup].Captures[nCapture];
                        this.SelectionStart = capture.Index;
                        this.SelectionLength = capture.Length;
                    }
                }
                else
                {
                    for (nGroup = 1; nGroup < _match.Groups.Count; ++nGroup)
                    {
                        for (nCapture = 0; nCapture < _match.Groups[nGroup].Captures.Count; ++nCapture)
                        {
                            Capture capture = _match.Groups[nGroup].Captures[nCapture];
                            this.SelectionStart = capture.Index;
                            this.SelectionLength = capture.Length;
                        }
                    }
                }
            }
            finally
            {
                // Runs even after the early return, so the caret is always put back and no text
                // stays selected.
                this.SelectionLength = 0;

                if (Focused)
                    this.SelectionStart = nSelectionStart;
                else
                {
                    if (_regex == null || _match == null || !_match.Success)
                    {
                        if (_fSuccessAtFirstMatch)
                            this.SelectionStart = this.Text.Length;
                        else
                            this.SelectionStart = 0;
                    }

                    this.ScrollToCaret();
                }
            }
        }

        private void MatchChanged(EventArgs e)
        {
            if (_fWorking)
                return;

            try
            {
                _fWorking = true;
                DoMatch();
            }
            catch (Exception x)
            {
                // Exceptions are only written to debug output and are not rethrown.
                Debug.WriteLine(x);
            }
            finally
            {
                _fWorking = false;
            }
        }

        private void InputFontChanged(Object objSender, EventArgs e)
        {
            // Runs before the guard so the match font follows the new font even when the
            // reformatting is skipped.
            SetMatchFont();

            if (_fWorking)
                return;

            try
            {
                _fWorking = true;
                UpdateInput();
            }
            catch (Exception x)
            {
                Debug.WriteLine(x);
            }
            finally
            {
                _fWorking = false;
            }
        }

        private void SetMatchFont()
        {
            if (_fontMatch != null)
                _fontMatch.Dispose();

            // XOR flips underline: a regular font gives an underlined match font, and an
            // underlined one gives a plain one.
            _fontMatch = new Font(this.Font, Font.Style ^ FontStyle.Underline);
        }

        public void Test(string _regexFilterString)
        {
            m_sPattern = _regexFilterString;
        }
    }
}
