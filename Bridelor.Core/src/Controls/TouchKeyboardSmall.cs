/*
 * On-screen keyboard form that edits a value for a target control through its own input box.
 * Assigning ControlToSend copies a VarIn target's value and password character into m_tbInput and
 * selects it. Character keys send their current caption to the focused input box through
 * DirectInput, and Delete and Space send a backspace and a blank the same way. Enter writes the
 * box text back to a VarIn target and hides the form, while Esc only hides it. The caps and shift
 * flags decide which captions CheckButtons puts on the keys, and it runs after construction and
 * after every key or mode change.
 */
using System;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable IDE0044 // Add readonly modifier
#pragma warning disable IDE1006 // Naming Styles

namespace Bridelor.Core.Controls
{
    public partial class TouchKeyboardSmall : Form, ITouchForm
    {
        /// <summary>
        /// Stays set across key presses until the Caps key is pressed again; CheckButtons ORs it
        /// with shift, so either flag alone gives the shifted layout.
        /// </summary>
        private bool caps = false; // Variablen fuer Shift and Großbuchstaben
        /// <summary>
        /// Works as a one-shot: KeyButton and m_btSpace_Click clear it after a single character,
        /// while Delete and Enter leave it as it is.
        /// </summary>
        private bool shift = false; // Variablen fuer Shift und Sonderbuchstaben

        Control m_controlToSend = null;
        /// <summary>
        /// Each assignment reloads the box through OnControlToSendChanged, even when the same
        /// control is set again, so any unsent edits in m_tbInput are replaced.
        /// </summary>
        public Control ControlToSend 
        { 
            get => m_controlToSend; 
            set 
            { 
                m_controlToSend = value; 
                this.OnControlToSendChanged(); 
            } 
        }
        

        /// <summary>
        /// CheckButtons runs right after InitializeComponent so the key captions match the starting
        /// state with both flags false: digits, lowercase letters and the unshifted symbols.
        /// </summary>
        public TouchKeyboardSmall()
        {
            InitializeComponent();
            CheckButtons();

            m_tbInput.KeyDown += new KeyEventHandler(m_tbInput_KeyDown);
        }
       

        /// <summary>
        /// Shown and Activated both move focus back to m_tbInput, so keys sent after the keyboard
        /// reappears go to its own box.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Input mit fokus versehen
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }


        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Input mit fokus versehen
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }


        /// <summary>
        /// Only a VarIn target loads text and password character; for any other control type the
        /// box keeps whatever it held before. SelectAll after focusing means the first key typed
        /// replaces the loaded value instead of appending to it.
        /// </summary>
        private void OnControlToSendChanged()
        {
            if(m_controlToSend is VarIn )
            {
                m_tbInput.Text = (m_controlToSend as VarIn).Value.ToString();
                m_tbInput.PasswordChar = (m_controlToSend  as VarIn).PasswordChar;
            }
            // Input mit fokus versehen
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
                m_tbInput.SelectAll();
            }

        }

        #region Allgemeines Beschriften der Buttons

        /// <summary>
        /// Sends the sender's caption as it is now, so the captions set by CheckButtons decide the
        /// character. Example: with shift on, m_bt8 reads "(", which is sent; shift is then cleared
        /// and CheckButtons turns the caption back to "8".
        /// </summary>
        private void KeyButton(object sender, EventArgs e)
        {
            // In allen Situationen wird Shift zurückgesetzt
            shift = false;
            m_btShiftLeft.BackColor = System.Drawing.Color.Transparent;
            m_btShiftRight.BackColor = System.Drawing.Color.Transparent;

            string Messageschar = (sender as System.Windows.Forms.Button).Text;

            // Focus moves back to m_tbInput before sending, because pressing the key button may
            // have left focus elsewhere.
            m_tbInput.Focus();
            SendMessage(Messageschar);  
            CheckButtons(); // Alle Buttons überprüfen
        }

        /// <summary>
        /// Wraps + ^ ( ) ~ % in braces, the SendKeys notation for a literal character, so they are
        /// typed instead of read as modifiers or grouping. Example: "5%" becomes "5{%}" and "("
        /// becomes "{(}". Each replacement adds only braces and its own character, so no later step
        /// rewrites an earlier one.
        /// </summary>
        private void SendMessage(string message)
        {
            string m = message;
            m = m.Replace("+", "{+}");
            m = m.Replace("^", "{^}");
            m = m.Replace("(", "{(}");
            m = m.Replace(")", "{)}");
            m = m.Replace("~", "{~}");
            m = m.Replace("%", "{%}");

            DirectInput.Send(m);
        }

        #endregion

        #region Sonderbuttons die bestimmte Methode ausführen  

        /// <summary>
        /// ClickEvent des Del Buttons
        /// </summary>
        private void m_btDelete_Click(object sender, EventArgs e)
        {
            m_tbInput.Focus();
            // "\b" is the backspace character; shift is left unchanged, so a pending Shift still
            // applies to the next character key.
            this.SendMessage("\b");
        }
          

        /// <summary>
        /// Same flow as KeyButton with a fixed blank, because the space key's caption is not a
        /// single character that could be sent as it stands.
        /// </summary>
        private void m_btSpace_Click(object sender, EventArgs e)
        {
            shift = false;
            m_btShiftLeft.BackColor = System.Drawing.Color.Transparent;
            m_btShiftRight.BackColor = System.Drawing.Color.Transparent;
            string Messageschar = " ";

            m_tbInput.Focus();
            SendMessage(Messageschar);  
            CheckButtons(); // Alle Buttons überprüfen

        }

        /// <summary>
        /// Only a plain Enter with no modifiers commits, and only while m_btEnter is enabled; every
        /// other key reaches the box unchanged. The null arguments are fine because m_btEnter_Click
        /// does not read them.
        /// </summary>
        private void m_tbInput_KeyDown (object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
         
                if (m_btEnter.Enabled)
                {
                    this.m_btEnter_Click(null, null);
                    Hide();
                    return;
                }
               
            }
        }


        /// <summary>
        /// The value written back is the raw box text as a string; targets that are not VarIn get
        /// nothing. The form is hidden, not closed, so the same instance can be shown again.
        /// </summary>
        private void m_btEnter_Click(object sender, EventArgs e)
        {
            if (m_controlToSend is VarIn)
            {
                (m_controlToSend as VarIn).Value = m_tbInput.Text;
            }
            Hide();

        }

        /// <summary>
        /// Hides without writing back, so the target keeps its old value; the box keeps the edited
        /// text until ControlToSend is assigned again.
        /// </summary>
        private void m_btEsc_Click(object sender, EventArgs e)
        {
            
            Hide();
        }

        /// <summary>
        /// LightSkyBlue on the Caps key marks the locked state and Transparent clears it; the
        /// captions are redrawn at once.
        /// </summary>
        private void m_btCaps_Click(object sender, EventArgs e)
        {
            if (caps == true)
            {
                caps = false;
                m_btCaps.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                caps = true;
                m_btCaps.BackColor = System.Drawing.Color.LightSkyBlue;
            }

            CheckButtons();
            m_tbInput.Focus();

        }

        /// <summary>
        /// Both Shift keys share this handler and are always colored together, since they drive the
        /// same single flag.
        /// </summary>
        private void m_btShift_Click(object sender, EventArgs e)
        {
            if (shift == true)
            {
                shift = false;
                m_btShiftLeft.BackColor = System.Drawing.Color.Transparent;
                m_btShiftRight.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                shift = true;
                m_btShiftLeft.BackColor = System.Drawing.Color.LightSkyBlue;
                m_btShiftRight.BackColor = System.Drawing.Color.LightSkyBlue;
            }
            CheckButtons();
            m_tbInput.Focus();
        }

        #endregion


      
        /// <summary>
        /// Relabels every Button in panel1 whose caption is exactly one character; other captions
        /// are skipped. Keys are matched by a substring of their Name, and the first match in the
        /// chain wins. Buttons with no listed name keep their caption unless it is a letter, which
        /// is switched to upper or lower case. Example: m_bt3 reads "§" while caps or shift is on
        /// and "3" otherwise.
        /// </summary>
        private void CheckButtons()
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is Button && (c as Button).Text.Length == 1)
                {
                    if (caps || shift)
                    {
                        if ((c as Button).Name.Contains("bt1"))
                        {
                            (c as Button).Text = "!";
                           
                        }
                        else if ((c as Button).Name.Contains("bt2"))
                        {
                            (c as Button).Text = "\"";
                        }
                        else if ((c as Button).Name.Contains("bt3"))
                        {
                            (c as Button).Text = "§";
                        }
                        else if ((c as Button).Name.Contains("bt4"))
                        {
                            (c as Button).Text = "$";
                        }
                        else if ((c as Button).Name.Contains("bt5"))
                        {
                            (c as Button).Text = "%";
                        }
                        else if ((c as Button).Name.Contains("bt6"))
                        {
                            (c as Button).Text = "&";
                        }
                        else if ((c as Button).Name.Contains("bt7"))
                        {
                            (c as Button).Text = "/";

                        }
                        else if ((c as Button).Name.Contains("bt8"))
                        {
                            (c as Button).Text = "(";
                        }
                        else if ((c as Button).Name.Contains("bt9"))
                        {
                            (c as Button).Text = ")";
                        }
                        else if ((c as Button).Name.Contains("bt0"))
                        {
                            (c as Button).Text = "=";
                        }
                        else if ((c as Button).Name.Contains("btss"))
                        {
                            (c as Button).Text = "?";
                        }
                        else if ((c as Button).Name.Contains("btPlus"))
                        {
                            (c as Button).Text = "*";
                        }
                        else if ((c as Button).Name.Contains("btMinus"))
                        {
                            (c as Button).Text = "_";
                        }
                        else if ((c as Button).Name.Contains("btComma"))
                        {
                            (c as Button).Text = ";";
                        }
                        else if ((c as Button).Name.Contains("btDot"))
                        {
                            (c as Button).Text = ":";
                        }
                        else if ((c as Button).Name.Contains("btHash"))
                        {
                            (c as Button).Text = "'";
                        }
                        else if ((c as Button).Name.Contains("btHatschek"))
                        {
                            (c as Button).Text = "°";
                        }
                        else if (Char.IsLetter((c as Button).Text, 0))
                        {
                            (c as Button).Text = (c as Button).Text.ToUpper();
                        }
                    }
                    else
                    {
                        // The unshifted branch uses the same name checks in the same order,
                        // restoring the captions the shifted branch replaced.
                        if ((c as Button).Name.Contains("bt1"))
                        {
                            (c as Button).Text = "1";
                        }
                        else if ((c as Button).Name.Contains("bt2"))
                        {
                            (c as Button).Text = "2";
                        }
                        else if ((c as Button).Name.Contains("bt3"))
                        {
                            (c as Button).Text = "3";
                        }
                        else if ((c as Button).Name.Contains("bt4"))
                        {
                            (c as Button).Text = "4";
                        }
                        else if ((c as Button).Name.Contains("bt5"))
                        {
                            (c as Button).Text = "5";
                        }
                        else if ((c as Button).Name.Contains("bt6"))
                        {
                            (c as Button).Text = "6";
                        }
                        else if ((c as Button).Name.Contains("bt7"))
                        {
                            (c as Button).Text = "7";
                        }
                        else if ((c as Button).Name.Contains("bt8"))
                        {
                            (c as Button).Text = "8";
                        }
                        else if ((c as Button).Name.Contains("bt9"))
                        {
                            (c as Button).Text = "9";
                        }
                        else if ((c as Button).Name.Contains("bt0"))
                        {
                            (c as Button).Text = "0";
                        }
                        else if ((c as Button).Name.Contains("btss"))
                        {
                            (c as Button).Text = "ß";
                        }
                        else if ((c as Button).Name.Contains("btPlus"))
                        {
                            (c as Button).Text = "+";
                        }
                        else if ((c as Button).Name.Contains("btMinus"))
                        {
                            (c as Button).Text = "-";
                        }
                        else if ((c as Button).Name.Contains("btComma"))
                        {
                            (c as Button).Text = ",";
                        }
                        else if ((c as Button).Name.Contains("btDot"))
                        {
                            (c as Button).Text = ".";
                        }
                        else if ((c as Button).Name.Contains("btHash"))
                        {
                            (c as Button).Text = "#";
                        }
                        else if ((c as Button).Name.Contains("btHatschek"))
                        {
                            (c as Button).Text = "^";
                        }
                        else if (Char.IsLetter((c as Button).Text, 0))
                        {
                            (c as Button).Text = (c as Button).Text.ToLower();
                        }
                    }
               }
            }
        }
        #region ITouchForm

        public System.Type TypeValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public IVariable Variable
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

    }
}
