/*
 * Collects an owner name and a five-box registration code on a Windows CE form, checks the code
 * against one derived from the name, and on a match rewrites an encrypted registration file. The
 * check runs when the form closes: Register_Closing validates the input, then calls the string
 * IsRightCode, which appends a letter to the name and passes ASCII bytes to the byte overload that
 * builds and compares the expected code. On success, reg.dtx is decrypted to reg.tmp, cut just
 * after its options block, given three settings, encrypted back to reg.dtx, and the temporary file
 * is removed. Resize events switch the layout between landscape and portrait. The scroll bar moves
 * the inner panel, and it jumps down when the soft input panel appears.
 */
namespace CaldeFen
{
    using System;
    using CaldeFen.AES;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using Microsoft.WindowsCE.Forms;
    using System.Text;

	/// <summary>
	/// Summary description for Register.
	/// </summary>
	public class Register : System.Windows.Forms.Form
	{
        private MainMenu mainMenu1;
        private TextBox textBox1;
        private Panel panel1;
        private Panel panel2;
        private Label label4;
        private Label label3;
        private TextBox txtRegCode3;
        private TextBox txtRegCode2;
        private TextBox txtRegCode1;
        private TextBox txtOwnerName;
        private Label label2;
        private Label lblOwnerName;
        private Label label1;
        private InputPanel inputPanel1;
        private TextBox textBox2;
        private VScrollBar vScrollBar1;
        private TextBox txtRegCode4;
        private TextBox txtRegCode5;

        /// <summary>
        /// Chooses which check Register_Closing runs, and whether the code boxes move focus on
        /// after four characters or after five.
        /// </summary>
        bool _IsMyLove = false;
        /// <summary>
        /// Set only by the string constructor.
        /// </summary>
        string _Expired = "";

		/// <summary>
		/// Keeps the designer's label text, so the trial message still shows its placeholder day
		/// count. The Resize handler is hooked after InitializeComponent because Landscape and
		/// Portrait move controls that InitializeComponent creates.
		/// </summary>
		public Register()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Resize += new EventHandler(Register_Resize);
		}

        /// <summary>
        /// The flag is set before InitializeComponent, so the constructor body and every later
        /// handler see the flag mode.
        /// </summary>
        public Register(bool IsMyLove)
        {
            _IsMyLove = IsMyLove;
            InitializeComponent();
            this.txtOwnerName.Text = "Hitting meens love";

            this.Resize += new EventHandler(Register_Resize);

        }

        /// <summary>
        /// Takes the remaining trial days as text and splices them into the message, replacing the
        /// designer's placeholder. This keeps the default text for the other constructors.
        /// </summary>
        public Register(string From)
        {
            _Expired = From;
            InitializeComponent();
            this.label1.Text = "You have " + From + " days of trial left. You can purchase it from where you downloaded it by sending a $9.99 payment, lease make sure you write 1. The name of the software, 2. Your username, when making the payment. After purchasing, a registration code is provided to you via Email. You can then enter the registration code through the Register link on the main menu. The registration code is unique to your username, so please choose your username carefully.";
            this.Resize += new EventHandler(Register_Resize);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtRegCode5 = new System.Windows.Forms.TextBox();
            this.txtRegCode4 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRegCode3 = new System.Windows.Forms.TextBox();
            this.txtRegCode2 = new System.Windows.Forms.TextBox();
            this.txtRegCode1 = new System.Windows.Forms.TextBox();
            this.txtOwnerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOwnerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            this.textBox1.Text = "  Register - Trial Version";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(240, 424);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtRegCode5);
            this.panel2.Controls.Add(this.txtRegCode4);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtRegCode3);
            this.panel2.Controls.Add(this.txtRegCode2);
            this.panel2.Controls.Add(this.txtRegCode1);
            this.panel2.Controls.Add(this.txtOwnerName);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblOwnerName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Size = new System.Drawing.Size(220, 360);
            // 
            // txtRegCode5
            // 
            this.txtRegCode5.Location = new System.Drawing.Point(160, 272);
            this.txtRegCode5.MaxLength = 5;
            this.txtRegCode5.Size = new System.Drawing.Size(50, 21);
            this.txtRegCode5.Text = "";
            this.txtRegCode5.GotFocus += new System.EventHandler(this.Text_GotFocus);
            // 
            // txtRegCode4
            // 
            this.txtRegCode4.Location = new System.Drawing.Point(112, 272);
            this.txtRegCode4.MaxLength = 5;
            this.txtRegCode4.Size = new System.Drawing.Size(50, 21);
            this.txtRegCode4.Text = "";
            this.txtRegCode4.GotFocus += new System.EventHandler(this.Text_GotFocus);
            this.txtRegCode4.TextChanged += new System.EventHandler(this.txtRegCode4_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(200, 285);
            this.textBox2.Size = new System.Drawing.Size(8, 21);
            this.textBox2.Visible = false;
            this.textBox2.Text = "textBox2";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(139, 272);
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.Visible = false;
            this.label3.Text = "--";
            // 
            // txtRegCode3
            // 
            this.txtRegCode3.Location = new System.Drawing.Point(64, 272);
            this.txtRegCode3.MaxLength = 5;
            this.txtRegCode3.Size = new System.Drawing.Size(50, 21);
            this.txtRegCode3.Text = "";
            this.txtRegCode3.TextChanged += new System.EventHandler(this.txtRegCode3_TextChanged);
            this.txtRegCode3.GotFocus += new System.EventHandler(this.Text_GotFocus);
            // 
            // txtRegCode2
            // 
            this.txtRegCode2.Location = new System.Drawing.Point(160, 240);
            this.txtRegCode2.MaxLength = 5;
            this.txtRegCode2.Size = new System.Drawing.Size(50, 21);
            this.txtRegCode2.Text = "";
            this.txtRegCode2.TextChanged += new System.EventHandler(this.txtRegCode2_TextChanged);
            this.txtRegCode2.GotFocus += new System.EventHandler(this.Text_GotFocus);
            // 
            // txtRegCode1
            // 
            this.txtRegCode1.Location = new System.Drawing.Point(112, 240);
            this.txtRegCode1.MaxLength = 5;
            this.txtRegCode1.Size = new System.Drawing.Size(50, 21);
            this.txtRegCode1.Text = "";
            this.txtRegCode1.TextChanged += new System.EventHandler(this.txtRegCode1_TextChanged);
            this.txtRegCode1.GotFocus += new System.EventHandler(this.Text_GotFocus);
            // 
            // txtOwnerName
            // 
            this.txtOwnerName.Location = new System.Drawing.Point(90, 209);
            this.txtOwnerName.Size = new System.Drawing.Size(120, 21);
            this.txtOwnerName.Text = "";
            this.txtOwnerName.GotFocus += new System.EventHandler(this.Text_GotFocus);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-3, 240);
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.Text = "Registration Code:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOwnerName
            // 
            this.lblOwnerName.Location = new System.Drawing.Point(0, 209);
            this.lblOwnerName.Size = new System.Drawing.Size(88, 16);
            this.lblOwnerName.Text = "Owner Name:";
            this.lblOwnerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Size = new System.Drawing.Size(216, 198);
            this.label1.Text = "You have xxx days of trial left. You can purchase it from where you downloaded it by sending a $9.99 payment,lease make sure you write 1. The name of the software, 2. Your username, when making the payment. After purchasing, a registration code is provided to you via Email. You can then enter the registration code through the Register link on the main menu. The registration code is unique to your username, so please choose your username carefully.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(72, 280);
            this.label4.Size = new System.Drawing.Size(16, 16);
            this.label4.Text = "--";
            this.label4.Visible = false;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 52;
            this.vScrollBar1.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar1.Maximum = 146;
            this.vScrollBar1.Size = new System.Drawing.Size(16, 244);
            this.vScrollBar1.SmallChange = 26;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // Register
            // 
            this.ClientSize = new System.Drawing.Size(354, 472);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Text = "Pocket SafeHold";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Register_Closing);
            this.Load += new System.EventHandler(this.Register_Load);
        }

		#endregion

        private void Register_Load(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Builds a 29-slot expected code from the name bytes. Groups of characters sit at slots
        /// 0-4, 6-10, 12-16, 18-22 and 24-28, and a 45 ('-') separator sits at slots 5, 11, 17 and
        /// 23. Each group slot is folded into 49-57 or 65-90 (digits 1-9, capital letters), so no
        /// slot holds '0'. Each slot's value 79 ('O') is replaced by another letter, so no slot
        /// holds 'O' either. Index 2 is read, so the name needs at least three bytes. Each code
        /// array needs enough bytes for its comparison loop, or an IndexOutOfRangeException escapes
        /// to the caller.
        /// </summary>
        private bool IsRightCode(byte[] UseName, byte[] RegCode1, byte[] RegCode2, byte[] RegCode3, byte[] RegCode4, byte[] RegCode5)
        {
            int i;
            int total = 0;
            int Hash1 = 0;
            int Hash2 = 0;
            int Hash3 = 0;
            int Tries = 0;
            int k;
            int Hash4 = 0;
            int Hash5 = 0;
            int Hash6 = 0;
            int[] Code = new int[29];
            char[] Code1 = new char[29];
            int[] UserName = new int[UseName.Length];
            i = UseName.Length;
            // total is the plain sum of the name bytes. Many slots mix it in, so changing any
            // single character of the name changes the expected code.
            foreach (byte b in UseName)
            {
                char ch = (char)b;
                total += ch;
            }
            for (k = 0; k < i; k++)
            {
                UserName[k] = UseName[k];
            }

            // Example: with name bytes 65 ('A') at index 0 and 67 ('C') at index 2, 65 & 67 = 65,
            // 65 % 26 = 13, and 13 + 65 = 78, giving 'N'. The result is always a capital letter,
            // and a result of 'O' becomes 87 ('W').
            Code[0] = ((UserName[0] & UserName[2]) % 26) + 65;
            if (Code[0] == 79)
            {
                Code[0] = 87;
            }

            // The pattern % 42 + 49 gives a value from 49 to 90. That range includes the
            // punctuation gap 58-64 (':' to '@'), and the while loop remaps those values. Here the
            // loop produces a letter; for slot 2 the % 9 + 49 step produces a digit instead.
            // Example: a value of 60 becomes ((60 & total) % 26) + 65.
            Code[1] = ((Code[0] ^ UserName[1]) % 42) + 49;
            while (((Code[1] < 0x31) || (Code[1] > 0x39)) && ((Code[1] < 0x41) || (Code[1] > 0x5a)))
            {
                Code[1] = ((Code[1] & total) % 26) + 0x41;
            }
            if (Code[1] == 79)
            {
                Code[1] = 87;
            }
            Code[2] = ((Code[0] + Code[1]) | total) % 42 + 49;
            while (((Code[2] < 0x31) || (Code[2] > 0x39)) && ((Code[2] < 0x41) || (Code[2] > 0x5a)))
            {
                Code[2] = (Code[2] + UserName[2]) % 9 + 49;
            }
            if (Code[2] == 79)
            {
                Code[2] = 87;
            }
            Code[3] = (total + Code[0] + Code[2] - Code[1]) % 42 + 49;
            while (((Code[3] < 0x31) || (Code[3] > 0x39)) && ((Code[3] < 0x41) || (Code[3] > 0x5a)))
            {
                Code[3] = Code[3] % 9 + 49;
            }
            if (Code[3] == 79)
            {
                Code[3] = 87;
            }
            Code[4] = ((Code[0] + Code[1]) & (Code[2] + Code[3])) % 42 + 49;
            while (((Code[4] < 0x31) || (Code[4] > 0x39)) && ((Code[4] < 0x41) || (Code[4] > 0x5a)))
            {
                Code[4] = (Code[4] % 26) + 0x41;
            }
            if (Code[4] == 79)
            {
                Code[4] = 87;
            }
            // The separators are never compared. The user types each group into its own box
            // without dashes.
            Code[5] = 0x2d;

            // Hash1 sums the first group. It seeds slot 7 and later groups, so every group after
            // the first depends on the first.
            for (k = 0; k <= 4; k++)
            {
                Hash1 += Code[k];
            }

            // The second group is built from total and Hash1. Here 'O' becomes 88 ('X'), while the
            // first group uses 87, the third and fourth use 72 ('H'), and the fifth uses 82 ('R').
            // Changing any replacement or fold changes which codes are accepted.
            Code[6] = total % 42 + 49;
            while (((Code[6] < 0x31) || (Code[6] > 0x39)) && ((Code[6] < 0x41) || (Code[6] > 0x5a)))
            {
                Code[6] = ((Code[6] & UserName[0]) % 26) + 0x41;
            }
            if (Code[6] == 79)
            {
                Code[6] = 88;
            }
            Code[7] = Hash1 % 42 + 49;
            while (((Code[7] < 0x31) || (Code[7] > 0x39)) && ((Code[7] < 0x41) || (Code[7] > 0x5a)))
            {
                Code[7] = ((Code[7] & UserName[0]) % 26) + 0x41;
            }
            if (Code[7] == 79)
            {
                Code[7] = 88;
            }
            Code[8] = (Code[6] ^ Code[7]) % 42 + 49;
            while (((Code[8] < 0x31) || (Code[8] > 0x39)) && ((Code[8] < 0x41) || (Code[8] > 0x5a)))
            {
                Code[8] = ((Code[8] & total) % 9) + 49;
            }
            if (Code[8] == 79)
            {
                Code[8] = 88;
            }
            Code[9] = ((((Code[6] + Code[7]) + Code[8]) & 0x7f) % 42) + 49;
            while (((Code[9] < 0x31) || (Code[9] > 0x39)) && ((Code[9] < 0x41) || (Code[9] > 0x5a)))
            {
                Code[9] = ((Code[9] & UserName[0]) % 26) + 0x41;
            }
            if (Code[9] == 79)
            {
                Code[9] = 88;
            }
            Code[10] = (((Code[6] + Code[7]) + Code[8]) + Code[9] & total) % 42 + 49;
            while (((Code[10] < 0x31) || (Code[10] > 0x39)) && ((Code[10] < 0x41) || (Code[10] > 0x5a)))
            {
                Code[10] = ((Code[10] & UserName[0]) % 26) + 0x41;
            }
            if (Code[10] == 79)
            {
                Code[10] = 88;
            }
            Code[11] = 0x2d;

            for (k = 6; k <= 10; k++)
            {
                Hash2 += Code[k];
            }

            // Each third-group slot XORs one first-group slot with the second-group slot six
            // places later: slots 0 with 6, 1 with 7, and so on up to 4 with 10.
            Code[12] = (Code[0] ^ Code[6]) % 42 + 49;
            while (((Code[12] < 0x31) || (Code[12] > 0x39)) && ((Code[12] < 0x41) || (Code[12] > 0x5a)))
            {
                Code[12] = ((Code[12] & UserName[0]) % 26) + 0x41;
            }
            if (Code[12] == 79)
            {
                Code[12] = 0x48;
            }

            Code[13] = (Code[1] ^ Code[7]) % 42 + 49;
            while (((Code[13] < 0x31) || (Code[13] > 0x39)) && ((Code[13] < 0x41) || (Code[13] > 0x5a)))
            {
                Code[13] = ((Code[13] & UserName[0]) % 26) + 0x41;
            }
            if (Code[13] == 79)
            {
                Code[13] = 0x48;
            }

            Code[14] = (Code[2] ^ Code[8]) % 42 + 49;
            while (((Code[14] < 0x31) || (Code[14] > 0x39)) && ((Code[14] < 0x41) || (Code[14] > 0x5a)))
            {
                Code[14] = ((Code[14] & UserName[0]) % 26) + 0x41;
            }
            if (Code[14] == 79)
            {
                Code[14] = 0x48;
            }

            Code[15] = (Code[3] ^ Code[9]) % 42 + 49;
            while (((Code[15] < 0x31) || (Code[15] > 0x39)) && ((Code[15] < 0x41) || (Code[15] > 0x5a)))
            {
                Code[15] = ((Code[15] & UserName[0]) % 26) + 0x41;
            }
            if (Code[15] == 79)
            {
                Code[15] = 0x48;
            }

            Code[16] = (Code[4] ^ Code[10]) % 42 + 49;
            while (((Code[16] < 0x31) || (Code[16] > 0x39)) && ((Code[16] < 0x41) || (Code[16] > 0x5a)))
            {
                Code[16] = ((Code[16] & UserName[0]) % 26) + 0x41;
            }
            if (Code[16] == 79)
            {
                Code[16] = 0x48;
            }

            Code[17] = 0x2d;

            for (k = 12; k <= 16; k++)
            {
                Hash3 += Code[k];
            }

            // The fourth group mixes the per-group hashes instead of individual slots, so it
            // changes whenever any earlier group changes.
            Code[18] = (Hash1 ^ Hash3) % 42 + 49;
            while (((Code[18] < 0x31) || (Code[18] > 0x39)) && ((Code[18] < 0x41) || (Code[18] > 0x5a)))
            {
                Code[18] = ((Code[18] & UserName[0]) % 26) + 0x41;
            }
            if (Code[18] == 79)
            {
                Code[18] = 0x48;
            }

            Code[19] = (Hash2 ^ Hash3) % 42 + 49;
            // For the first nine retries, total is added and the value is refolded. From the tenth
            // retry on, the letter fold is used, which always lands in range and ends the loop.
            while (((Code[19] < 0x31) || (Code[19] > 0x39)) && ((Code[19] < 0x41) || (Code[19] > 0x5a)))
            {
                Tries++;
                if (Tries < 10)
                {
                    Code[19] = ((Code[19] + total) % 42) + 49;
                }
                else
                {
                    Code[19] = Code[19] % 26 + 0x41;
                }
            }
            if (Code[19] == 79)
            {
                Code[19] = 0x48;
            }

            // This slot is not reduced with % 42 and can be negative or large. ANDing with the
            // non-negative name byte makes the value non-negative, and the loop then turns it into
            // a capital letter.
            Code[20] = ((total + Hash2) - Hash1) - Hash3;
            while (((Code[20] < 0x31) || (Code[20] > 0x39)) && ((Code[20] < 0x41) || (Code[20] > 0x5a)))
            {
                Code[20] = ((Code[20] & UserName[0]) % 26) + 0x41;
            }
            if (Code[20] == 79)
            {
                Code[20] = 0x48;
            }

            Code[21] = ((Hash1 + Hash2) + Hash3) % 42 + 49;
            while (((Code[21] < 0x31) || (Code[21] > 0x39)) && ((Code[21] < 0x41) || (Code[21] > 0x5a)))
            {
                Code[21] = ((Code[21] & UserName[0]) % 26) + 0x41;
            }
            if (Code[21] == 79)
            {
                Code[21] = 0x48;
            }

            Code[22] = (((Code[18] + Code[19]) + Code[20]) + Code[21] & 90) % 42 + 49;
            while (((Code[22] < 0x31) || (Code[22] > 0x39)) && ((Code[22] < 0x41) || (Code[22] > 0x5a)))
            {
                Code[22] = ((Code[22] & UserName[0]) % 9) + 49;
            }
            if (Code[22] == 79)
            {
                Code[22] = 0x48;
            }

            Code[23] = 0x2d;

            for (k = 18; k <= 22; k++)
            {
                Hash4 += Code[k];
            }

            // The & operator binds more loosely than - and *, so the whole arithmetic result is
            // masked with 90 (binary 1011010). This gives a value from 0 to 90 before the range
            // loop runs.
            Code[24] = (Hash1 + Hash2) * 2 - Hash3 & 90;
            while (((Code[24] < 0x31) || (Code[24] > 0x39)) && ((Code[24] < 0x41) || (Code[24] > 0x5a)))
            {
                Code[24] = ((Code[24] & UserName[0]) % 26) + 0x41;
            }
            if (Code[24] == 79)
            {
                Code[24] = 0x52;
            }

            // Division binds tighter than &: the code halves (Hash3 & Hash4) first and then masks
            // the result with 90. The loop then maps any out-of-range result to a digit.
            Code[25] = (Hash3 & Hash4) / 2 & 90;
            while (((Code[25] < 0x31) || (Code[25] > 0x39)) && ((Code[25] < 0x41) || (Code[25] > 0x5a)))
            {
                Code[25] = ((Code[25] & UserName[0]) % 9) + 49;
            }
            if (Code[25] == 79)
            {
                Code[25] = 0x52;
            }

            Code[26] = ((UserName[0] + UserName[1]) | total) % 42 + 49;
            while (((Code[26] < 0x31) || (Code[26] > 0x39)) && ((Code[26] < 0x41) || (Code[26] > 0x5a)))
            {
                Code[26] = ((Code[26] + UserName[2]) % 26) + 0x41;
            }
            if (Code[26] == 79)
            {
                Code[26] = 0x52;
            }

            Code[27] = ((Hash1 + Hash2) + Hash3 + Hash4) % 42 + 49;
            while (((Code[27] < 0x31) || (Code[27] > 0x39)) && ((Code[27] < 0x41) || (Code[27] > 0x5a)))
            {
                Code[27] = ((Code[27] & UserName[0]) % 26) + 0x41;
            }
            if (Code[27] == 79)
            {
                Code[27] = 0x52;
            }

            Code[28] = (total ^ (Hash1 + Hash2 + Hash3 + Hash4)) & 90;
            while (((Code[28] < 0x31) || (Code[28] > 0x39)) && ((Code[28] < 0x41) || (Code[28] > 0x5a)))
            {
                Code[28] = ((Code[28] & UserName[0]) % 26) + 0x41;
            }
            if (Code[28] == 79)
            {
                Code[28] = 0x52;
            }

            for (k = 0; k < 0x1d; k++)
            {
                Code1[k] = (char)Code[k];
            }

            // Each box is compared byte by byte with its slots, and the method returns false at
            // the first mismatch. Typed characters must match exactly, so a lowercase letter fails
            // even when its capital would be correct.
            for (k = 0; k < 5; k++)
            {
                if (Code[k] != RegCode1[k])
                    return false;
            }

            for (k = 6; k < 11; k++)
            {
                if (Code[k] != RegCode2[k - 6])
                    return false;
            }

            for (k = 12; k < 17; k++)
            {
                if (Code[k] != RegCode3[k - 12])
                    return false;
            }

            for (k = 18; k < 23; k++)
            {
                if (Code[k] != RegCode4[k - 18])
                    return false;
            }

            for (k = 24; k < 28; k++)
            {
                if (Code[k] != RegCode5[k - 24])
                    return false;
            }

            return true;
        }
       
        /// <summary>
        /// Moves focus from the header box to textBox2, so the header is not edited when tapped.
        /// </summary>
        private void textBox1_GotFocus(object sender, System.EventArgs e)
        {
            this.textBox2.Focus();
        }

        /// <summary>
        /// Validation happens here, on close. The input panel is disabled and its handler removed
        /// first, so the scroll adjustment does not fire while the form is closing. If every field
        /// is empty, the form closes with no change. A missing name cancels the close so the user
        /// can fill it in. A wrong code shows a warning and lets the form close without writing
        /// anything.
        /// </summary>
        private void Register_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            inputPanel1.Enabled = false;
            inputPanel1.EnabledChanged -= new EventHandler(this.inputPanel1_EnabledChanged);

            if (this.txtOwnerName.Text == "" && this.txtRegCode1.Text == "" &&  this.txtRegCode2.Text == "" && this.txtRegCode3.Text == "" &&  this.txtRegCode4.Text == "" && this.txtRegCode5.Text == "")
            {
                return;
            }

            if (this.txtOwnerName.Text == "")
            {
                MessageBox.Show("You must enter a username", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
                return;
            }

            if (_IsMyLove)
            {
                string UserName = this.txtOwnerName.Text;
                string strCode = this.txtRegCode1.Text + " " + this.txtRegCode2.Text + " " + this.txtRegCode3.Text + " " + this.txtRegCode4.Text + " " + this.txtRegCode5.Text;

                if (!IsRightCode(UserName, strCode))
                {
                    return;
                }
            }
            else
            {

                // The try block turns index errors into the same warning as a wrong code. Example:
                // a one-character name becomes two bytes after the appended letter, and reading
                // index 2 throws. A box holding fewer characters than its comparison loop reads
                // also throws.
                try
                {
                    if (!IsRightCode(this.txtOwnerName.Text, this.txtRegCode1.Text, this.txtRegCode2.Text, this.txtRegCode3.Text, this.txtRegCode4.Text, this.txtRegCode5.Text))
                    {

                        MessageBox.Show("The serial number you have entered is incorrect, only the trial version of the product will be enabled. To re-enter a correct serial number, please go to About in the Help menu item.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("The serial number you have entered is incorrect, only the trial version of the product will be enabled. To re-enter a correct serial number, please go to About in the Help menu item.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Decrypts reg.dtx into reg.tmp using a 256-bit AES key size. The encrypted file's
            // length is read first because Decrypt takes it as an argument.
            EncodeAndDecodeFile file = new EncodeAndDecodeFile(Global.GetAppPath() + @"\reg.dtx", Global.GetAppPath() + @"\reg.tmp", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);

            long len;
            using (FileStream stream = File.OpenRead(Global.GetAppPath() + @"\reg.dtx"))
            {
                len = stream.Length;
            }

            file.Decrypt((int)len);

            int Loc;
            using (FileStream stream = File.OpenRead(Global.GetAppPath() + @"\reg.tmp"))
            {
                // Decodes the temporary file as ASCII and finds the end of the options block. The
                // + 10 is the length of "</Options>", so Loc points just past the closing tag. At
                // most 4096 bytes are read, so only the start of the file is searched.
                Decoder d = Encoding.ASCII.GetDecoder();
                byte[] buffer = new byte[4096];
                stream.Read(buffer,0, (int)stream.Length);
                char[] s = new char[d.GetCharCount(buffer,0, buffer.Length)];
                d.GetChars(buffer,  0, buffer.Length, s, 0);
                string szText = new string(s);

                Loc = szText.IndexOf("</Options>") + 10;
            }
            // Truncates reg.tmp at Loc, dropping everything after the options block before the
            // three settings are saved.
            using (FileStream stream = File.OpenWrite(Global.GetAppPath() + @"\reg.tmp"))
            {
                stream.SetLength(Loc);
            }

            Global.SaveSetting(Global.GetAppPath() + @"\reg.tmp", "Registered", "True");
            // The key is written with this exact spelling, and any code that reads the owner name
            // must use the same key.
            Global.SaveSetting(Global.GetAppPath() + @"\reg.tmp", "OwerName", this.txtOwnerName.Text);

            // Stores the code with dashes between the groups, which is the form the separator
            // slots describe. The check itself reads the boxes one by one.
            Global.SaveSetting(Global.GetAppPath() + @"\reg.tmp", "Code", this.txtRegCode1.Text + "-" + this.txtRegCode2.Text + "-" + this.txtRegCode3.Text + "-" + this.txtRegCode4.Text + "-" + this.txtRegCode5.Text);

            using (FileStream stream = File.OpenRead(Global.GetAppPath() + @"\reg.tmp"))
            {
                len = (int)stream.Length;
            }

            // Re-encrypts the edited temporary file back over reg.dtx in 1024-byte steps. The
            // temporary file is then deleted so the decrypted copy does not stay on disk.
            EncodeAndDecodeFile file1 = new EncodeAndDecodeFile(Global.GetAppPath() + @"\reg.tmp", Global.GetAppPath() + @"\reg.dtx", "ENCRYPTION_KEY_PLACEHOLDER",Aes.KeySize.Bits256);
            file1.EncryptEx(1024);

            if (File.Exists(Global.GetAppPath() + @"\reg.tmp"))
            {
                File.Delete(Global.GetAppPath() + @"\reg.tmp");
            }

            MessageBox.Show("Registration Success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

        }

        /// <summary>
        /// Moves focus to the next box once this box is full: five characters normally, or four in
        /// flag mode. MaxLength stops input at five. The last box has no such handler.
        /// </summary>
        private void txtRegCode4_TextChanged(object sender, System.EventArgs e)
        {
            if (_IsMyLove)
            {
                if (this.txtRegCode4.Text.Length == 4)
                {
                    this.txtRegCode5.Focus();
                }
            }
            else
            {
                if (this.txtRegCode4.Text.Length == 5)
                {
                    this.txtRegCode5.Focus();
                }
            }
        }

        private void txtRegCode3_TextChanged(object sender, System.EventArgs e)
        {
            if (_IsMyLove)
            {
                if (this.txtRegCode3.Text.Length == 4)
                {
                    this.txtRegCode4.Focus();
                }
            }
            else
            {
                if (this.txtRegCode3.Text.Length == 5)
                {
                    this.txtRegCode4.Focus();
                }
            }
        }

        private void txtRegCode2_TextChanged(object sender, System.EventArgs e)
        {
            if (_IsMyLove)
            {
                if (this.txtRegCode2.Text.Length == 4)
                {
                    this.txtRegCode3.Focus();
                }
            }
            else
            {
                if (this.txtRegCode2.Text.Length == 5)
                {
                    this.txtRegCode3.Focus();
                }
            }
        }

        private void txtRegCode1_TextChanged(object sender, System.EventArgs e)
        {
            if (_IsMyLove)
            {
                if (this.txtRegCode1.Text.Length == 4)
                {
                    this.txtRegCode2.Focus();
                }
            }
            else
            {
                if (this.txtRegCode1.Text.Length == 5)
                {
                    this.txtRegCode2.Focus();
                }
            }
        }

        /// <summary>
        /// Focusing any input box shows the soft input panel. That fires
        /// inputPanel1_EnabledChanged, which scrolls the code boxes into view.
        /// </summary>
        private void Text_GotFocus(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        /// <summary>
        /// Appends the letter "I" to the name before hashing, so the hashed bytes are the name plus
        /// 73. ASCII encoding turns non-ASCII characters into '?' (63). Example: the name "Al"
        /// becomes the bytes 65, 108, 73, which is just enough for the index-2 read.
        /// </summary>
        private bool IsRightCode(string UseName, string RegCode1, string RegCode2, string RegCode3, string RegCode4, string RegCode5)
        {
            string UserName;
            UserName = UseName + "I";
            return IsRightCode(Encoding.ASCII.GetBytes(UserName), Encoding.ASCII.GetBytes(RegCode1), Encoding.ASCII.GetBytes(RegCode2), Encoding.ASCII.GetBytes(RegCode3), Encoding.ASCII.GetBytes(RegCode4), Encoding.ASCII.GetBytes(RegCode5));
        }

        private bool IsRightCode(string UserName, string Code)
        {
            if (UserName == "Hitting meens love" && Code == "Robin love Casey")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets the scroll position to 0 first; through vScrollBar1_ValueChanged this puts panel2
        /// back at the top before the new layout. Orientation is decided from the screen bounds,
        /// not the form size. Global.LSM records the orientation for other code.
        /// </summary>
        private void Register_Resize(object sender, System.EventArgs e)            
        {
            vScrollBar1.Value = 0;
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                Global.LSM = true;
                Landscape();
            }
            else
            {
                Global.LSM = false;
                Portrait();
            }
        }

        /// <summary>
        /// Places the five code boxes in one row, each 50 wide, at x = W1 - W2 * n. That gives x =
        /// 30, 80, 130, 180 and 230 from the first box to the last. The owner box starts at x 130
        /// and is 150 wide.
        /// </summary>
        private void Landscape()
        {
            int W1 = 230;
            int W2 = 50;

            textBox1.Location = new Point(-1, 0);
            textBox1.Size = new Size(321, 25);
            panel1.Location = new Point(0, 24);
            panel1.Size = new Size(304, 164);


            panel2.Location = new Point(4, 0);
            panel2.Size = new Size(292, 296);

            label4.Location = new Point(96, 205);
            label4.Size = new Size(16, 16);

            label3.Location = new Point(168, 205);
            label3.Size = new Size(16, 16);

            txtRegCode5.Location = new Point(W1, 210);
            txtRegCode5.Size = new Size(50, 21);

            txtRegCode4.Location = new Point(W1 - W2, 210);
            txtRegCode4.Size = new Size(50, 21);

            txtRegCode3.Location = new Point(W1 - W2 * 2, 210);
            txtRegCode3.Size = new Size(50, 21);

            txtRegCode2.Location = new Point(W1 - W2 * 3, 210);
            txtRegCode2.Size = new Size(50, 21);

            txtRegCode1.Location = new Point(W1 - W2 * 4, 210);
            txtRegCode1.Size = new Size(50, 21);

            txtOwnerName.Location = new Point(W1 - W2 * 2, 157);
            txtOwnerName.Size = new Size(W2 * 3, 21);

            label2.Location = new Point(24, 187);
            label2.Size = new Size(120, 16);

            lblOwnerName.Location = new Point(32, 157);
            lblOwnerName.Size = new Size(88, 16);

            label1.Location = new Point(8, 10);
            label1.Size = new Size(280, 162);

            vScrollBar1.Location = new Point(304, 24);
            // A larger Maximum than in portrait gives room for the 196 jump in
            // inputPanel1_EnabledChanged.
            vScrollBar1.Maximum = 200;
            vScrollBar1.Size = new Size(16, 164);
        }

        /// <summary>
        /// Uses two rows. Boxes 1 and 2 sit at y 240, x 115 and 165. Boxes 3 to 5 sit at y 270, x
        /// 65, 115 and 165. The owner box starts at x 115 and is 100 wide. panel2's location is
        /// left to the scroll bar.
        /// </summary>
        private void Portrait()
        {
            int W1 = 165;
            int W2 = 50;

            textBox1.Location = new Point(-1, 0);
            textBox1.Size = new Size(321, 25);
            panel1.Location = new Point(0, 24);
            panel1.Size = new Size(240, 424);

            panel2.Size = new Size(220, 360);


            textBox2.Location = new Point(200, 285);
            textBox2.Size = new Size(8, 21);

            label4.Location = new Point(65, 258);
            label4.Size = new Size(16, 16);

            label3.Location = new Point(139, 258);
            label3.Size = new Size(16, 16);

            txtRegCode1.Location = new Point(W1 - W2, 240);
            txtRegCode1.Size = new Size(50, 21);

            txtRegCode2.Location = new Point(W1, 240);
            txtRegCode2.Size = new Size(50, 21);

            txtRegCode5.Location = new Point(W1, 270);
            txtRegCode5.Size = new Size(50, 21);

            txtRegCode4.Location = new Point(W1 - W2, 270);
            txtRegCode4.Size = new Size(50, 21);

            txtRegCode3.Location = new Point(W1 - W2 * 2, 270);
            txtRegCode3.Size = new Size(50, 21);

            txtOwnerName.Location = new Point(W1 - W2, 209);
            txtOwnerName.Size = new Size(W2 * 2, 21);

            label2.Location = new Point(-3, 240);
            label2.Size = new Size(120, 16);

            lblOwnerName.Location = new Point(0, 209);
            lblOwnerName.Size = new Size(88, 16);

            label1.Location = new Point(6, 6);
            label1.Size = new Size(216, 198);


            vScrollBar1.Location = new Point(224, 24);
            vScrollBar1.Maximum = 184;
            vScrollBar1.Size = new Size(16, 244);
        }

        /// <summary>
        /// Scrolling by n pixels moves panel2 up by n inside panel1. For example, a Value of 146
        /// sets panel2.Top to -146.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            panel2.Top = -vScrollBar1.Value;
        }

        /// <summary>
        /// When the input panel opens, Value jumps to 196 in landscape or 146 in portrait. Through
        /// ValueChanged, this lifts the code boxes near the bottom of panel2 above the keyboard.
        /// The scroll bar is resized to the visible desktop height minus 24 while the panel is
        /// open, or minus 50 when it closes. Closing the panel also scrolls back to the top.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled)
            {
                if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
                {
                    vScrollBar1.Value = 196;
                }
                else
                {
                    vScrollBar1.Value = 146;
                }
                vScrollBar1.Height = inputPanel1.VisibleDesktop.Height - 24;
            }
            else
            {
                vScrollBar1.Value = 0;
                vScrollBar1.Height = inputPanel1.VisibleDesktop.Height - 50;
            }
        }
    }
}
