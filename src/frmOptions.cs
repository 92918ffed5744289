/*
 * Holds the options dialog. On load it reads its settings from the application's XML settings file
 * into its controls. On closing it writes them back and rebuilds the shared list of list-view
 * columns in Global. It has three tabs: file-list options for encrypted files, the default lookup
 * field for each kind of personal record, and a password change. The password change decrypts the
 * encrypted registration file to a temporary copy, cuts it after its closing Options tag, checks
 * and replaces the stored PWD value, encrypts it again and deletes the copy. Scroll bars slide
 * panels that are taller than their tab, and the form resizes for the soft input panel and for
 * landscape or portrait screens.
 */
using System;
using CaldeFen.AES;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace CaldeFen
{
    /// <summary>
    /// Apart from OriginalHeight, the form keeps no state of its own. Settings live in the XML file
    /// and in Global, so a new instance shows whatever was last saved.
    /// </summary>
    public class frmOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// This field is public. Its Height is what OriginalHeight records and what the input-panel
        /// handler swaps between the full height and the visible desktop height.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Hidden in InitializeComponent. Landscape and Portrait reposition it but never show it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBox3;
        
        /// <summary>
        /// Holds the personal-information controls. At 408 pixels it is taller than its tab, so
        /// vScrollBar1 moves it by changing its Top.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its Maximum is 380 and its LargeChange is 52. Each ValueChanged recomputes panel1.Top
        /// from the bar's Value.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar1;
        /// <summary>
        /// Saved and loaded as the PIMCheckDelete element, as a True/False string.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPIMDeleteConfirm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox4;


        /// <summary>
        /// The device's soft keyboard. The password boxes enable it and a tab switch disables it.
        /// Its EnabledChanged event resizes the tab control and scroll bars.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// Each personal-record combo box below is persisted through its Text string, not its
        /// index, in an XML element of a matching name. Emergency is the exception and uses
        /// EmergencyNumbers.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPasswords;
        private System.Windows.Forms.ComboBox cmbMemberships;
        private System.Windows.Forms.ComboBox cmbInsurancePolicy;
        private System.Windows.Forms.ComboBox cmbHealthInsurance;
        private System.Windows.Forms.ComboBox cmbEvents;
        private System.Windows.Forms.ComboBox cmbEmergency;
        private System.Windows.Forms.ComboBox cmbDriverLicenses;
        private System.Windows.Forms.ComboBox cmbCreditCards;
        private System.Windows.Forms.ComboBox cmbContacts;
        private System.Windows.Forms.ComboBox cmbBirthdays;
        private System.Windows.Forms.ComboBox cmbAccounts;
        /// <summary>
        /// Holds the encrypt-tab controls. It is 352 pixels tall and is scrolled by vScrollBar2.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Its Text is stored in the SortBy element. The item strings here are the values the
        /// setting takes when one is chosen from the list.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSortBy;
        /// <summary>
        /// Stored under the NewFileName XML element. The NewName element belongs to chbNewFileName.
        /// </summary>
        private System.Windows.Forms.CheckBox chbNewFileWholeName;
        /// <summary>
        /// Stored under the OldFileName XML element, so the element name matches the "whole name"
        /// box and not chbOldFileName.
        /// </summary>
        private System.Windows.Forms.CheckBox chbOldFileWholeName;
        private System.Windows.Forms.CheckBox chbNewFileModifiedTime;
        private System.Windows.Forms.CheckBox chbNewFileCreatTime;
        private System.Windows.Forms.CheckBox chbOldFileModifiedTime;
        private System.Windows.Forms.CheckBox chbOldFileCreatTime;
        private System.Windows.Forms.CheckBox chbKeySize;
        private System.Windows.Forms.CheckBox chbSize;
        private System.Windows.Forms.CheckBox chbNewFileName;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Checked and disabled in InitializeComponent, and neither loaded nor saved in this class.
        /// It stays checked, so FillArrayList adds the Original column each time.
        /// </summary>
        private System.Windows.Forms.CheckBox chbOldFileName;
        /// <summary>
        /// Stored as the EncryptCheckDelete element.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbConfirmDelete;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Scrolls panel2 on the Encrypt Options tab. It has Maximum 260, LargeChange 52 and
        /// SmallChange 26.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar2;
        /// <summary>
        /// Holds the password-change controls. It is scrolled by vScrollBar3.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtConfirm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtNewPWD;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Unlike the new and confirm boxes, this one is public. Its text is compared with the
        /// stored PWD setting when Set is pressed.
        /// </summary>
        public System.Windows.Forms.TextBox txtOldPWD;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.VScrollBar vScrollBar3;
        /// <summary>
        /// The tab control height to restore when the input panel closes. It is captured on Load
        /// and again after every Resize, so it follows the current orientation.
        /// </summary>
        private int OriginalHeight;

        /// <summary>
        /// Builds the controls before subscribing to Resize, so no layout switch runs against
        /// controls that don't exist yet.
        /// </summary>
        public frmOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Resize is wired here, not in InitializeComponent. Each later resize runs Landscape
            // or Portrait and resets OriginalHeight.
            this.Resize += new EventHandler(frmOptions_Resize); 
        }


  
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the base class disposes anything. The input panel and menu are not released
            // separately here.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates each control, sets the portrait layout, fills the combo-box item lists and wires
        /// every event handler. Portrait later repeats these same positions and sizes to undo
        /// Landscape.
        /// </summary>
        private void InitializeComponent()
        {
            
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbSortBy = new System.Windows.Forms.ComboBox();
            this.chbNewFileWholeName = new System.Windows.Forms.CheckBox();
            this.chbOldFileWholeName = new System.Windows.Forms.CheckBox();
            this.chbNewFileModifiedTime = new System.Windows.Forms.CheckBox();
            this.chbNewFileCreatTime = new System.Windows.Forms.CheckBox();
            this.chbOldFileModifiedTime = new System.Windows.Forms.CheckBox();
            this.chbOldFileCreatTime = new System.Windows.Forms.CheckBox();
            this.chbKeySize = new System.Windows.Forms.CheckBox();
            this.chbSize = new System.Windows.Forms.CheckBox();
            this.chbNewFileName = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chbOldFileName = new System.Windows.Forms.CheckBox();
            this.ckbConfirmDelete = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbPasswords = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbMemberships = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbInsurancePolicy = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbHealthInsurance = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbEvents = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbEmergency = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbDriverLicenses = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbCreditCards = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbContacts = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBirthdays = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbAccounts = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkPIMDeleteConfirm = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtConfirm = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNewPWD = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtOldPWD = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 272);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.vScrollBar2);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Size = new System.Drawing.Size(490, 244);
            this.tabPage1.Text = "Encrypt Options";
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.LargeChange = 52;
            this.vScrollBar2.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar2.Maximum = 260;
            this.vScrollBar2.Size = new System.Drawing.Size(16, 225);
            this.vScrollBar2.SmallChange = 26;
            this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox1.Location = new System.Drawing.Point(-1, -1);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(321, 25);
            this.textBox1.Text = "  Options";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbSortBy);
            this.panel2.Controls.Add(this.chbNewFileWholeName);
            this.panel2.Controls.Add(this.chbOldFileWholeName);
            this.panel2.Controls.Add(this.chbNewFileModifiedTime);
            this.panel2.Controls.Add(this.chbNewFileCreatTime);
            this.panel2.Controls.Add(this.chbOldFileModifiedTime);
            this.panel2.Controls.Add(this.chbOldFileCreatTime);
            this.panel2.Controls.Add(this.chbKeySize);
            this.panel2.Controls.Add(this.chbSize);
            this.panel2.Controls.Add(this.chbNewFileName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.chbOldFileName);
            this.panel2.Controls.Add(this.ckbConfirmDelete);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Size = new System.Drawing.Size(232, 352);
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.cmbSortBy.Items.Add("Original File Name");
            this.cmbSortBy.Items.Add("Size");
            this.cmbSortBy.Items.Add("Encrypted File Name");
            this.cmbSortBy.Items.Add("Key Length");
            this.cmbSortBy.Items.Add("Original File Create Time");
            this.cmbSortBy.Items.Add("Original File Modified Time");
            this.cmbSortBy.Items.Add("Encrypted File Create Time");
            this.cmbSortBy.Items.Add("Encrypted File Modified Time");
            this.cmbSortBy.Items.Add("Original File Whole Name");
            this.cmbSortBy.Items.Add("Encrypted File Whole Name");
            this.cmbSortBy.Location = new System.Drawing.Point(85, 22);
            this.cmbSortBy.Size = new System.Drawing.Size(123, 23);
            // 
            // chbNewFileWholeName
            // 
            this.chbNewFileWholeName.Location = new System.Drawing.Point(3, 290);
            this.chbNewFileWholeName.Size = new System.Drawing.Size(192, 16);
            this.chbNewFileWholeName.Text = "Encrypted File Whole Name";
            // 
            // chbOldFileWholeName
            // 
            this.chbOldFileWholeName.Location = new System.Drawing.Point(3, 263);
            this.chbOldFileWholeName.Size = new System.Drawing.Size(192, 16);
            this.chbOldFileWholeName.Text = "Original File Whole Name";
            // 
            // chbNewFileModifiedTime
            // 
            this.chbNewFileModifiedTime.Location = new System.Drawing.Point(3, 234);
            this.chbNewFileModifiedTime.Size = new System.Drawing.Size(202, 16);
            this.chbNewFileModifiedTime.Text = "Encrypted File Modified Time";
            // 
            // chbNewFileCreatTime
            // 
            this.chbNewFileCreatTime.Location = new System.Drawing.Point(3, 208);
            this.chbNewFileCreatTime.Size = new System.Drawing.Size(192, 16);
            this.chbNewFileCreatTime.Text = "Encrypted File Create Time";
            // 
            // chbOldFileModifiedTime
            // 
            this.chbOldFileModifiedTime.Location = new System.Drawing.Point(3, 182);
            this.chbOldFileModifiedTime.Size = new System.Drawing.Size(192, 16);
            this.chbOldFileModifiedTime.Text = "Original File Modified Time";
            // 
            // chbOldFileCreatTime
            // 
            this.chbOldFileCreatTime.Location = new System.Drawing.Point(3, 155);
            this.chbOldFileCreatTime.Size = new System.Drawing.Size(192, 16);
            this.chbOldFileCreatTime.Text = "Original File Create Time";
            // 
            // chbKeySize
            // 
            this.chbKeySize.Location = new System.Drawing.Point(128, 102);
            this.chbKeySize.Size = new System.Drawing.Size(120, 16);
            this.chbKeySize.Text = "Key Length";
            // 
            // chbSize
            // 
            this.chbSize.Location = new System.Drawing.Point(152, 131);
            this.chbSize.Size = new System.Drawing.Size(120, 16);
            this.chbSize.Text = "Size";
            // 
            // chbNewFileName
            // 
            this.chbNewFileName.Location = new System.Drawing.Point(3, 129);
            this.chbNewFileName.Size = new System.Drawing.Size(152, 16);
            this.chbNewFileName.Text = "Encrypted File Name";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 79);
            this.label3.Size = new System.Drawing.Size(184, 16);
            this.label3.Text = "Show Columns:";
            // 
            // chbOldFileName
            // 
            this.chbOldFileName.Checked = true;
            this.chbOldFileName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOldFileName.Enabled = false;
            this.chbOldFileName.Location = new System.Drawing.Point(3, 101);
            this.chbOldFileName.Size = new System.Drawing.Size(120, 16);
            this.chbOldFileName.Text = "Original File Name";
            // 
            // ckbConfirmDelete
            // 
            this.ckbConfirmDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.ckbConfirmDelete.Location = new System.Drawing.Point(10, 56);
            this.ckbConfirmDelete.Size = new System.Drawing.Size(214, 16);
            this.ckbConfirmDelete.Text = "Confirm Delete Operations";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Size = new System.Drawing.Size(88, 24);
            this.label1.Text = "Default Sort:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.vScrollBar1);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Size = new System.Drawing.Size(490, 244);
            this.tabPage2.Text = "Personal Information";
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox3.Location = new System.Drawing.Point(-1, -1);
            this.textBox3.Multiline = true;
            this.textBox3.Size = new System.Drawing.Size(321, 25);
            this.textBox3.Text = "  Options";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 52;
            this.vScrollBar1.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar1.Maximum = 380;
            this.vScrollBar1.Size = new System.Drawing.Size(16, 225);
            this.vScrollBar1.SmallChange = 25;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbPasswords);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cmbMemberships);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cmbInsurancePolicy);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cmbHealthInsurance);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.cmbEvents);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbEmergency);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbDriverLicenses);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbCreditCards);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbContacts);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbBirthdays);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbAccounts);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chkPIMDeleteConfirm);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(224, 408);
            // 
            // cmbPasswords
            // 
            this.cmbPasswords.Items.Add("Description");
            this.cmbPasswords.Items.Add("User name");
            this.cmbPasswords.Items.Add("Passsword");
            this.cmbPasswords.Items.Add("Access");
            this.cmbPasswords.Items.Add("Notes");
            this.cmbPasswords.Location = new System.Drawing.Point(102, 369);
            this.cmbPasswords.Size = new System.Drawing.Size(114, 23);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(-4, 369);
            this.label14.Size = new System.Drawing.Size(102, 20);
            this.label14.Text = "Passwords:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMemberships
            // 
            this.cmbMemberships.Items.Add("Organization");
            this.cmbMemberships.Items.Add("Owner");
            this.cmbMemberships.Items.Add("Member ID");
            this.cmbMemberships.Items.Add("Member since");
            this.cmbMemberships.Items.Add("Expires on");
            this.cmbMemberships.Items.Add("Phone num");
            this.cmbMemberships.Items.Add("Fee");
            this.cmbMemberships.Items.Add("Notes");
            this.cmbMemberships.Location = new System.Drawing.Point(102, 340);
            this.cmbMemberships.Size = new System.Drawing.Size(114, 23);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(-4, 340);
            this.label13.Size = new System.Drawing.Size(102, 20);
            this.label13.Text = "Memberships:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInsurancePolicy
            // 
            this.cmbInsurancePolicy.Items.Add("Type");
            this.cmbInsurancePolicy.Items.Add("Insured");
            this.cmbInsurancePolicy.Items.Add("Policy num");
            this.cmbInsurancePolicy.Items.Add("Agent");
            this.cmbInsurancePolicy.Items.Add("Agent phone");
            this.cmbInsurancePolicy.Items.Add("Valabil since");
            this.cmbInsurancePolicy.Items.Add("Expires on");
            this.cmbInsurancePolicy.Items.Add("Emergency num");
            this.cmbInsurancePolicy.Items.Add("Deductible");
            this.cmbInsurancePolicy.Items.Add("Total cost");
            this.cmbInsurancePolicy.Items.Add("Payment type");
            this.cmbInsurancePolicy.Items.Add("Covered");
            this.cmbInsurancePolicy.Items.Add("Not Covered");
            this.cmbInsurancePolicy.Items.Add("Notes");
            this.cmbInsurancePolicy.Location = new System.Drawing.Point(102, 310);
            this.cmbInsurancePolicy.Size = new System.Drawing.Size(114, 23);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(-4, 310);
            this.label12.Size = new System.Drawing.Size(102, 20);
            this.label12.Text = "Insurance Policy:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbHealthInsurance
            // 
            this.cmbHealthInsurance.Items.Add("Health plan");
            this.cmbHealthInsurance.Items.Add("Info phone");
            this.cmbHealthInsurance.Items.Add("Member num");
            this.cmbHealthInsurance.Items.Add("Medical Group");
            this.cmbHealthInsurance.Items.Add("Phone Group");
            this.cmbHealthInsurance.Items.Add("Visit co pay");
            this.cmbHealthInsurance.Items.Add("Drugs co pay");
            this.cmbHealthInsurance.Items.Add("ER cp pay");
            this.cmbHealthInsurance.Items.Add("Pharmacies");
            this.cmbHealthInsurance.Items.Add("Notes");
            this.cmbHealthInsurance.Location = new System.Drawing.Point(102, 279);
            this.cmbHealthInsurance.Size = new System.Drawing.Size(114, 23);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(-4, 279);
            this.label11.Size = new System.Drawing.Size(102, 20);
            this.label11.Text = "Health Insurance:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbEvents
            // 
            this.cmbEvents.Items.Add("Description");
            this.cmbEvents.Items.Add("Begin date");
            this.cmbEvents.Items.Add("End date");
            this.cmbEvents.Items.Add("Location");
            this.cmbEvents.Items.Add("Info Phone num");
            this.cmbEvents.Items.Add("Notes");
            this.cmbEvents.Location = new System.Drawing.Point(102, 249);
            this.cmbEvents.Size = new System.Drawing.Size(114, 23);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(-4, 249);
            this.label10.Size = new System.Drawing.Size(102, 20);
            this.label10.Text = "Events:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbEmergency
            // 
            this.cmbEmergency.Items.Add("Name");
            this.cmbEmergency.Items.Add("Phone num");
            this.cmbEmergency.Items.Add("Notes");
            this.cmbEmergency.Location = new System.Drawing.Point(102, 219);
            this.cmbEmergency.Size = new System.Drawing.Size(114, 23);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(-4, 219);
            this.label9.Size = new System.Drawing.Size(102, 20);
            this.label9.Text = "Emergency:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDriverLicenses
            // 
            this.cmbDriverLicenses.Items.Add("Owner");
            this.cmbDriverLicenses.Items.Add("License");
            this.cmbDriverLicenses.Items.Add("State");
            this.cmbDriverLicenses.Items.Add("Country");
            this.cmbDriverLicenses.Items.Add("Since");
            this.cmbDriverLicenses.Items.Add("Expires on");
            this.cmbDriverLicenses.Items.Add("Issuer");
            this.cmbDriverLicenses.Items.Add("Info phone num");
            this.cmbDriverLicenses.Items.Add("Notes");
            this.cmbDriverLicenses.Location = new System.Drawing.Point(102, 190);
            this.cmbDriverLicenses.Size = new System.Drawing.Size(114, 23);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(-4, 190);
            this.label8.Size = new System.Drawing.Size(102, 20);
            this.label8.Text = "Driver Licenses:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCreditCards
            // 
            this.cmbCreditCards.Items.Add("Type");
            this.cmbCreditCards.Items.Add("Bank");
            this.cmbCreditCards.Items.Add("Card num");
            this.cmbCreditCards.Items.Add("Valid date");
            this.cmbCreditCards.Items.Add("Owner name");
            this.cmbCreditCards.Items.Add("Service phone");
            this.cmbCreditCards.Items.Add("Notes");
            this.cmbCreditCards.Location = new System.Drawing.Point(102, 161);
            this.cmbCreditCards.Size = new System.Drawing.Size(114, 23);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(-4, 164);
            this.label7.Size = new System.Drawing.Size(102, 20);
            this.label7.Text = "Credit Cards:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbContacts
            // 
            this.cmbContacts.Items.Add("Name");
            this.cmbContacts.Items.Add("Job title");
            this.cmbContacts.Items.Add("Department");
            this.cmbContacts.Items.Add("Company");
            this.cmbContacts.Items.Add("Work tel");
            this.cmbContacts.Items.Add("Work fax");
            this.cmbContacts.Items.Add("Work addr");
            this.cmbContacts.Items.Add("Email");
            this.cmbContacts.Items.Add("Mobile tel");
            this.cmbContacts.Items.Add("Web page");
            this.cmbContacts.Items.Add("Office loc");
            this.cmbContacts.Items.Add("Home tel");
            this.cmbContacts.Items.Add("Categories");
            this.cmbContacts.Items.Add("Other addr");
            this.cmbContacts.Items.Add("Pager");
            this.cmbContacts.Items.Add("Car tel");
            this.cmbContacts.Items.Add("Home fax");
            this.cmbContacts.Items.Add("Work2 tel");
            this.cmbContacts.Items.Add("Home2 tel");
            this.cmbContacts.Items.Add("Ratio tel");
            this.cmbContacts.Items.Add("Email2");
            this.cmbContacts.Items.Add("Email3");
            this.cmbContacts.Items.Add("Assistant");
            this.cmbContacts.Items.Add("Assistant tel");
            this.cmbContacts.Items.Add("Birthday");
            this.cmbContacts.Items.Add("Anniversary");
            this.cmbContacts.Items.Add("Spouse");
            this.cmbContacts.Items.Add("Children");
            this.cmbContacts.Items.Add("Notes");
            this.cmbContacts.Location = new System.Drawing.Point(102, 132);
            this.cmbContacts.Size = new System.Drawing.Size(114, 23);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(-4, 132);
            this.label6.Size = new System.Drawing.Size(102, 20);
            this.label6.Text = "Contacts:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBirthdays
            // 
            this.cmbBirthdays.Items.Add("Name");
            this.cmbBirthdays.Items.Add("Birthday");
            this.cmbBirthdays.Items.Add("Gift idea");
            this.cmbBirthdays.Items.Add("Notes");
            this.cmbBirthdays.Location = new System.Drawing.Point(102, 102);
            this.cmbBirthdays.Size = new System.Drawing.Size(114, 23);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(-4, 102);
            this.label5.Size = new System.Drawing.Size(102, 20);
            this.label5.Text = "Birthdays:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAccounts
            // 
            this.cmbAccounts.Items.Add("Bank");
            this.cmbAccounts.Items.Add("Type");
            this.cmbAccounts.Items.Add("Owner");
            this.cmbAccounts.Items.Add("Account Number");
            this.cmbAccounts.Items.Add("Pin Number");
            this.cmbAccounts.Items.Add("Customer service");
            this.cmbAccounts.Items.Add("Notes");
            this.cmbAccounts.Location = new System.Drawing.Point(103, 72);
            this.cmbAccounts.Size = new System.Drawing.Size(113, 23);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(-11, 75);
            this.label4.Size = new System.Drawing.Size(109, 20);
            this.label4.Text = "Accounts:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 43);
            this.label2.Size = new System.Drawing.Size(168, 16);
            this.label2.Text = "Find By Who:";
            // 
            // chkPIMDeleteConfirm
            // 
            this.chkPIMDeleteConfirm.Location = new System.Drawing.Point(10, 11);
            this.chkPIMDeleteConfirm.Size = new System.Drawing.Size(192, 16);
            this.chkPIMDeleteConfirm.Text = "Confirm Delete Operation";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBox4);
            this.tabPage3.Controls.Add(this.vScrollBar3);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.textBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Size = new System.Drawing.Size(490, 244);
            this.tabPage3.Text = "Set Personal Information PWD";
            // 
            // textBox4
            // 
            this.textBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.textBox4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBox4.Location = new System.Drawing.Point(-1, -1);
            this.textBox4.Multiline = true;
            this.textBox4.Size = new System.Drawing.Size(321, 25);
            this.textBox4.Text = "  Options";
            // 
            // vScrollBar3
            // 
            this.vScrollBar3.LargeChange = 50;
            this.vScrollBar3.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar3.Maximum = 160;
            this.vScrollBar3.Size = new System.Drawing.Size(16, 225);
            this.vScrollBar3.SmallChange = 25;
            this.vScrollBar3.ValueChanged += new System.EventHandler(this.vScrollBar3_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.txtConfirm);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.txtNewPWD);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.txtOldPWD);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Size = new System.Drawing.Size(224, 200);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 136);
            this.label18.Size = new System.Drawing.Size(224, 48);
            this.label18.Text = "Note:For secure resosns, your password\'s length should be 8 at least.";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(128, 110);
            this.button2.Size = new System.Drawing.Size(56, 24);
            this.button2.Text = "Clear";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(40, 110);
            this.button1.Size = new System.Drawing.Size(56, 24);
            this.button1.Text = "Set";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(96, 82);
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(120, 21);
            this.txtConfirm.GotFocus += new System.EventHandler(this.txtOldPWD_GotFocus);
            this.txtConfirm.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(0, 82);
            this.label17.Size = new System.Drawing.Size(90, 24);
            this.label17.Text = "Confirm:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNewPWD
            // 
            this.txtNewPWD.Location = new System.Drawing.Point(96, 42);
            this.txtNewPWD.PasswordChar = '*';
            this.txtNewPWD.Size = new System.Drawing.Size(120, 21);
            this.txtNewPWD.GotFocus += new System.EventHandler(this.txtOldPWD_GotFocus);
            this.txtNewPWD.Text = "";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(0, 42);
            this.label16.Size = new System.Drawing.Size(90, 24);
            this.label16.Text = "New Password:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOldPWD
            // 
            this.txtOldPWD.Location = new System.Drawing.Point(96, 10);
            this.txtOldPWD.PasswordChar = '*';
            this.txtOldPWD.Size = new System.Drawing.Size(120, 21);
            this.txtOldPWD.GotFocus += new System.EventHandler(this.txtOldPWD_GotFocus);
            this.txtOldPWD.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(0, 10);
            this.label15.Size = new System.Drawing.Size(90, 24);
            this.label15.Text = "Old Password:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.textBox2.Location = new System.Drawing.Point(328, 88);
            this.textBox2.Size = new System.Drawing.Size(40, 21);
            this.textBox2.Text = "textBox2";
            this.textBox2.Visible = false;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // frmOptions
            // 
            this.ClientSize = new System.Drawing.Size(498, 568);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Text = "Pocket SafeHold";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOptions_KeyDown);
            this.Click += new System.EventHandler(this.frmOptions_Click);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOptions_Closing);
            this.GotFocus += new System.EventHandler(this.frmOptions_GotFocus);
            this.Load += new System.EventHandler(this.frmOptions_Load);
        }

        /// <summary>
        /// Fills each control from the first element with the matching tag anywhere in the settings
        /// file. Every tag is assumed to exist, and each boolean text must parse with
        /// Boolean.Parse, which accepts True or False in any case.
        /// </summary>
        private void frmOptions_Load(object sender, System.EventArgs e)
        {
            // Taken before any resize handling on this instance has run. At that point it is the
            // designer height of 272, unless a Resize has already changed it.
            OriginalHeight = this.tabControl1.Height;
            XmlDocument theDocument = new XmlDocument();
            // The file is read from scratch on each load, so changes saved by an earlier instance
            // of this form are seen here.
            theDocument.Load(Global.GetXMLFileName());

            // GetElementsByTagName searches the whole document, so a tag name that appears twice
            // is read from its first occurrence only.
            XmlNodeList theNodeList = theDocument.GetElementsByTagName("SortBy");
            // The stored string is assigned as the combo box's Text. An empty element leaves the
            // sort box blank.
            cmbSortBy.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("EncryptCheckDelete");
            // "True" checks the box and "False" clears it. Text such as "yes" makes Boolean.Parse
            // throw, and the rest of the load is skipped.
            ckbConfirmDelete.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("OldFileName");
            // The OldFileName element drives the whole-name box. SaveInfotoOptionsFile uses the
            // same pairing, so a value round-trips to the same check box.
            chbOldFileWholeName.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("OldFileCreatTime");
            chbOldFileCreatTime.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("OldFileModifyTime");
            chbOldFileModifiedTime.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("FileSize");
            chbSize.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("NewFileName");
            // The NewFileName element drives the encrypted whole-name box. The NewName element
            // below drives the plain encrypted-name box.
            chbNewFileWholeName.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("NewFileCreatTime");
            chbNewFileCreatTime.Checked = Boolean.Parse(theNodeList[0].InnerText);
            
            theNodeList = theDocument.GetElementsByTagName("NewFileModifyTime");
            chbNewFileModifiedTime.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("KeySize");
            chbKeySize.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("NewName");
            // Pairs with the "Encrypted File Name" check box, whose dbName in FillArrayList is
            // also NewName.
            chbNewFileName.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("PIMCheckDelete");
            // The delete-confirmation flag for personal records, kept apart from
            // EncryptCheckDelete on the first tab.
            chkPIMDeleteConfirm.Checked = Boolean.Parse(theNodeList[0].InnerText);

            theNodeList = theDocument.GetElementsByTagName("Accounts");
            // From here on, each personal-record combo box gets the field name stored for its
            // record type.
            cmbAccounts.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("Birthdays");
            cmbBirthdays.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("Contacts");
            cmbContacts.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("CreditCards");
            cmbCreditCards.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("DriverLicenses");
            cmbDriverLicenses.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("EmergencyNumbers");
            cmbEmergency.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("Events");
            cmbEvents.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("HealthInsurance");
            cmbHealthInsurance.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("InsurancePolicy");
            cmbInsurancePolicy.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("Memberships");
            cmbMemberships.Text = theNodeList[0].InnerText;

            theNodeList = theDocument.GetElementsByTagName("Passwords");
            cmbPasswords.Text = theNodeList[0].InnerText;
        }

        /// <summary>
        /// Saving comes first, so the next Load sees the same choices that FillArrayList publishes
        /// to Global. The close is never cancelled here, because e.Cancel is left untouched.
        /// </summary>
        private void frmOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Loads the file again and overwrites only the elements this form owns. Any other
            // content in the settings file survives.
            SaveInfotoOptionsFile();
            // Builds the column list from the check boxes' current state, not from the file just
            // written.
            FillArrayList();
            // Removing a newly created delegate for the same method and target detaches the
            // handler added in InitializeComponent. Later input-panel changes then no longer
            // resize this form's controls.
            this.inputPanel1.EnabledChanged -= new EventHandler(inputPanel1_EnabledChanged);
        }

        /// <summary>
        /// Only the Encrypt tab's header box is wired to this handler. Tapping it moves focus to
        /// the sort combo box, so the header text is not edited there.
        /// </summary>
        private void textBox1_GotFocus(object sender, System.EventArgs e)
        {
            this.cmbSortBy.Focus();
        }



        /// <summary>
        /// Enter closes the form, which raises Closing and so saves the settings and rebuilds the
        /// column list.
        /// </summary>
        private void frmOptions_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Enter:
                    this.Close();
                    break;
                // Arrow keys fall through without action. The cases only stop nothing else from
                // being done with them here.
                case Keys.Left:
                    break;
                case Keys.Right:
                    break;
                case Keys.Up:
                    break;
                case Keys.Down:
                    break;
            }
        }

        private void frmOptions_GotFocus(object sender, System.EventArgs e)
        {
        }

        private void frmOptions_Click(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Mirrors frmOptions_Load tag for tag, with the same element-to-control pairings, and
        /// writes each control's current value. It then saves over the same file it loaded.
        /// </summary>
        private void SaveInfotoOptionsFile()
        {
            XmlDocument theDocument = new XmlDocument();
            // Reloading here, instead of keeping the document from Load, means edits made to the
            // file while the form was open are kept for every element not written below.
            theDocument.Load(Global.GetXMLFileName());

            XmlNodeList theNodeList = theDocument.GetElementsByTagName("SortBy");
            // An empty sort box writes an empty element, which Load will then put back as empty
            // Text.
            theNodeList[0].InnerText = cmbSortBy.Text;

            theNodeList = theDocument.GetElementsByTagName("EncryptCheckDelete");
            // Checked.ToString() yields "True" or "False", and Boolean.Parse in Load reads that
            // back. A checked box becomes "True".
            theNodeList[0].InnerText = ckbConfirmDelete.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("OldFileName");
            theNodeList[0].InnerText = chbOldFileWholeName.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("OldFileCreatTime");
            theNodeList[0].InnerText = chbOldFileCreatTime.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("OldFileModifyTime");
            theNodeList[0].InnerText = chbOldFileModifiedTime.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("FileSize");
            theNodeList[0].InnerText = chbSize.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("NewFileName");
            theNodeList[0].InnerText = chbNewFileWholeName.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("NewFileCreatTime");
            theNodeList[0].InnerText = chbNewFileCreatTime.Checked.ToString();
            
            theNodeList = theDocument.GetElementsByTagName("NewFileModifyTime");
            theNodeList[0].InnerText = chbNewFileModifiedTime.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("KeySize");
            theNodeList[0].InnerText = chbKeySize.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("NewName");
            theNodeList[0].InnerText = chbNewFileName.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("PIMCheckDelete");
            theNodeList[0].InnerText = chkPIMDeleteConfirm.Checked.ToString();

            theNodeList = theDocument.GetElementsByTagName("Accounts");
            theNodeList[0].InnerText = cmbAccounts.Text;

            theNodeList = theDocument.GetElementsByTagName("Birthdays");
            theNodeList[0].InnerText = cmbBirthdays.Text;

            theNodeList = theDocument.GetElementsByTagName("Contacts");
            theNodeList[0].InnerText = cmbContacts.Text;

            theNodeList = theDocument.GetElementsByTagName("CreditCards");
            theNodeList[0].InnerText = cmbCreditCards.Text;

            theNodeList = theDocument.GetElementsByTagName("DriverLicenses");
            theNodeList[0].InnerText = cmbDriverLicenses.Text;

            theNodeList = theDocument.GetElementsByTagName("EmergencyNumbers");
            theNodeList[0].InnerText = cmbEmergency.Text;

            theNodeList = theDocument.GetElementsByTagName("Events");
            theNodeList[0].InnerText = cmbEvents.Text;

            theNodeList = theDocument.GetElementsByTagName("HealthInsurance");
            theNodeList[0].InnerText = cmbHealthInsurance.Text;

            theNodeList = theDocument.GetElementsByTagName("InsurancePolicy");
            theNodeList[0].InnerText = cmbInsurancePolicy.Text;

            theNodeList = theDocument.GetElementsByTagName("Memberships");
            theNodeList[0].InnerText = cmbMemberships.Text;

            theNodeList = theDocument.GetElementsByTagName("Passwords");
            theNodeList[0].InnerText = cmbPasswords.Text;

            // Writes to the path returned by Global.GetXMLFileName, the same one Load and this
            // method read from.
            theDocument.Save(Global.GetXMLFileName());
        }

        /// <summary>
        /// Clears Global.ListViewShowHead and appends one entry per checked column box. Each entry
        /// gets a header text, a data column name and an "asc" direction. The order is fixed by
        /// this method and differs from the check boxes' screen order and the sort list. For
        /// example, with Size and Key Length checked the result is Original, Size, Key Length.
        /// </summary>
        private void FillArrayList()
        {
            // Emptying the list first means unchecked columns disappear and no column is listed
            // twice after repeated closes.
            Global.ListViewShowHead.Clear();
            ListViewHead theItem = new ListViewHead();
            // This box is checked and disabled by the designer and never changed in this class, so
            // this block runs each time and Original is the first column.
            if (chbOldFileName.Checked == true)
            {
                theItem.userName = "Original";
                theItem.dbName = "OldName";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            // dbName NewName matches the XML tag for this same check box, and FileSize and KeySize
            // below also match their tags.
            if (chbNewFileName.Checked == true)
            {
                theItem.userName = "Encrypted";
                theItem.dbName = "NewName";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            // The Size column is added before Key Length even though Key Length sits above Size on
            // the screen.
            if (chbSize.Checked == true)
            {
                theItem.userName = "Size";
                theItem.dbName = "FileSize";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            if (chbKeySize.Checked == true)
            {
                theItem.userName = "Key Length";
                theItem.dbName = "KeySize";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            if (chbOldFileCreatTime.Checked == true)
            {
                theItem.userName = "Original Create";
                theItem.dbName = "OldFileCreatTime";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            if (chbOldFileModifiedTime.Checked == true)
            {
                theItem.userName = "Original Modified";
                theItem.dbName = "OldFileModifyTime";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            if (chbNewFileCreatTime.Checked == true)
            {
                theItem.userName = "Encrypted Create";
                theItem.dbName = "NewFileCreatTime";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            if (chbNewFileModifiedTime.Checked == true)
            {
                theItem.userName = "Encrypted Modified";
                theItem.dbName = "NewFileModifyTime";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            // The data name OldFileName is the same string as the settings tag for this whole-name
            // box.
            if (chbOldFileWholeName.Checked == true)
            {
                theItem.userName = "Original Whole Name";
                theItem.dbName = "OldFileName";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

            // Last column in the order, so when checked it appears after all the time columns.
            if (chbNewFileWholeName.Checked == true)
            {
                theItem.userName = "Encrypted Whole Name";
                theItem.dbName = "NewFileName";
                theItem.UpDown = "asc";
                Global.ListViewShowHead.Add(theItem);
            }

        }

        /// <summary>
        /// Shared by the old, new and confirm password boxes.
        /// </summary>
        private void txtOldPWD_GotFocus(object sender, System.EventArgs e)
        {
            // Enabling the panel raises EnabledChanged, which shrinks the tab control to the
            // visible desktop height.
            this.inputPanel1.Enabled = true;
        
        }

        /// <summary>
        /// Any tab switch hides the keyboard. EnabledChanged then restores OriginalHeight, so other
        /// tabs get their full height back.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;        
        }

        /// <summary>
        /// Moves panel1 up by the bar's Value. Value 0 gives Top 25, and Value 100 gives Top -75,
        /// showing the lower rows of combo boxes.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            this.panel1.Top = 25 - ((VScrollBar)sender).Value;
        }

        /// <summary>
        /// A length of 8 or more passes. For example, "abcdefg" at 7 fails and "abcdefgh" at 8
        /// passes.
        /// </summary>
        private bool ValidLength(string str)
        {
            if (str.Length < 8) return false;
            return true;
        }
        /// <summary>
        /// Runs three input checks before touching any file, each returning after a warning: new
        /// password length, confirm length, then equality. Only then does it decrypt, compare and
        /// rewrite the stored password.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (ValidLength(this.txtNewPWD.Text) == false)
            {
                MessageBox.Show("New password must be at least 8 characters long. Please check the password and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (ValidLength(this.txtConfirm.Text) == false)
            {
                MessageBox.Show("Password must be at least 8 characters long. Please check the password and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // A mismatch between the new and confirm boxes also stops here, so the files are left
            // as they were.
            if (this.txtNewPWD.Text != this.txtConfirm.Text)
            {
                MessageBox.Show("Password must be at least 8 characters long. Please check the password and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }


            // Decrypts reg.dtx in the application folder into reg.tmp. The key string and 256-bit
            // size must match the encryptor created below, or the rewritten file would not decrypt
            // with this same key next time.
            EncodeAndDecodeFile decodefile = new EncodeAndDecodeFile(Global.GetAppPath() + @"\reg.dtx", Global.GetAppPath() + @"\reg.tmp", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);
            // Assigned only inside the try. If anything there throws, the finally block runs and
            // the exception leaves the method before this value is read.
            bool oldPasswordMatches;
            try
            {
                long encryptedLength;
                // The encrypted file's length is read first and passed to Decrypt as an int. A
                // file over int.MaxValue bytes would overflow that cast.
                using (System.IO.FileStream fs = System.IO.File.OpenRead(Global.GetAppPath() + @"\reg.dtx"))
                {
                    encryptedLength = fs.Length;
                }
                decodefile.Decrypt((int)encryptedLength);
                int filelen;
                using (System.IO.FileStream fs = System.IO.File.OpenRead(Global.GetAppPath() + @"\reg.tmp"))
                {
                    // ASCII turns each byte into exactly one char, so a character index in strA
                    // equals a byte offset in the file.
                    System.Text.Encoding enc = System.Text.Encoding.ASCII;
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, (int)fs.Length);
                    char[] chr = new char[enc.GetCharCount(data, 0, data.Length)];
                    enc.GetChars(data, 0, data.Length, chr, 0);
                    string strA = new string(chr);
                    // IndexOf gives the start of the closing tag, and 10 is that tag's length, so
                    // filelen points just past it. A tag at char 500 gives 510. If the tag is
                    // absent, IndexOf returns -1 and filelen becomes 9.
                    filelen = strA.IndexOf("</Options>") + 10;
                }
                using (System.IO.FileStream fs = System.IO.File.OpenWrite(Global.GetAppPath() + @"\reg.tmp"))
                {
                    // Truncates reg.tmp to end at the closing Options tag and drops any bytes that
                    // followed it in the decrypted output.
                    fs.SetLength(filelen);
                }
                // The stored PWD value is compared with the old-password box by plain string
                // equality, so case and spaces count.
                oldPasswordMatches = Global.GetSetting(Global.GetAppPath() + @"\reg.tmp", "PWD") == this.txtOldPWD.Text;
                if (oldPasswordMatches)
                {
                    // Writes the confirm text, which equals the new-password text after the checks
                    // above, then encrypts reg.tmp back over reg.dtx.
                    Global.SaveSetting(Global.GetAppPath() + @"\reg.tmp", "PWD", this.txtConfirm.Text);
                    EncodeAndDecodeFile encodefile = new EncodeAndDecodeFile(Global.GetAppPath() + @"\reg.tmp", Global.GetAppPath() + @"\reg.dtx", "ENCRYPTION_KEY_PLACEHOLDER", Aes.KeySize.Bits256);
                    encodefile.Encrypt();
                }
            }
            finally
            {
                // Deletes the decrypted copy whether the password matched, did not match or an
                // exception occurred. The Exists check covers a failure before reg.tmp was
                // written.
                if (System.IO.File.Exists(Global.GetAppPath() + @"\reg.tmp") == true)
                {
                    System.IO.File.Delete(Global.GetAppPath() + @"\reg.tmp");
                }
            }
            // On success the three password boxes keep their text. The Clear button empties them.
            if (oldPasswordMatches)
            {
                MessageBox.Show("Your password has been successfully changed. Please keep a note of your new password.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }
            else
            {
                // Reached when the stored password differs. reg.dtx was not rewritten in that
                // case.
                MessageBox.Show("Old password is wrong. Please check the password and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// Same scheme as panel1 but with a 24-pixel base. Value 52 moves panel2 to Top -28.
        /// </summary>
        private void vScrollBar2_ValueChanged(object sender, System.EventArgs e)
        {
            this.panel2.Top = 24 - ((VScrollBar)sender).Value;
        }

        /// <summary>
        /// vScrollBar3 has Maximum 160 and LargeChange 50, enough to bring the note label and
        /// buttons into view in landscape.
        /// </summary>
        private void vScrollBar3_ValueChanged(object sender, System.EventArgs e)
        {
            this.panel3.Top = 24 - ((VScrollBar)sender).Value;        
        }

        /// <summary>
        /// Resizes the tab control and all three scroll bars together, so each tab's bar fits
        /// whichever height is in use.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
        {
            if (inputPanel1.Enabled == true)
            {
                // VisibleDesktop is the screen area left above the soft keyboard, so the tabs end
                // where the keyboard begins.
                this.tabControl1.Height = inputPanel1.VisibleDesktop.Height;
                // Each bar is 42 pixels shorter than the tab control. A visible desktop of 200
                // gives bars of 158.
                this.vScrollBar1.Height = this.tabControl1.Height - 42;
                this.vScrollBar2.Height = this.tabControl1.Height - 42;
                this.vScrollBar3.Height = this.tabControl1.Height - 42;

            }
            else
            {
                // Puts back the height recorded at Load or the last Resize. In portrait that is
                // 272, which makes the bars 230.
                this.tabControl1.Height = OriginalHeight;
                this.vScrollBar1.Height = this.tabControl1.Height - 42;
                this.vScrollBar2.Height = this.tabControl1.Height - 42;
                this.vScrollBar3.Height = this.tabControl1.Height - 42;
            
            }
        }




        /// <summary>
        /// Picks the layout from the screen's shape, not the form's size. Wider than tall counts as
        /// landscape, and equal sides fall to Portrait.
        /// </summary>
        private void frmOptions_Resize(object sender, EventArgs e)
        {
            // Global.LSM records the orientation so other code can read it.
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
            // Taken after the layout call, so it becomes 188 in landscape or 272 in portrait. The
            // input-panel handler restores this value.
            OriginalHeight = this.tabControl1.Height;
        }
        /// <summary>
        /// Sets wider combo boxes and text boxes, moves the scroll bars to x 304 and shortens them
        /// to 142. It also shrinks the tab control to 188 so the tabs fit the shorter screen.
        /// </summary>
        private void Landscape()
        {
            // The height here is what Resize stores into OriginalHeight for landscape.
            this.tabControl1.Size = new Size(498, 188);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Size = new System.Drawing.Size(490, 252);

            this.textBox1.Location = new System.Drawing.Point(-1, -1);
            this.textBox1.Size = new System.Drawing.Size(321, 25);

            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Size = new System.Drawing.Size(490, 160);
        
            this.textBox3.Location = new System.Drawing.Point(-1, -2);
            this.textBox3.Size = new System.Drawing.Size(321, 25);

            // Placed at x 304, just right of panel1, which this method widens to 304.
            this.vScrollBar1.Location = new System.Drawing.Point(304, 22);
            this.vScrollBar1.Size = new System.Drawing.Size(16, 142);

            // Resetting the location puts the panel back at its top, whatever the bar was scrolled
            // to.
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(304, 408);

            this.cmbPasswords.Location = new System.Drawing.Point(102, 369);
            this.cmbPasswords.Size = new System.Drawing.Size(178, 23);
            this.label14.Location = new System.Drawing.Point(-4, 369);
            this.label14.Size = new System.Drawing.Size(102, 20);

            this.cmbMemberships.Location = new System.Drawing.Point(102, 340);
            this.cmbMemberships.Size = new System.Drawing.Size(178, 23);
            this.label13.Location = new System.Drawing.Point(-4, 340);
            this.label13.Size = new System.Drawing.Size(102, 20);

            this.cmbInsurancePolicy.Location = new System.Drawing.Point(102, 310);
            this.cmbInsurancePolicy.Size = new System.Drawing.Size(178, 23);
            this.label12.Location = new System.Drawing.Point(-4, 310);
            this.label12.Size = new System.Drawing.Size(102, 20);

            this.cmbHealthInsurance.Location = new System.Drawing.Point(102, 279);
            this.cmbHealthInsurance.Size = new System.Drawing.Size(178, 23);
            this.label11.Location = new System.Drawing.Point(-4, 279);
            this.label11.Size = new System.Drawing.Size(102, 20);

            this.cmbEvents.Location = new System.Drawing.Point(102, 249);
            this.cmbEvents.Size = new System.Drawing.Size(178, 23);
            this.label10.Location = new System.Drawing.Point(-4, 249);
            this.label10.Size = new System.Drawing.Size(102, 20);

            this.cmbEmergency.Location = new System.Drawing.Point(102, 219);
            this.cmbEmergency.Size = new System.Drawing.Size(178, 23);
            this.label9.Location = new System.Drawing.Point(-4, 219);
            this.label9.Size = new System.Drawing.Size(102, 20);

            this.cmbDriverLicenses.Location = new System.Drawing.Point(102, 190);
            this.cmbDriverLicenses.Size = new System.Drawing.Size(178, 23);
            this.label8.Location = new System.Drawing.Point(-4, 190);
            this.label8.Size = new System.Drawing.Size(102, 20);

            this.cmbCreditCards.Location = new System.Drawing.Point(102, 161);
            this.cmbCreditCards.Size = new System.Drawing.Size(178, 23);
            this.label7.Location = new System.Drawing.Point(-4, 164);
            this.label7.Size = new System.Drawing.Size(102, 20);

            this.cmbContacts.Location = new System.Drawing.Point(102, 132);
            this.cmbContacts.Size = new System.Drawing.Size(178, 23);
            this.label6.Location = new System.Drawing.Point(-4, 132);
            this.label6.Size = new System.Drawing.Size(102, 20);

            this.cmbBirthdays.Location = new System.Drawing.Point(102, 102);
            this.cmbBirthdays.Size = new System.Drawing.Size(178, 23);
            this.label5.Location = new System.Drawing.Point(-4, 102);
            this.label5.Size = new System.Drawing.Size(102, 20);

            this.cmbAccounts.Location = new System.Drawing.Point(103, 72);
            this.cmbAccounts.Size = new System.Drawing.Size(177, 23);
            this.label4.Location = new System.Drawing.Point(-11, 75);
            this.label4.Size = new System.Drawing.Size(109, 20);

            this.label2.Location = new System.Drawing.Point(13, 43);
            this.label2.Size = new System.Drawing.Size(168, 16);

            this.chkPIMDeleteConfirm.Location = new System.Drawing.Point(10, 11);
            this.chkPIMDeleteConfirm.Size = new System.Drawing.Size(192, 16);

            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Size = new System.Drawing.Size(490, 160);

            this.textBox4.Location = new System.Drawing.Point(-1, -1);
            this.textBox4.Size = new System.Drawing.Size(321, 25);

            this.textBox2.Location = new System.Drawing.Point(328, 88);
            this.textBox2.Size = new System.Drawing.Size(40, 21);

            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Size = new System.Drawing.Size(296, 352);

            this.cmbSortBy.Location = new System.Drawing.Point(85, 22);
            this.cmbSortBy.Size = new System.Drawing.Size(195, 23);

            this.chbNewFileWholeName.Location = new System.Drawing.Point(32, 290);
            this.chbNewFileWholeName.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileWholeName.Location = new System.Drawing.Point(32, 263);
            this.chbOldFileWholeName.Size = new System.Drawing.Size(192, 16);

            this.chbNewFileModifiedTime.Location = new System.Drawing.Point(32, 234);
            this.chbNewFileModifiedTime.Size = new System.Drawing.Size(202, 16);

            this.chbNewFileCreatTime.Location = new System.Drawing.Point(32, 208);
            this.chbNewFileCreatTime.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileModifiedTime.Location = new System.Drawing.Point(32, 182);
            this.chbOldFileModifiedTime.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileCreatTime.Location = new System.Drawing.Point(32, 155);
            this.chbOldFileCreatTime.Size = new System.Drawing.Size(192, 16);

            this.chbKeySize.Location = new System.Drawing.Point(160, 102);
            this.chbKeySize.Size = new System.Drawing.Size(120, 16);

            this.chbSize.Location = new System.Drawing.Point(184, 130);
            this.chbSize.Size = new System.Drawing.Size(120, 16);

            this.chbNewFileName.Location = new System.Drawing.Point(32, 129);
            this.chbNewFileName.Size = new System.Drawing.Size(152, 16);

            this.label3.Location = new System.Drawing.Point(10, 79);
            this.label3.Size = new System.Drawing.Size(184, 16);

            this.chbOldFileName.Location = new System.Drawing.Point(32, 101);
            this.chbOldFileName.Size = new System.Drawing.Size(120, 16);

            this.ckbConfirmDelete.Location = new System.Drawing.Point(12, 56);
            this.ckbConfirmDelete.Size = new System.Drawing.Size(214, 16);

            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Size = new System.Drawing.Size(88, 24);

            // Moved beside panel2, which is 296 wide here, with the same shortened height as the
            // other bars.
            this.vScrollBar2.Location = new System.Drawing.Point(304, 24);
            this.vScrollBar2.Size = new System.Drawing.Size(16, 142);

            // 184 tall here, against 200 in portrait.
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Size = new System.Drawing.Size(304, 184);

            this.label18.Location = new System.Drawing.Point(8, 146);
            this.label18.Size = new System.Drawing.Size(304, 48);

            this.button2.Location = new System.Drawing.Point(156, 110);
            this.button2.Size = new System.Drawing.Size(56, 24);

            this.button1.Location = new System.Drawing.Point(68, 110);
            this.button1.Size = new System.Drawing.Size(56, 24);

            this.txtConfirm.Location = new System.Drawing.Point(96, 82);
            this.txtConfirm.Size = new System.Drawing.Size(194, 21);
            this.label17.Location = new System.Drawing.Point(0, 82);
            this.label17.Size = new System.Drawing.Size(90, 24);

            this.txtNewPWD.Location = new System.Drawing.Point(96, 42);
            this.txtNewPWD.Size = new System.Drawing.Size(194, 21);
            this.label16.Location = new System.Drawing.Point(0, 42);
            this.label16.Size = new System.Drawing.Size(90, 24);

            this.txtOldPWD.Location = new System.Drawing.Point(96, 10);
            this.txtOldPWD.Size = new System.Drawing.Size(194, 21);
            this.label15.Location = new System.Drawing.Point(0, 10);
            this.label15.Size = new System.Drawing.Size(90, 24);
            this.vScrollBar3.Location = new System.Drawing.Point(304, 24);
            this.vScrollBar3.Size = new System.Drawing.Size(16, 142);
            // The same client size as in portrait. Only the controls inside change between the two
            // layouts.
            this.ClientSize = new System.Drawing.Size(498, 568);


        }
        /// <summary>
        /// Sets each control it touches back to the position and size InitializeComponent gives it,
        /// undoing Landscape. It does not change scroll ranges or control values.
        /// </summary>
        private void Portrait()
        {


            // Restores the full tab height, which Resize then records as OriginalHeight.
            this.tabControl1.Size = new Size(498, 272);

            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Size = new System.Drawing.Size(490, 244);



            this.vScrollBar2.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar2.Size = new System.Drawing.Size(16, 225);

            this.textBox1.Location = new System.Drawing.Point(-1, -1);
            this.textBox1.Size = new System.Drawing.Size(321, 25);

            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Size = new System.Drawing.Size(232, 352);

            this.cmbSortBy.Location = new System.Drawing.Point(85, 22);
            this.cmbSortBy.Size = new System.Drawing.Size(123, 23);

            this.chbNewFileWholeName.Location = new System.Drawing.Point(3, 290);
            this.chbNewFileWholeName.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileWholeName.Location = new System.Drawing.Point(3, 263);
            this.chbOldFileWholeName.Size = new System.Drawing.Size(192, 16);

            this.chbNewFileModifiedTime.Location = new System.Drawing.Point(3, 234);
            this.chbNewFileModifiedTime.Size = new System.Drawing.Size(202, 16);

            this.chbNewFileCreatTime.Location = new System.Drawing.Point(3, 208);
            this.chbNewFileCreatTime.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileModifiedTime.Location = new System.Drawing.Point(3, 182);
            this.chbOldFileModifiedTime.Size = new System.Drawing.Size(192, 16);

            this.chbOldFileCreatTime.Location = new System.Drawing.Point(3, 155);
            this.chbOldFileCreatTime.Size = new System.Drawing.Size(192, 16);

            this.chbKeySize.Location = new System.Drawing.Point(128, 102);
            this.chbKeySize.Size = new System.Drawing.Size(120, 16);

            this.chbSize.Location = new System.Drawing.Point(152, 131);
            this.chbSize.Size = new System.Drawing.Size(120, 16);

            this.chbNewFileName.Location = new System.Drawing.Point(3, 129);
            this.chbNewFileName.Size = new System.Drawing.Size(152, 16);

            this.label3.Location = new System.Drawing.Point(8, 79);
            this.label3.Size = new System.Drawing.Size(184, 16);

            this.chbOldFileName.Location = new System.Drawing.Point(3, 101);
            this.chbOldFileName.Size = new System.Drawing.Size(120, 16);

            this.ckbConfirmDelete.Location = new System.Drawing.Point(10, 56);
            this.ckbConfirmDelete.Size = new System.Drawing.Size(214, 16);


            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Size = new System.Drawing.Size(88, 24);

            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Size = new System.Drawing.Size(490, 244);



            this.textBox4.Location = new System.Drawing.Point(-1, -1);
            this.textBox4.Size = new System.Drawing.Size(321, 25);


            this.vScrollBar3.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar3.Size = new System.Drawing.Size(16, 225);

            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Size = new System.Drawing.Size(224, 200);




            this.label18.Location = new System.Drawing.Point(8, 136);
            this.label18.Size = new System.Drawing.Size(224, 48);



            this.button2.Location = new System.Drawing.Point(128, 110);
            this.button2.Size = new System.Drawing.Size(56, 24);

            this.button1.Location = new System.Drawing.Point(40, 110);
            this.button1.Size = new System.Drawing.Size(56, 24);

            this.txtConfirm.Location = new System.Drawing.Point(96, 82);
            this.txtConfirm.Size = new System.Drawing.Size(120, 21);
            this.label17.Location = new System.Drawing.Point(0, 82);
            this.label17.Size = new System.Drawing.Size(90, 24);

            this.txtNewPWD.Location = new System.Drawing.Point(96, 42);
            this.txtNewPWD.Size = new System.Drawing.Size(120, 21);
            this.label16.Location = new System.Drawing.Point(0, 42);
            this.label16.Size = new System.Drawing.Size(90, 24);

            this.txtOldPWD.Location = new System.Drawing.Point(96, 10);
            this.txtOldPWD.Size = new System.Drawing.Size(120, 21);
            this.label15.Location = new System.Drawing.Point(0, 10);
            this.label15.Size = new System.Drawing.Size(90, 24);

            this.textBox2.Location = new System.Drawing.Point(328, 88);
            this.textBox2.Size = new System.Drawing.Size(40, 21);

            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Size = new System.Drawing.Size(490, 244);

            this.textBox3.Location = new System.Drawing.Point(-1, -1);
            this.textBox3.Size = new System.Drawing.Size(321, 25);

            this.vScrollBar1.Location = new System.Drawing.Point(224, 24);
            this.vScrollBar1.Size = new System.Drawing.Size(16, 225);

            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Size = new System.Drawing.Size(224, 408);

            this.cmbPasswords.Location = new System.Drawing.Point(102, 369);
            this.cmbPasswords.Size = new System.Drawing.Size(114, 23);
            this.label14.Location = new System.Drawing.Point(-4, 369);
            this.label14.Size = new System.Drawing.Size(102, 20);

            this.cmbMemberships.Location = new System.Drawing.Point(102, 340);
            this.cmbMemberships.Size = new System.Drawing.Size(114, 23);
            this.label13.Location = new System.Drawing.Point(-4, 340);
            this.label13.Size = new System.Drawing.Size(102, 20);

            this.cmbInsurancePolicy.Location = new System.Drawing.Point(102, 310);
            this.cmbInsurancePolicy.Size = new System.Drawing.Size(114, 23);
            this.label12.Location = new System.Drawing.Point(-4, 310);
            this.label12.Size = new System.Drawing.Size(102, 20);

            this.cmbHealthInsurance.Location = new System.Drawing.Point(102, 279);
            this.cmbHealthInsurance.Size = new System.Drawing.Size(114, 23);
            this.label11.Location = new System.Drawing.Point(-4, 279);
            this.label11.Size = new System.Drawing.Size(102, 20);

            this.cmbEvents.Location = new System.Drawing.Point(102, 249);
            this.cmbEvents.Size = new System.Drawing.Size(114, 23);
            this.label10.Location = new System.Drawing.Point(-4, 249);
            this.label10.Size = new System.Drawing.Size(102, 20);

            this.cmbEmergency.Location = new System.Drawing.Point(102, 219);
            this.cmbEmergency.Size = new System.Drawing.Size(114, 23);
            this.label9.Location = new System.Drawing.Point(-4, 219);
            this.label9.Size = new System.Drawing.Size(102, 20);

            this.cmbDriverLicenses.Location = new System.Drawing.Point(102, 190);
            this.cmbDriverLicenses.Size = new System.Drawing.Size(114, 23);
            this.label8.Location = new System.Drawing.Point(-4, 190);
            this.label8.Size = new System.Drawing.Size(102, 20);

            this.cmbCreditCards.Location = new System.Drawing.Point(102, 161);
            this.cmbCreditCards.Size = new System.Drawing.Size(114, 23);
            this.label7.Location = new System.Drawing.Point(-4, 164);
            this.label7.Size = new System.Drawing.Size(102, 20);

            this.cmbContacts.Location = new System.Drawing.Point(102, 132);
            this.cmbContacts.Size = new System.Drawing.Size(114, 23);
            this.label6.Location = new System.Drawing.Point(-4, 132);
            this.label6.Size = new System.Drawing.Size(102, 20);

            this.cmbBirthdays.Location = new System.Drawing.Point(102, 102);
            this.cmbBirthdays.Size = new System.Drawing.Size(114, 23);
            this.label5.Location = new System.Drawing.Point(-4, 102);
            this.label5.Size = new System.Drawing.Size(102, 20);

            this.cmbAccounts.Location = new System.Drawing.Point(103, 72);
            this.cmbAccounts.Size = new System.Drawing.Size(113, 23);
            this.label4.Location = new System.Drawing.Point(-11, 75);
            this.label4.Size = new System.Drawing.Size(109, 20);

            this.label2.Location = new System.Drawing.Point(13, 43);
            this.label2.Size = new System.Drawing.Size(168, 16);

            this.chkPIMDeleteConfirm.Location = new System.Drawing.Point(10, 11);
            this.chkPIMDeleteConfirm.Size = new System.Drawing.Size(192, 16);
            // Matches the client size set in InitializeComponent and Landscape.
            this.ClientSize = new System.Drawing.Size(498, 568);


        }

        /// <summary>
        /// Clears only the three password boxes. The stored password and files are untouched.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.txtNewPWD.Text = "";
            this.txtOldPWD.Text = "";
            this.txtConfirm.Text = "";        
        }
    }
}
