/*
 * Dialog that adds a patient group, or renames one when it is opened with the group's name. OK
 * performs the change in CUsrMgr at once; an empty name or one that is already taken is refused
 * with a message and the dialog stays open. NewGroup tells the caller the name after OK.
 */
using System;
using System.Windows.Forms;
using UserMgr;
using DmSpLocalizationMgr;

namespace Dravevex
{
    /// <summary>
    /// Group names reach CUsrMgr only through buttonOk_Click, and only after trimming and an
    /// emptiness check; every other path closes the dialog without changing any group.
    /// </summary>
    public class CAddGroupForm : CBaseForm
    {
        private Label labelGroupName;
        private TextBox textBoxGroupName;
        private Button buttonOk;
        private Button buttonCancel;
        /// <summary>
        /// The group being renamed; null when a new group is added.
        /// </summary>
        private string m_oldGroup = null;
        /// <summary>
        /// Written only after CUsrMgr accepts the name, so after Cancel or closing the window
        /// NewGroup still returns this initial value.
        /// </summary>
        private string m_newGroup = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null opens the dialog for a new group; a name opens it to rename that group.
        /// </summary>
        public CAddGroupForm(string oldGroup)
        {
            InitializeComponent();
            m_oldGroup = oldGroup;
            // A null oldGroup leaves the box blank, and a name pre-fills it so the user edits the
            // current name.
            textBoxGroupName.Text = oldGroup;
            // Runs after InitializeComponent because it sets fonts on controls that only exist
            // once the designer code has created them.
            InitFont();
        }

        public string NewGroup
        {
            get { return m_newGroup; }
        }

        protected override void InitMultiCtl()
        {
            // m_oldGroup is set in the constructor before the form loads, so the caption matches
            // the mode on the first call and on each language change.
            this.Text = DmLanguage.LoadString(m_oldGroup == null ? "add" : "rename");
            labelGroupName.Text = DmLanguage.LoadString("groupname");
            buttonOk.Text = DmLanguage.LoadString("ok");
            buttonCancel.Text = DmLanguage.LoadString("cancel");
        }

        private void InitFont()
        {
            labelGroupName.Font = DmFont.defaultFont_9F;
            buttonOk.Font = DmFont.defaultFont_9F;
            buttonCancel.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// The name is trimmed; CUsrMgr refuses a name that another group already has.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Trimming makes a name of only spaces count as empty; the trimmed text is also what
            // gets stored and returned.
            string name = textBoxGroupName.Text.Trim();
            if (name.Length == 0)
            {
                textBoxGroupName.Focus();
                MessageBox.Show(DmLanguage.LoadString("inputgroup"));
                return;
            }
            CUsrMgr usrMgr = new CUsrMgr();
            // Any nonzero result is shown with the group-exists message below, whether the call
            // added or renamed.
            int res = m_oldGroup == null ? usrMgr.AddGroup(name) : usrMgr.RenameGroup(m_oldGroup, name);
            if (res != 0)
            {
                textBoxGroupName.Focus();
                MessageBox.Show(DmLanguage.LoadString("groupexist"));
                return;
            }
            // Set before Close so the caller can read NewGroup as soon as ShowDialog returns OK.
            m_newGroup = name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a modal ShowDialog returns Cancel and the caller
            // makes no change.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton let Enter run buttonOk_Click and Esc run
        /// buttonCancel_Click; MaxLength caps names at 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGroupName = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoSize = true;
            this.labelGroupName.Location = new System.Drawing.Point(26, 19);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(53, 12);
            this.labelGroupName.TabIndex = 0;
            this.labelGroupName.Text = "分组名称";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Location = new System.Drawing.Point(28, 47);
            this.textBoxGroupName.MaxLength = 50;
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(408, 21);
            this.textBoxGroupName.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(277, 111);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(361, 111);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CAddGroupForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(455, 161);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxGroupName);
            this.Controls.Add(this.labelGroupName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAddGroupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAddGroupForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
