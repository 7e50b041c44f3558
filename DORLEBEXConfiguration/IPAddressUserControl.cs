/*
 * An IPv4 address entry control built from four borderless text boxes, separated by dot labels,
 * inside a framed panel. Each KeyPress on a box is swallowed. AssignNewKeyValue then applies the
 * edit to the box text itself through InsertChar or DeleteChar, and reports whether focus should
 * stay, move to the next box or move to the previous one; the per-box handler performs that move.
 * KeyDown handlers do the same for the Left and Right arrows at the edges of a box. The Address
 * property converts between the four box texts and an IPAddress, and appearance changes on the
 * control are copied down to its child controls.
 */
namespace LanteRa.DORLEBEXConfiguration
{
    using System.Windows.Forms;
    using System.Net;
    using System.Drawing;

    /// <summary>
    /// Holds no address state of its own: the four text boxes are the only storage, and Address
    /// reads or rewrites them on every access.
    /// </summary>
    internal class IPAddressUserControl : UserControl
    {
        /// <summary>
        /// Focus instruction returned by the key helpers: Next and Previous ask the calling handler
        /// to move to the neighbouring box and select its text, while Current leaves focus where it
        /// is.
        /// </summary>
        private enum SetTextBoxActiveInfo
        {
            Next,
            Previous,
            Current,
        }
        #region Fields

        /// <summary>
        /// Raised from txtAllBytes_TextChanged, once per text change in any of the four boxes.
        /// Setting Address can therefore raise it several times, and a handler that reads Address
        /// in between may see a partly updated value.
        /// </summary>
        public event System.EventHandler IPAddressChanged;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlControlFrame;
        private System.Windows.Forms.Label lbl3rdDot;
        private System.Windows.Forms.Label lbl2ndDot;
        private System.Windows.Forms.Label lbl1stDot;
        private System.Windows.Forms.TextBox txt4thByte;
        private System.Windows.Forms.TextBox txt3rdByte;
        private System.Windows.Forms.TextBox txt2ndByte;
        private System.Windows.Forms.TextBox txt1stByte;

        #endregion

        #region Methods

        #region Events

        /// <summary>
        /// Shared by all four boxes; the TextChanged arguments are passed on unchanged, with this
        /// control as the sender.
        /// </summary>
        private void txtAllBytes_TextChanged(object sender, System.EventArgs e)
        {
            if (IPAddressChanged != null)
            {
                IPAddressChanged(this, e);
            }
        }

        /// <summary>
        /// Pushes the control's BackColor down to the panel and to every child, so the boxes and
        /// dots look like one field.
        /// </summary>
        private void IPAddressUserControl_BackColorChanged(object sender, System.EventArgs e)
        {
            pnlControlFrame.BackColor = base.BackColor;

            txt1stByte.BackColor = base.BackColor;
            txt2ndByte.BackColor =  base.BackColor;
            txt3rdByte.BackColor =  base.BackColor;
            txt4thByte.BackColor =  base.BackColor;
            lbl1stDot.BackColor =  base.BackColor;
            lbl2ndDot.BackColor =  base.BackColor;
            lbl3rdDot.BackColor =  base.BackColor;
        }

        /// <summary>
        /// Same propagation as for BackColor, applied to the text colour.
        /// </summary>
        private void IPAddressUserControl_ForeColorChanged(object sender, System.EventArgs e)
        {
            pnlControlFrame.ForeColor = base.ForeColor;

            txt1stByte.ForeColor =  base.ForeColor;
            txt2ndByte.ForeColor =  base.ForeColor;
            txt3rdByte.ForeColor =  base.ForeColor;
            txt4thByte.ForeColor =  base.ForeColor;
            lbl1stDot.ForeColor =  base.ForeColor;
            lbl2ndDot.ForeColor =  base.ForeColor;
            lbl3rdDot.ForeColor =  base.ForeColor;
        }

        /// <summary>
        /// Same propagation for Font; the child sizes set in InitializeComponent are not adjusted
        /// here.
        /// </summary>
        private void IPAddressUserControl_FontChanged(object sender, System.EventArgs e)
        {
            pnlControlFrame.Font = base.Font;

            txt1stByte.Font = base.Font;
            txt2ndByte.Font =  base.Font;
            txt3rdByte.Font =  base.Font;
            txt4thByte.Font =  base.Font;
            lbl1stDot.Font =  base.Font;
            lbl2ndDot.Font =  base.Font;
            lbl3rdDot.Font =  base.Font;
        }

        /// <summary>
        /// Uses the system window colour when enabled and the control colour when disabled. It
        /// overwrites any BackColor pushed down by the BackColorChanged handler, while the
        /// control's own BackColor stays unchanged.
        /// </summary>
        private void IPAddressUserControl_EnabledChanged(object sender, System.EventArgs e)
        {
            Color myNewBackgroundColor;

            if (this.Enabled)
            {
                myNewBackgroundColor = SystemColors.Window;
            }
            else
            {
                myNewBackgroundColor = SystemColors.Control;
            }

            pnlControlFrame.BackColor = myNewBackgroundColor;
            foreach (Control myCurrentControl in pnlControlFrame.Controls)
            {
                myCurrentControl.BackColor = myNewBackgroundColor;
            }
        }

        /// <summary>
        /// Setting Handled stops the text box from inserting the character itself, because
        /// AssignNewKeyValue has already applied the edit, so characters other than digits, '.' and
        /// backspace are dropped. The first box has no predecessor, so a Previous result is
        /// ignored.
        /// </summary>
        private void txt1stByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = AssignNewKeyValue(e.KeyChar, txt1stByte);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                // Clears the selection in the box being left before focus moves on.
                txt1stByte.SelectionLength = 0;
                txt2ndByte.Focus();
                txt2ndByte.SelectAll();
            }
            e.Handled = true;
        }

        private void txt2ndByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = AssignNewKeyValue(e.KeyChar, txt2ndByte);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                txt2ndByte.SelectionLength = 0;
                txt3rdByte.Focus();
                txt3rdByte.SelectAll();
            }
            else if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt2ndByte.SelectionLength = 0;
                txt1stByte.Focus();
                txt1stByte.SelectAll();
            }
            e.Handled = true;
        }

        private void txt3rdByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = AssignNewKeyValue(e.KeyChar, txt3rdByte);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                txt3rdByte.SelectionLength = 0;
                txt4thByte.Focus();
                txt4thByte.SelectAll();
            }
            else if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt3rdByte.SelectionLength = 0;
                txt2ndByte.Focus();
                txt2ndByte.SelectAll();
            }
            e.Handled = true;
        }

        /// <summary>
        /// The fourth box has no successor, so a Next result is ignored and input stays in this
        /// box.
        /// </summary>
        private void txt4thByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = AssignNewKeyValue(e.KeyChar, txt4thByte);
            
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt4thByte.SelectionLength = 0;
                txt3rdByte.Focus();
                txt3rdByte.SelectAll();
            }

            e.Handled = true;
        }

        /// <summary>
        /// Arrow navigation only; the first box ignores Previous. Handled is not set, so the key
        /// event is not suppressed.
        /// </summary>
        private void txt1stByte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = HandleKeyDownEvent(txt1stByte, e.KeyCode, e.Modifiers);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                txt1stByte.SelectionLength = 0;
                txt2ndByte.Focus();
                txt2ndByte.SelectAll();
            }
        }

        private void txt2ndByte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = HandleKeyDownEvent(txt2ndByte, e.KeyCode, e.Modifiers);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                txt2ndByte.SelectionLength = 0;
                txt3rdByte.Focus();
                txt3rdByte.SelectAll();
            }
            else if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt2ndByte.SelectionLength = 0;
                txt1stByte.Focus();
                txt1stByte.SelectAll();
            }
        }

        private void txt3rdByte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = HandleKeyDownEvent(txt3rdByte, e.KeyCode, e.Modifiers);
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Next)
            {
                txt3rdByte.SelectionLength = 0;
                txt4thByte.Focus();
                txt4thByte.SelectAll();
            }
            else if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt3rdByte.SelectionLength = 0;
                txt2ndByte.Focus();
                txt2ndByte.SelectAll();
            }
        }

        /// <summary>
        /// The last box ignores Next, mirroring the first box.
        /// </summary>
        private void txt4thByte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo = HandleKeyDownEvent(txt4thByte, e.KeyCode, e.Modifiers);
            
            if (setTextBoxActiveInfo == SetTextBoxActiveInfo.Previous)
            {
                txt4thByte.SelectionLength = 0;
                txt3rdByte.Focus();
                txt3rdByte.SelectAll();
            }
        }

        #endregion

        #region IPControl

        /// <summary>
        /// The visible border comes from the frame panel, which the BorderStyle property below
        /// exposes.
        /// </summary>
        public IPAddressUserControl()
        {
            InitializeComponent();

            //Remove border of parent class.
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;

            //Initialize byte values to empty
            txt1stByte.Text = string.Empty;
            txt2ndByte.Text = string.Empty;
            txt3rdByte.Text = string.Empty;
            txt4thByte.Text = string.Empty;
        }

        #endregion

        #region Address

        /// <summary>
        /// The getter builds a new IPAddress from the boxes, or returns null when any box is empty
        /// or unparsable. In the setter, a non-null address that is not IPv4 is ignored and the
        /// boxes keep their text, while null clears all four boxes.
        /// </summary>
        public IPAddress Address
        {
            get
            {
                return GetAddress();
            }
            set
            {
                if (value != null)
                {
                    if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        SetBytes(value.GetAddressBytes());
                    }
                }
                else
                {
                    txt1stByte.Text = string.Empty;
                    txt2ndByte.Text = string.Empty;
                    txt3rdByte.Text =  string.Empty;
                    txt4thByte.Text = string.Empty;                    
                }
            }
        }

        #endregion

        #region Control
        /// <summary>
        /// Shadows the inherited BorderStyle, which the constructor forces to None, and routes it
        /// to the frame panel (Fixed3D by default).
        /// </summary>
        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return pnlControlFrame.BorderStyle; }
            set { pnlControlFrame.BorderStyle = value; }
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Expects at least four bytes, as GetAddressBytes returns for an IPv4 address. Each
        /// assignment can raise TextChanged and therefore IPAddressChanged.
        /// </summary>
        private void SetBytes(byte[] arrBytes)
        {
            txt1stByte.Text = arrBytes[0].ToString();
            txt2ndByte.Text = arrBytes[1].ToString();
            txt3rdByte.Text = arrBytes[2].ToString();
            txt4thByte.Text = arrBytes[3].ToString();
        }

        /// <summary>
        /// Stops at the first box that fails to parse and returns null; for example "192", "168",
        /// "", "1" gives null. Any out-of-range text would be clamped by TryParseToByte rather than
        /// rejected.
        /// </summary>
        private IPAddress GetAddress()
        {
            byte[] arrIPByte = new byte[4];

            if (TryParseToByte(txt1stByte.Text, out arrIPByte[0]) == false)
            {
                return null;
            }
            if (TryParseToByte(txt2ndByte.Text, out arrIPByte[1]) == false)
            {
                return null;
            }
            if (TryParseToByte(txt3rdByte.Text, out arrIPByte[2]) == false)
            {
                return null;
            }
            if (TryParseToByte(txt4thByte.Text, out arrIPByte[3]) == false)
            {
                return null;
            }
            
            return new IPAddress(arrIPByte);
        }

        /// <summary>
        /// Returns false with parsedValue 0 for empty text or text that int.TryParse rejects, such
        /// as a number beyond int range. Otherwise it returns true and clamps the value into
        /// 0..255, so "-4" gives 0 and "300" gives 255. display_ must not be null.
        /// </summary>
        private bool TryParseToByte(string display_, out byte parsedValue)
        {
            int parsedValue_ = 0;
            bool result = display_.Length > 0 && int.TryParse(display_, out parsedValue_);
            if (result)
            {
                if (parsedValue_ < byte.MinValue)
                {
                    parsedValue = byte.MinValue;
                }
                else if(parsedValue_ > byte.MaxValue)
                {
                    parsedValue = byte.MaxValue;
                }
                else
                {
                    parsedValue = (byte)parsedValue_;
                }
            }
            else
            {
                parsedValue = byte.MinValue;
            }
            return result;
        }

        /// <summary>
        /// Normalises the box text by writing back the parsed, clamped value, so leading zeros
        /// vanish ("07" becomes "7") and "256" becomes "255"; unparsable text becomes empty. Next
        /// is returned once the value exceeds 25, because any further digit would make it at least
        /// 260. For example, typing "2" then "6" gives 26 and jumps on, while "2" then "5" stays
        /// for a possible third digit.
        /// </summary>
        private SetTextBoxActiveInfo AssignParsedValue(ref string display_)
        {
            byte parsedValue;
            SetTextBoxActiveInfo setTextBoxActiveInfo;
            if (TryParseToByte(display_, out parsedValue))
            {
                if (parsedValue > 25)
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Next; 
                }
                else
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
                }
                display_ = parsedValue.ToString();
            }
            else
            {
                setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
                display_ = string.Empty;
            }
            return setTextBoxActiveInfo;
        }

        /// <summary>
        /// Replaces any selection with the typed digit, then normalises through AssignParsedValue.
        /// The caret is placed one past the inserted digit, counted on the text before normalising.
        /// For example, "12" with the caret at 2 plus '7' gives "127", caret 3, result Next.
        /// </summary>
        private SetTextBoxActiveInfo InsertChar(char key_, TextBox txtByte_)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo;
            string display = txtByte_.Text;
            int oldSelectionStart = txtByte_.SelectionStart;
            if (txtByte_.SelectionLength > 0)
            {
                display = display.Remove(oldSelectionStart, txtByte_.SelectionLength);
            }
            // The box's SelectionStart still equals oldSelectionStart here, because only the local
            // string was edited.
            display = display.Insert(txtByte_.SelectionStart, key_.ToString());
            setTextBoxActiveInfo = AssignParsedValue(ref display);
            txtByte_.Text = display;
            txtByte_.SelectionStart = oldSelectionStart + 1;
            txtByte_.SelectionLength = 0;

            return setTextBoxActiveInfo;
        }

        /// <summary>
        /// Backspace logic: removes the selection if there is one, otherwise the character before
        /// the caret. With the caret at 0 and nothing selected, the text is untouched and Previous
        /// asks the handler to move back. The remaining text is normalised as well, so the result
        /// can also be Next; for example, deleting the first "1" of "199" leaves "99".
        /// </summary>
        private SetTextBoxActiveInfo DeleteChar(TextBox txtByte_)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo;
            string display = txtByte_.Text;
            int oldSelectionStart = txtByte_.SelectionStart;
            if (txtByte_.SelectionLength > 0)
            {
                display = display.Remove(oldSelectionStart, txtByte_.SelectionLength);
                setTextBoxActiveInfo = AssignParsedValue(ref display);
                txtByte_.Text = display;
                txtByte_.SelectionStart = oldSelectionStart;
                txtByte_.SelectionLength = 0;
            }
            else
            {
                if (txtByte_.SelectionStart > 0)
                {
                    display = display.Remove(txtByte_.SelectionStart - 1, 1);
                    setTextBoxActiveInfo = AssignParsedValue(ref display);
                    txtByte_.Text = display;
                    txtByte_.SelectionStart = oldSelectionStart - 1;
                    txtByte_.SelectionLength = 0;
                }
                else
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Previous;
                }
            }
            
            return setTextBoxActiveInfo;
        }

        /// <summary>
        /// Maps one typed character to an edit and a focus instruction: digits insert, backspace
        /// deletes, and any other character changes nothing.
        /// </summary>
        private SetTextBoxActiveInfo AssignNewKeyValue(char key_, TextBox txtByte_)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo;
            if (char.IsDigit(key_))
            {
                setTextBoxActiveInfo = InsertChar(key_, txtByte_);               
            }
            else if(key_ == '.')
            {
                byte value;
                // '.' advances only when the box already holds a number and nothing is selected,
                // so an empty box cannot be skipped with a dot.
                if (TryParseToByte(txtByte_.Text, out value)
                 && txtByte_.SelectionLength == 0)
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Next;
                }
                else
                {
                     setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
                }
            }
            else if (key_ == '\b')
            {
                setTextBoxActiveInfo = DeleteChar(txtByte_);
            }
            else
            {
                setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
            }
            return setTextBoxActiveInfo;
        }

        /// <summary>
        /// Only a bare Left or Right with no selection and no modifier moves focus: Right at the
        /// end of the text gives Next, and Left at position 0 gives Previous. The text is never
        /// changed here.
        /// </summary>
        private SetTextBoxActiveInfo HandleKeyDownEvent(TextBox txtByte_, System.Windows.Forms.Keys code_, System.Windows.Forms.Keys modifiers_)
        {
            SetTextBoxActiveInfo setTextBoxActiveInfo;
            if (txtByte_.SelectionLength == 0 & modifiers_ == 0)
            {
                if (code_ == System.Windows.Forms.Keys.Right && txtByte_.SelectionStart == txtByte_.Text.Length)
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Next;
                }
                else if (code_ == System.Windows.Forms.Keys.Left && txtByte_.SelectionStart == 0)
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Previous;
                }
                else
                {
                    setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
                }
            }
            else
            {
                setTextBoxActiveInfo = SetTextBoxActiveInfo.Current;
            }
            return setTextBoxActiveInfo;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed layout: 20-pixel boxes at x 4, 34, 64 and 94, with the dot labels in the
        /// gaps at 25, 55 and 85, and tab indexes 0 to 3 from left to right. Minimum and maximum
        /// size are both 128 by 18, so the control cannot be resized. The appearance handlers are
        /// attached after BackColor is assigned, so that first assignment does not run them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControlFrame = new System.Windows.Forms.Panel();
            this.lbl3rdDot = new System.Windows.Forms.Label();
            this.lbl2ndDot = new System.Windows.Forms.Label();
            this.lbl1stDot = new System.Windows.Forms.Label();
            this.txt4thByte = new System.Windows.Forms.TextBox();
            this.txt3rdByte = new System.Windows.Forms.TextBox();
            this.txt2ndByte = new System.Windows.Forms.TextBox();
            this.txt1stByte = new System.Windows.Forms.TextBox();
            this.pnlControlFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControlFrame
            // 
            this.pnlControlFrame.BackColor = System.Drawing.SystemColors.Window;
            this.pnlControlFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlControlFrame.Controls.Add(this.lbl3rdDot);
            this.pnlControlFrame.Controls.Add(this.lbl2ndDot);
            this.pnlControlFrame.Controls.Add(this.lbl1stDot);
            this.pnlControlFrame.Controls.Add(this.txt4thByte);
            this.pnlControlFrame.Controls.Add(this.txt3rdByte);
            this.pnlControlFrame.Controls.Add(this.txt2ndByte);
            this.pnlControlFrame.Controls.Add(this.txt1stByte);
            this.pnlControlFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlControlFrame.Name = "pnlControlFrame";
            this.pnlControlFrame.Size = new System.Drawing.Size(128, 18);
            this.pnlControlFrame.TabIndex = 1;
            // 
            // lbl3rdDot
            // 
            this.lbl3rdDot.AutoSize = true;
            this.lbl3rdDot.BackColor = System.Drawing.SystemColors.Window;
            this.lbl3rdDot.Location = new System.Drawing.Point(85, 1);
            this.lbl3rdDot.Name = "lbl3rdDot";
            this.lbl3rdDot.Size = new System.Drawing.Size(10, 13);
            this.lbl3rdDot.TabIndex = 6;
            this.lbl3rdDot.Text = ".";
            // 
            // lbl2ndDot
            // 
            this.lbl2ndDot.AutoSize = true;
            this.lbl2ndDot.BackColor = System.Drawing.SystemColors.Window;
            this.lbl2ndDot.Location = new System.Drawing.Point(55, 1);
            this.lbl2ndDot.Name = "lbl2ndDot";
            this.lbl2ndDot.Size = new System.Drawing.Size(10, 13);
            this.lbl2ndDot.TabIndex = 5;
            this.lbl2ndDot.Text = ".";
            // 
            // lbl1stDot
            // 
            this.lbl1stDot.AutoSize = true;
            this.lbl1stDot.BackColor = System.Drawing.SystemColors.Window;
            this.lbl1stDot.Location = new System.Drawing.Point(25, 1);
            this.lbl1stDot.Name = "lbl1stDot";
            this.lbl1stDot.Size = new System.Drawing.Size(10, 13);
            this.lbl1stDot.TabIndex = 4;
            this.lbl1stDot.Text = ".";
            // 
            // txt4thByte
            // 
            this.txt4thByte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt4thByte.Location = new System.Drawing.Point(94, 1);
            this.txt4thByte.Name = "txt4thByte";
            this.txt4thByte.Size = new System.Drawing.Size(20, 13);
            this.txt4thByte.TabIndex = 3;
            this.txt4thByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt4thByte.TextChanged += new System.EventHandler(this.txtAllBytes_TextChanged);
            this.txt4thByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt4thByte_KeyDown);
            this.txt4thByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt4thByte_KeyPress);
            // 
            // txt3rdByte
            // 
            this.txt3rdByte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt3rdByte.Location = new System.Drawing.Point(64, 1);
            this.txt3rdByte.Name = "txt3rdByte";
            this.txt3rdByte.Size = new System.Drawing.Size(20, 13);
            this.txt3rdByte.TabIndex = 2;
            this.txt3rdByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt3rdByte.TextChanged += new System.EventHandler(this.txtAllBytes_TextChanged);
            this.txt3rdByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt3rdByte_KeyDown);
            this.txt3rdByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt3rdByte_KeyPress);
            // 
            // txt2ndByte
            // 
            this.txt2ndByte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt2ndByte.Location = new System.Drawing.Point(34, 1);
            this.txt2ndByte.Name = "txt2ndByte";
            this.txt2ndByte.Size = new System.Drawing.Size(20, 13);
            this.txt2ndByte.TabIndex = 1;
            this.txt2ndByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt2ndByte.TextChanged += new System.EventHandler(this.txtAllBytes_TextChanged);
            this.txt2ndByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt2ndByte_KeyDown);
            this.txt2ndByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt2ndByte_KeyPress);
            // 
            // txt1stByte
            // 
            this.txt1stByte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt1stByte.Location = new System.Drawing.Point(4, 1);
            this.txt1stByte.Name = "txt1stByte";
            this.txt1stByte.Size = new System.Drawing.Size(20, 13);
            this.txt1stByte.TabIndex = 0;
            this.txt1stByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt1stByte.TextChanged += new System.EventHandler(this.txtAllBytes_TextChanged);
            this.txt1stByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt1stByte_KeyDown);
            this.txt1stByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt1stByte_KeyPress);
            // 
            // IPAddressUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pnlControlFrame);
            this.MaximumSize = new System.Drawing.Size(128, 18);
            this.MinimumSize = new System.Drawing.Size(128, 18);
            this.Name = "IPAddressUserControl";
            this.Size = new System.Drawing.Size(128, 18);
            this.BackColorChanged += new System.EventHandler(this.IPAddressUserControl_BackColorChanged);
            this.FontChanged += new System.EventHandler(this.IPAddressUserControl_FontChanged);
            this.ForeColorChanged += new System.EventHandler(this.IPAddressUserControl_ForeColorChanged);
            this.EnabledChanged += new System.EventHandler(this.IPAddressUserControl_EnabledChanged);
            this.pnlControlFrame.ResumeLayout(false);
            this.pnlControlFrame.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
