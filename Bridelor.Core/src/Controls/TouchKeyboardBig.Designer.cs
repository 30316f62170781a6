using System;

namespace Bridelor.Core.Controls
{
    public class TouchKeyboardBig : System.Windows.Forms.Form, ITouchForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die zu verwendende Componente welche die Texteingabe an den zu
        /// bearbeitenden Controll schickt.
        /// </summary>
        System.Windows.Forms.Control m_controlToSend = null;

        /// <summary>
        /// Zeigt ob Shift gedrückt wurde.
        /// </summary>
        private bool shift;

        /// <summary>
        /// Zeigt ob die "Caps-Lock"-Taste aktiv ist.
        /// </summary>
        private bool caps;

        /// <summary>
        /// Initialisiert den TouchKeyboard-Dialog
        /// </summary>
        public TouchKeyboardBig()
        {
            InitializeComponent();

            // Textausgabe initial setzen
            CheckButtons();

            m_tbInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbInput_KeyDown);
        }

        /// <summary>
        /// beim Anzeigen der Eingabetastatur
        /// </summary>
        /// <param name="e">Standardmäßig.</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Zur Eingabebox wechseln falls möglich
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }

        /// <summary>
        /// beim aktivieren der Eingabetastatur
        /// </summary>
        /// <param name="e">Standardmäßig.</param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Zur Eingabebox wechseln falls möglich
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
            }
        }

        /// <summary>
        /// Rückgabe / Setzen des zu steuernden Controlls
        /// </summary>
        /// <value> der zu steuernde Controll. </value>
        public System.Windows.Forms.Control ControlToSend
        {
            get { return m_controlToSend; }

            set
            {
                m_controlToSend = value;
                OnControlToSendChanged();
            }
        }

        public Type TypeValue { get; set; }

        public IVariable Variable { get; set; }

        /// <summary>
        /// Wird aufgerufen wenn das Steuerungsziel gewechselt wird.
        /// </summary>
        private void OnControlToSendChanged()
        {
            if (m_controlToSend is VarIn)
            {
                m_tbInput.Text = (m_controlToSend as VarIn).Value.ToString();
                m_tbInput.PasswordChar = (m_controlToSend as VarIn).PasswordChar;
            }

            // Zur Eingabebox wechseln falls möglich
            if (m_tbInput.CanFocus)
            {
                m_tbInput.Focus();
                m_tbInput.SelectAll();
            }
        }

        /// <summary>
        /// Method raised to the KeyDown event of the m_tbInput control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">KeyEventArgs</param>
        private void m_tbInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter && this.m_btEnter.Enabled)
            {
                this.m_btEnter_Click(null, null);
                this.Hide();
                return;
            }

        }

        /// <summary>
        /// Send the pressed normal button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void KeyButton(object sender, EventArgs e)
        {
            // Shift zurücksetzen
            shift = false;
            m_btShiftLeft.BackColor = System.Drawing.Color.Transparent;
            m_btShiftRight.BackColor = System.Drawing.Color.Transparent;

            // Ausgabetext auslesen
            string message = (sender as System.Windows.Forms.Button).Text;

            // Input focus to the textbox
            m_tbInput.Focus();

            // Send the click message to the application
            SendMessage(message);

            // Check our buttons display
            CheckButtons();
        }

        /// <summary>
        /// Sendet den Text als Tastatureingabe, Sonderzeichen werden maskiert.
        /// </summary>
        /// <param name="message">Der zu sendende Text.</param>
        private void SendMessage(string message)
        {
            string text = message;
            text = text.Replace("+", "{+}");
            text = text.Replace("^", "{^}");
            text = text.Replace("(", "{(}");
            text = text.Replace(")", "{)}");
            text = text.Replace("~", "{~}");
            text = text.Replace("%", "{%}");
            DirectInput.Send(text);
        }

        /// <summary>
        /// Method raised to the click event of the delete button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btDelete_Click(object sender, EventArgs e)
        {
            //Input focus zur Eingabebox
            m_tbInput.Focus();
            // BackSpace senden
            SendMessage("\b");
        }

        /// <summary>
        /// Method raised to the click event of the space button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btSpace_Click(object sender, EventArgs e)
        {
            // Shift zurücksetzen
            shift = false;
            m_btShiftLeft.BackColor = System.Drawing.Color.Transparent;
            m_btShiftRight.BackColor = System.Drawing.Color.Transparent;

            // Ausgabetext setzen
            string message = " ";

            // Input focus to the textbox
            m_tbInput.Focus();

            // Send the click message to the application
            SendMessage(message);

            // Check our buttons display
            CheckButtons();
        }

        /// <summary>
        /// Method raised to the click event of the enter button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btEnter_Click(object sender, EventArgs e)
        {
            // Send the text to the control
            if (m_controlToSend is VarIn)
            {
                ((m_controlToSend as VarIn)).Value = m_tbInput.Text;
            }

            // Close the dialog
            Hide();
        }

        /// <summary>
        /// Method raised to the click event of the esc button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btEsc_Click(object sender, EventArgs e)
        {
            // Close the dialog
            Hide();
        }

        /// <summary>
        /// Method raised to the click event of the caps button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btCaps_Click(object sender, EventArgs e)
        {
            // Capslock-Status bearbeiten
            if (caps)
            {
                caps = false;
                m_btCaps.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                caps = true;
                m_btCaps.BackColor = System.Drawing.Color.LightSkyBlue;
            }

            // Check our buttons display
            CheckButtons();

            // Input focus to the textbox
            m_tbInput.Focus();
        }

        /// <summary>
        /// Method raised to the click event of the shift button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Standardmäßig.</param>
        private void m_btShift_Click(object sender, EventArgs e)
        {
            // Shift-Status bearbeiten
            if (shift)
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

            // Check our buttons display
            CheckButtons();

            // Input focus to the textbox
            m_tbInput.Focus();
        }

        /// <summary>
        /// Check the display of the buttons.
        /// </summary>
        private void CheckButtons()
        {
            foreach (var control in panel1.Controls)
            {
                if (control is System.Windows.Forms.Button && (control as System.Windows.Forms.Button).Text.Length == 1)
                {

                    // Text verändern
                    if (caps || shift)
                    {
                        if ((control as System.Windows.Forms.Button).Name.Contains("bt1"))
                        {
                            (control as System.Windows.Forms.Button).Text = "!";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt2"))
                        {
                            (control as System.Windows.Forms.Button).Text = "\"";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt3"))
                        {
                            (control as System.Windows.Forms.Button).Text = "§";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt4"))
                        {
                            (control as System.Windows.Forms.Button).Text = "$";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt5"))
                        {
                            (control as System.Windows.Forms.Button).Text = "%";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt6"))
                        {
                            (control as System.Windows.Forms.Button).Text = "&";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt7"))
                        {
                            (control as System.Windows.Forms.Button).Text = "/";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt8"))
                        {
                            (control as System.Windows.Forms.Button).Text = "(";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt9"))
                        {
                            (control as System.Windows.Forms.Button).Text = ")";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt0"))
                        {
                            (control as System.Windows.Forms.Button).Text = "=";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btss"))
                        {
                            (control as System.Windows.Forms.Button).Text = "?";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btPlus"))
                        {
                            (control as System.Windows.Forms.Button).Text = "*";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btMinus"))
                        {
                            (control as System.Windows.Forms.Button).Text = "_";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btComma"))
                        {
                            (control as System.Windows.Forms.Button).Text = ";";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btDot"))
                        {
                            (control as System.Windows.Forms.Button).Text = ":";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btHash"))
                        {
                            (control as System.Windows.Forms.Button).Text = "'";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btHatschek"))
                        {
                            (control as System.Windows.Forms.Button).Text = "°";
                        }
                        else if (char.IsLetter((control as System.Windows.Forms.Button).Text[0]))
                        {
                            (control as System.Windows.Forms.Button).Text = (control as System.Windows.Forms.Button).Text.ToUpper();
                        }
                    }
                    else
                    {
                        if ((control as System.Windows.Forms.Button).Name.Contains("bt1"))
                        {
                            (control as System.Windows.Forms.Button).Text = "1";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt2"))
                        {
                            (control as System.Windows.Forms.Button).Text = "2";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt3"))
                        {
                            (control as System.Windows.Forms.Button).Text = "3";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt4"))
                        {
                            (control as System.Windows.Forms.Button).Text = "4";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt5"))
                        {
                            (control as System.Windows.Forms.Button).Text = "5";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt6"))
                        {
                            (control as System.Windows.Forms.Button).Text = "6";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt7"))
                        {
                            (control as System.Windows.Forms.Button).Text = "7";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt8"))
                        {
                            (control as System.Windows.Forms.Button).Text = "8";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt9"))
                        {
                            (control as System.Windows.Forms.Button).Text = "9";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("bt0"))
                        {
                            (control as System.Windows.Forms.Button).Text = "0";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btss"))
                        {
                            (control as System.Windows.Forms.Button).Text = "ß";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btPlus"))
                        {
                            (control as System.Windows.Forms.Button).Text = "+";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btMinus"))
                        {
                            (control as System.Windows.Forms.Button).Text = "-";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btComma"))
                        {
                            (control as System.Windows.Forms.Button).Text = ",";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btDot"))
                        {
                            (control as System.Windows.Forms.Button).Text = ".";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btHash"))
                        {
                            (control as System.Windows.Forms.Button).Text = "#";
                        }
                        else if ((control as System.Windows.Forms.Button).Name.Contains("btHatschek"))
                        {
                            (control as System.Windows.Forms.Button).Text = "^";
                        }
                        else if (char.IsLetter((control as System.Windows.Forms.Button).Text[0]))
                        {
                            (control as System.Windows.Forms.Button).Text = (control as System.Windows.Forms.Button).Text.ToLower();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchKeyboardBig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btHatschek = new Bridelor.Core.Controls.TouchButton();
            this.m_btShiftRight = new Bridelor.Core.Controls.TouchButton();
            this.m_btSpace = new Bridelor.Core.Controls.TouchButton();
            this.button14 = new Bridelor.Core.Controls.TouchButton();
            this.button51 = new Bridelor.Core.Controls.TouchButton();
            this.button50 = new Bridelor.Core.Controls.TouchButton();
            this.button49 = new Bridelor.Core.Controls.TouchButton();
            this.m_btss = new Bridelor.Core.Controls.TouchButton();
            this.button47 = new Bridelor.Core.Controls.TouchButton();
            this.button46 = new Bridelor.Core.Controls.TouchButton();
            this.button45 = new Bridelor.Core.Controls.TouchButton();
            this.button44 = new Bridelor.Core.Controls.TouchButton();
            this.button43 = new Bridelor.Core.Controls.TouchButton();
            this.m_btDot = new Bridelor.Core.Controls.TouchButton();
            this.m_btComma = new Bridelor.Core.Controls.TouchButton();
            this.button40 = new Bridelor.Core.Controls.TouchButton();
            this.button39 = new Bridelor.Core.Controls.TouchButton();
            this.m_btMinus = new Bridelor.Core.Controls.TouchButton();
            this.button36 = new Bridelor.Core.Controls.TouchButton();
            this.button35 = new Bridelor.Core.Controls.TouchButton();
            this.button34 = new Bridelor.Core.Controls.TouchButton();
            this.button33 = new Bridelor.Core.Controls.TouchButton();
            this.button32 = new Bridelor.Core.Controls.TouchButton();
            this.button31 = new Bridelor.Core.Controls.TouchButton();
            this.button30 = new Bridelor.Core.Controls.TouchButton();
            this.button29 = new Bridelor.Core.Controls.TouchButton();
            this.button28 = new Bridelor.Core.Controls.TouchButton();
            this.button27 = new Bridelor.Core.Controls.TouchButton();
            this.button26 = new Bridelor.Core.Controls.TouchButton();
            this.m_btPlus = new Bridelor.Core.Controls.TouchButton();
            this.button24 = new Bridelor.Core.Controls.TouchButton();
            this.button23 = new Bridelor.Core.Controls.TouchButton();
            this.button22 = new Bridelor.Core.Controls.TouchButton();
            this.button21 = new Bridelor.Core.Controls.TouchButton();
            this.button20 = new Bridelor.Core.Controls.TouchButton();
            this.m_btHash = new Bridelor.Core.Controls.TouchButton();
            this.button18 = new Bridelor.Core.Controls.TouchButton();
            this.button17 = new Bridelor.Core.Controls.TouchButton();
            this.button16 = new Bridelor.Core.Controls.TouchButton();
            this.m_btShiftLeft = new Bridelor.Core.Controls.TouchButton();
            this.m_btCaps = new Bridelor.Core.Controls.TouchButton();
            this.m_btEsc = new Bridelor.Core.Controls.TouchButton();
            this.m_btDelete = new Bridelor.Core.Controls.TouchButton();
            this.m_tbInput = new System.Windows.Forms.TextBox();
            this.m_btEnter = new Bridelor.Core.Controls.TouchButton();
            this.m_bt0 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt3 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt2 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt1 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt6 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt5 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt4 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt9 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt8 = new Bridelor.Core.Controls.TouchButton();
            this.m_bt7 = new Bridelor.Core.Controls.TouchButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_btHatschek);
            this.panel1.Controls.Add(this.m_btShiftRight);
            this.panel1.Controls.Add(this.m_btSpace);
            this.panel1.Controls.Add(this.button14);
            this.panel1.Controls.Add(this.button51);
            this.panel1.Controls.Add(this.button50);
            this.panel1.Controls.Add(this.button49);
            this.panel1.Controls.Add(this.m_btss);
            this.panel1.Controls.Add(this.button47);
            this.panel1.Controls.Add(this.button46);
            this.panel1.Controls.Add(this.button45);
            this.panel1.Controls.Add(this.button44);
            this.panel1.Controls.Add(this.button43);
            this.panel1.Controls.Add(this.m_btDot);
            this.panel1.Controls.Add(this.m_btComma);
            this.panel1.Controls.Add(this.button40);
            this.panel1.Controls.Add(this.button39);
            this.panel1.Controls.Add(this.m_btMinus);
            this.panel1.Controls.Add(this.button36);
            this.panel1.Controls.Add(this.button35);
            this.panel1.Controls.Add(this.button34);
            this.panel1.Controls.Add(this.button33);
            this.panel1.Controls.Add(this.button32);
            this.panel1.Controls.Add(this.button31);
            this.panel1.Controls.Add(this.button30);
            this.panel1.Controls.Add(this.button29);
            this.panel1.Controls.Add(this.button28);
            this.panel1.Controls.Add(this.button27);
            this.panel1.Controls.Add(this.button26);
            this.panel1.Controls.Add(this.m_btPlus);
            this.panel1.Controls.Add(this.button24);
            this.panel1.Controls.Add(this.button23);
            this.panel1.Controls.Add(this.button22);
            this.panel1.Controls.Add(this.button21);
            this.panel1.Controls.Add(this.button20);
            this.panel1.Controls.Add(this.m_btHash);
            this.panel1.Controls.Add(this.button18);
            this.panel1.Controls.Add(this.button17);
            this.panel1.Controls.Add(this.button16);
            this.panel1.Controls.Add(this.m_btShiftLeft);
            this.panel1.Controls.Add(this.m_btCaps);
            this.panel1.Controls.Add(this.m_btEsc);
            this.panel1.Controls.Add(this.m_btDelete);
            this.panel1.Controls.Add(this.m_tbInput);
            this.panel1.Controls.Add(this.m_btEnter);
            this.panel1.Controls.Add(this.m_bt0);
            this.panel1.Controls.Add(this.m_bt3);
            this.panel1.Controls.Add(this.m_bt2);
            this.panel1.Controls.Add(this.m_bt1);
            this.panel1.Controls.Add(this.m_bt6);
            this.panel1.Controls.Add(this.m_bt5);
            this.panel1.Controls.Add(this.m_bt4);
            this.panel1.Controls.Add(this.m_bt9);
            this.panel1.Controls.Add(this.m_bt8);
            this.panel1.Controls.Add(this.m_bt7);
            this.panel1.Name = "panel1";
            // 
            // m_btHatschek
            // 
            resources.ApplyResources(this.m_btHatschek, "m_btHatschek");
            this.m_btHatschek.Name = "m_btHatschek";
            this.m_btHatschek.UseVisualStyleBackColor = true;
            this.m_btHatschek.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btShiftRight
            // 
            resources.ApplyResources(this.m_btShiftRight, "m_btShiftRight");
            this.m_btShiftRight.Name = "m_btShiftRight";
            this.m_btShiftRight.UseVisualStyleBackColor = true;
            this.m_btShiftRight.Click += new System.EventHandler(this.m_btShift_Click);
            // 
            // m_btSpace
            // 
            resources.ApplyResources(this.m_btSpace, "m_btSpace");
            this.m_btSpace.Name = "m_btSpace";
            this.m_btSpace.UseVisualStyleBackColor = true;
            this.m_btSpace.Click += new System.EventHandler(this.m_btSpace_Click);
            // 
            // button14
            // 
            resources.ApplyResources(this.button14, "button14");
            this.button14.Name = "button14";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.KeyButton);
            // 
            // button51
            // 
            resources.ApplyResources(this.button51, "button51");
            this.button51.Name = "button51";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.KeyButton);
            // 
            // button50
            // 
            resources.ApplyResources(this.button50, "button50");
            this.button50.Name = "button50";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.KeyButton);
            // 
            // button49
            // 
            resources.ApplyResources(this.button49, "button49");
            this.button49.Name = "button49";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btss
            // 
            resources.ApplyResources(this.m_btss, "m_btss");
            this.m_btss.Name = "m_btss";
            this.m_btss.UseMnemonic = false;
            this.m_btss.UseVisualStyleBackColor = true;
            this.m_btss.Click += new System.EventHandler(this.KeyButton);
            // 
            // button47
            // 
            resources.ApplyResources(this.button47, "button47");
            this.button47.Name = "button47";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.KeyButton);
            // 
            // button46
            // 
            resources.ApplyResources(this.button46, "button46");
            this.button46.Name = "button46";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.KeyButton);
            // 
            // button45
            // 
            resources.ApplyResources(this.button45, "button45");
            this.button45.Name = "button45";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.KeyButton);
            // 
            // button44
            // 
            resources.ApplyResources(this.button44, "button44");
            this.button44.Name = "button44";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.KeyButton);
            // 
            // button43
            // 
            resources.ApplyResources(this.button43, "button43");
            this.button43.Name = "button43";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btDot
            // 
            resources.ApplyResources(this.m_btDot, "m_btDot");
            this.m_btDot.Name = "m_btDot";
            this.m_btDot.UseVisualStyleBackColor = true;
            this.m_btDot.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btComma
            // 
            resources.ApplyResources(this.m_btComma, "m_btComma");
            this.m_btComma.Name = "m_btComma";
            this.m_btComma.UseVisualStyleBackColor = true;
            this.m_btComma.Click += new System.EventHandler(this.KeyButton);
            // 
            // button40
            // 
            resources.ApplyResources(this.button40, "button40");
            this.button40.Name = "button40";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.KeyButton);
            // 
            // button39
            // 
            resources.ApplyResources(this.button39, "button39");
            this.button39.Name = "button39";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btMinus
            // 
            resources.ApplyResources(this.m_btMinus, "m_btMinus");
            this.m_btMinus.Name = "m_btMinus";
            this.m_btMinus.UseVisualStyleBackColor = true;
            this.m_btMinus.Click += new System.EventHandler(this.KeyButton);
            // 
            // button36
            // 
            resources.ApplyResources(this.button36, "button36");
            this.button36.Name = "button36";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.KeyButton);
            // 
            // button35
            // 
            resources.ApplyResources(this.button35, "button35");
            this.button35.Name = "button35";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.KeyButton);
            // 
            // button34
            // 
            resources.ApplyResources(this.button34, "button34");
            this.button34.Name = "button34";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.KeyButton);
            // 
            // button33
            // 
            resources.ApplyResources(this.button33, "button33");
            this.button33.Name = "button33";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.KeyButton);
            // 
            // button32
            // 
            resources.ApplyResources(this.button32, "button32");
            this.button32.Name = "button32";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.KeyButton);
            // 
            // button31
            // 
            resources.ApplyResources(this.button31, "button31");
            this.button31.Name = "button31";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.KeyButton);
            // 
            // button30
            // 
            resources.ApplyResources(this.button30, "button30");
            this.button30.Name = "button30";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.KeyButton);
            // 
            // button29
            // 
            resources.ApplyResources(this.button29, "button29");
            this.button29.Name = "button29";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.KeyButton);
            // 
            // button28
            // 
            resources.ApplyResources(this.button28, "button28");
            this.button28.Name = "button28";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.KeyButton);
            // 
            // button27
            // 
            resources.ApplyResources(this.button27, "button27");
            this.button27.Name = "button27";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.KeyButton);
            // 
            // button26
            // 
            resources.ApplyResources(this.button26, "button26");
            this.button26.Name = "button26";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btPlus
            // 
            resources.ApplyResources(this.m_btPlus, "m_btPlus");
            this.m_btPlus.Name = "m_btPlus";
            this.m_btPlus.UseVisualStyleBackColor = true;
            this.m_btPlus.Click += new System.EventHandler(this.KeyButton);
            // 
            // button24
            // 
            resources.ApplyResources(this.button24, "button24");
            this.button24.Name = "button24";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.KeyButton);
            // 
            // button23
            // 
            resources.ApplyResources(this.button23, "button23");
            this.button23.Name = "button23";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.KeyButton);
            // 
            // button22
            // 
            resources.ApplyResources(this.button22, "button22");
            this.button22.Name = "button22";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.KeyButton);
            // 
            // button21
            // 
            resources.ApplyResources(this.button21, "button21");
            this.button21.Name = "button21";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.KeyButton);
            // 
            // button20
            // 
            resources.ApplyResources(this.button20, "button20");
            this.button20.Name = "button20";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btHash
            // 
            resources.ApplyResources(this.m_btHash, "m_btHash");
            this.m_btHash.Name = "m_btHash";
            this.m_btHash.UseVisualStyleBackColor = true;
            this.m_btHash.Click += new System.EventHandler(this.KeyButton);
            // 
            // button18
            // 
            resources.ApplyResources(this.button18, "button18");
            this.button18.Name = "button18";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.KeyButton);
            // 
            // button17
            // 
            resources.ApplyResources(this.button17, "button17");
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.KeyButton);
            // 
            // button16
            // 
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_btShiftLeft
            // 
            resources.ApplyResources(this.m_btShiftLeft, "m_btShiftLeft");
            this.m_btShiftLeft.Name = "m_btShiftLeft";
            this.m_btShiftLeft.UseVisualStyleBackColor = true;
            this.m_btShiftLeft.Click += new System.EventHandler(this.m_btShift_Click);
            // 
            // m_btCaps
            // 
            resources.ApplyResources(this.m_btCaps, "m_btCaps");
            this.m_btCaps.Name = "m_btCaps";
            this.m_btCaps.UseVisualStyleBackColor = true;
            this.m_btCaps.Click += new System.EventHandler(this.m_btCaps_Click);
            // 
            // m_btEsc
            // 
            resources.ApplyResources(this.m_btEsc, "m_btEsc");
            this.m_btEsc.Name = "m_btEsc";
            this.m_btEsc.UseVisualStyleBackColor = true;
            this.m_btEsc.Click += new System.EventHandler(this.m_btEsc_Click);
            // 
            // m_btDelete
            // 
            resources.ApplyResources(this.m_btDelete, "m_btDelete");
            this.m_btDelete.Name = "m_btDelete";
            this.m_btDelete.UseVisualStyleBackColor = true;
            this.m_btDelete.Click += new System.EventHandler(this.m_btDelete_Click);
            // 
            // m_tbInput
            // 
            resources.ApplyResources(this.m_tbInput, "m_tbInput");
            this.m_tbInput.Name = "m_tbInput";
            // 
            // m_btEnter
            // 
            resources.ApplyResources(this.m_btEnter, "m_btEnter");
            this.m_btEnter.Name = "m_btEnter";
            this.m_btEnter.UseVisualStyleBackColor = true;
            this.m_btEnter.Click += new System.EventHandler(this.m_btEnter_Click);
            // 
            // m_bt0
            // 
            resources.ApplyResources(this.m_bt0, "m_bt0");
            this.m_bt0.Name = "m_bt0";
            this.m_bt0.UseVisualStyleBackColor = true;
            this.m_bt0.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt3
            // 
            resources.ApplyResources(this.m_bt3, "m_bt3");
            this.m_bt3.Name = "m_bt3";
            this.m_bt3.UseVisualStyleBackColor = true;
            this.m_bt3.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt2
            // 
            resources.ApplyResources(this.m_bt2, "m_bt2");
            this.m_bt2.Name = "m_bt2";
            this.m_bt2.UseVisualStyleBackColor = true;
            this.m_bt2.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt1
            // 
            resources.ApplyResources(this.m_bt1, "m_bt1");
            this.m_bt1.Name = "m_bt1";
            this.m_bt1.UseVisualStyleBackColor = true;
            this.m_bt1.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt6
            // 
            resources.ApplyResources(this.m_bt6, "m_bt6");
            this.m_bt6.Name = "m_bt6";
            this.m_bt6.UseMnemonic = false;
            this.m_bt6.UseVisualStyleBackColor = true;
            this.m_bt6.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt5
            // 
            resources.ApplyResources(this.m_bt5, "m_bt5");
            this.m_bt5.Name = "m_bt5";
            this.m_bt5.UseVisualStyleBackColor = true;
            this.m_bt5.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt4
            // 
            resources.ApplyResources(this.m_bt4, "m_bt4");
            this.m_bt4.Name = "m_bt4";
            this.m_bt4.UseVisualStyleBackColor = true;
            this.m_bt4.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt9
            // 
            resources.ApplyResources(this.m_bt9, "m_bt9");
            this.m_bt9.Name = "m_bt9";
            this.m_bt9.UseVisualStyleBackColor = true;
            this.m_bt9.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt8
            // 
            resources.ApplyResources(this.m_bt8, "m_bt8");
            this.m_bt8.Name = "m_bt8";
            this.m_bt8.UseVisualStyleBackColor = true;
            this.m_bt8.Click += new System.EventHandler(this.KeyButton);
            // 
            // m_bt7
            // 
            resources.ApplyResources(this.m_bt7, "m_bt7");
            this.m_bt7.Name = "m_bt7";
            this.m_bt7.UseVisualStyleBackColor = true;
            this.m_bt7.Click += new System.EventHandler(this.KeyButton);
            // 
            // TouchKeyboardBig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TouchKeyboardBig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private TouchButton m_btEnter;
        private TouchButton m_bt0;
        private TouchButton m_bt3;
        private TouchButton m_bt2;
        private TouchButton m_bt1;
        private TouchButton m_bt6;
        private TouchButton m_bt5;
        private TouchButton m_bt4;
        private TouchButton m_bt9;
        private TouchButton m_bt8;
        private TouchButton m_bt7;
        private System.Windows.Forms.TextBox m_tbInput;
        private TouchButton m_btDelete;
        private TouchButton m_btEsc;
        private TouchButton button51;
        private TouchButton button50;
        private TouchButton button49;
        private TouchButton m_btss;
        private TouchButton button47;
        private TouchButton button46;
        private TouchButton button45;
        private TouchButton button44;
        private TouchButton button43;
        private TouchButton m_btDot;
        private TouchButton m_btComma;
        private TouchButton button40;
        private TouchButton button39;
        private TouchButton m_btMinus;
        private TouchButton button36;
        private TouchButton button35;
        private TouchButton button34;
        private TouchButton button33;
        private TouchButton button32;
        private TouchButton button31;
        private TouchButton button30;
        private TouchButton button29;
        private TouchButton button28;
        private TouchButton button27;
        private TouchButton button26;
        private TouchButton m_btPlus;
        private TouchButton button24;
        private TouchButton button23;
        private TouchButton button22;
        private TouchButton button21;
        private TouchButton button20;
        private TouchButton m_btHash;
        private TouchButton button18;
        private TouchButton button17;
        private TouchButton button16;
        private TouchButton m_btShiftLeft;
        private TouchButton m_btCaps;
        private TouchButton button14;
        private TouchButton m_btSpace;
        private TouchButton m_btShiftRight;
        private TouchButton m_btHatschek;
    }
}
