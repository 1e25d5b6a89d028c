/*
 * Shows a modal picker: the group names from a CUsrMgr fill the combo box, and choosing a group
 * fills the list view with that group's users. Opening a user, by button or double-click, takes
 * the selected row's index, fetches the same group's users again, stores that user's PatientId,
 * and closes with DialogResult.OK. The row index maps to the list position only because both
 * fetches return the users in the same order. A mouse-down handler keeps the last clicked row
 * selected when empty space is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using UserMgr;

namespace Dravevex
{
    /// <summary>
    /// 用户列表窗口类
    /// </summary>
    public class UserListForm : CBaseForm
    {
        private Label labelUsrGroup;
        private ListView listViewUsrList;
        private Button buttonOpen;
        private Button buttonCancel;
        private Label labelUsrList;
        private ComboBox comboBoxUsrGroup;
        private ColumnHeader headFamilyName;
        private ColumnHeader headGivenName;
        private ColumnHeader headReferId;
        private ColumnHeader headGender;
        private ColumnHeader headAge;

        /// <summary>
        /// 用户索引号
        /// </summary>
        public int UsrId
        {
            // Stays 0 unless OpenOneUser ran, so callers should read it only after the dialog
            // returns DialogResult.OK.
            get { return m_usrId; }
        }

        private UserMgr.CUsrMgr m_usrMgr = new UserMgr.CUsrMgr();    //用户管理对象
        /// <summary>
        /// Kept in the same order as the combo box items, so comboBoxUsrGroup.SelectedIndex indexes
        /// straight into this list.
        /// </summary>
        private List<string> m_groupList = new List<string>();      //组名列表
        /// <summary>
        /// The last row hit by a mouse-down; it is used to restore the selection after a click on
        /// empty space.
        /// </summary>
        private ListViewItem m_selectItem = null;                   //当前被选中项

        private int m_usrId = 0;                                    //用户索引号

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserListForm()
        {
            InitializeComponent();
            listViewUsrList.MouseDown += new MouseEventHandler(listViewUsrList_MouseDown);         
            // Must follow InitializeComponent because it fills the controls. Setting SelectedIndex
            // to 0 there raises SelectedIndexChanged, which loads the first group's users.
            InitData();
            InitFont();
        }

        private void listViewUsrList_MouseDown(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null when the point is not over a row.
            ListViewItem item = listViewUsrList.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                if (m_selectItem != null)
                {
                    // Reselects the last clicked row, so a click on blank space still leaves a row
                    // selected for the Open button.
                    m_selectItem.Selected = true;
                    m_selectItem.Focused = false;
                }
            }
            else
            {
                m_selectItem = item;
            }
        }
        /// <summary>
        /// Replaces the designer's default texts with strings for the current language, looked up
        /// by key.
        /// </summary>
        protected override void InitMultiCtl()
        {
            this.Text = DmSpLocalizationMgr.DmLanguage.LoadString("openuser");
            this.labelUsrGroup.Text = DmSpLocalizationMgr.DmLanguage.LoadString("group");
            this.labelUsrList.Text = DmSpLocalizationMgr.DmLanguage.LoadString("userlist");
            this.buttonOpen.Text = DmSpLocalizationMgr.DmLanguage.LoadString("open");
            this.buttonCancel.Text = DmSpLocalizationMgr.DmLanguage.LoadString("cancel");
            this.headFamilyName.Text = DmSpLocalizationMgr.DmLanguage.LoadString("familyname");
            this.headGivenName.Text = DmSpLocalizationMgr.DmLanguage.LoadString("givenname");
            this.headReferId.Text = DmSpLocalizationMgr.DmLanguage.LoadString("referid");
            this.headGender.Text = DmSpLocalizationMgr.DmLanguage.LoadString("gender");
            this.headAge.Text = DmSpLocalizationMgr.DmLanguage.LoadString("age");
        }

        private void InitFont()
        {
            this.labelUsrGroup.Font = DmFont.defaultFont_9F;
            this.labelUsrList.Font = DmFont.defaultFont_9F;
            this.buttonOpen.Font = DmFont.defaultFont_9F;
            this.buttonCancel.Font = DmFont.defaultFont_9F;
            this.listViewUsrList.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// 初始化窗口数据
        /// </summary>
        private void InitData()
        {
            m_groupList = m_usrMgr.GetGroupList();                      //群组初始化
            foreach (string strGroup in m_groupList)
            {
                comboBoxUsrGroup.Items.Add(strGroup);
            }

            // With no groups, no index is set and the list stays empty, so Open only shows the
            // "chooseuser" message.
            if (comboBoxUsrGroup.Items.Count > 0)
            {
                comboBoxUsrGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 打开按钮被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Guards OpenOneUser, which reads SelectedItems[0] and would fail on an empty
            // selection.
            if (listViewUsrList.SelectedItems.Count == 0)
            {
                MessageBox.Show(DmSpLocalizationMgr.DmLanguage.LoadString("chooseuser"));
            }
            else
                OpenOneUser();
        }

        /// <summary>
        /// 取消按钮被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, closing without setting DialogResult gives the
            // caller Cancel, never OK.
            Close();
        }


        /// <summary>
        /// 用户分组下拉菜单索引改变事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxUsrGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            setListData(comboBoxUsrGroup.SelectedIndex);
        }

        private void setListData(int index)
        {
            //获取选中用户组的用户列表信息
            listViewUsrList.Items.Clear();
            // For example, with groups ["A","B"] and index 1, the rows come from the users of "B".
            // Each row's text is the family name, and the four subitems follow the column order.
            List<UserInfo> usrList = m_usrMgr.GetUserInGroup(m_groupList[index]);
            foreach (UserInfo item in usrList)
            {
	            ListViewItem lv1 = new ListViewItem();
	            lv1.Text = item.FamilyName;
	            lv1.SubItems.Add(item.GivenName);
	            lv1.SubItems.Add(item.ReferId);
	            // CUsrMgr.Gender turns the stored gender value into a key, which is then localized
	            // like the other labels.
	            lv1.SubItems.Add(DmSpLocalizationMgr.DmLanguage.LoadString(CUsrMgr.Gender(item.Gender)));
	            lv1.SubItems.Add(item.Age.ToString());
	            listViewUsrList.Items.Add(lv1);
            }
        }

        /// <summary>
        /// 用户列表双击事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewUsrList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenOneUser();
        }

        /// <summary>
        /// 打开用户
        /// </summary>
        private void OpenOneUser()
        {
            // With MultiSelect off there is at most one selected row. For example, selecting the
            // third row gives index 2, and the ID is read from usrList[2].
            int index = listViewUsrList.SelectedItems[0].Index;

            // Fetches the users again instead of keeping the earlier list, so it relies on the
            // same group and order as setListData.
            List<UserInfo> usrList = m_usrMgr.GetUserInGroup(m_groupList[comboBoxUsrGroup.SelectedIndex]);

            m_usrId = usrList[index].PatientId;

            // OK tells the caller that UsrId now holds the chosen patient.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region 窗口设计相关

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container if it was created, then lets the base form release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 方法设计
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUsrGroup = new System.Windows.Forms.Label();
            this.listViewUsrList = new System.Windows.Forms.ListView();
            this.headFamilyName = new System.Windows.Forms.ColumnHeader();
            this.headGivenName = new System.Windows.Forms.ColumnHeader();
            this.headReferId = new System.Windows.Forms.ColumnHeader();
            this.headGender = new System.Windows.Forms.ColumnHeader();
            this.headAge = new System.Windows.Forms.ColumnHeader();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelUsrList = new System.Windows.Forms.Label();
            this.comboBoxUsrGroup = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelUsrGroup
            // 
            this.labelUsrGroup.AutoSize = true;
            this.labelUsrGroup.Location = new System.Drawing.Point(12, 12);
            this.labelUsrGroup.Name = "labelUsrGroup";
            this.labelUsrGroup.Size = new System.Drawing.Size(53, 12);
            this.labelUsrGroup.TabIndex = 0;
            this.labelUsrGroup.Text = "用户分组";
            // 
            // listViewUsrList
            // 
            this.listViewUsrList.AutoArrange = false;
            this.listViewUsrList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headFamilyName,
            this.headGivenName,
            this.headReferId,
            this.headGender,
            this.headAge});
            this.listViewUsrList.FullRowSelect = true;
            this.listViewUsrList.GridLines = true;
            this.listViewUsrList.Location = new System.Drawing.Point(14, 70);
            this.listViewUsrList.MultiSelect = false;
            this.listViewUsrList.Name = "listViewUsrList";
            this.listViewUsrList.Size = new System.Drawing.Size(643, 393);
            this.listViewUsrList.TabIndex = 1;
            this.listViewUsrList.UseCompatibleStateImageBehavior = false;
            this.listViewUsrList.View = System.Windows.Forms.View.Details;
            this.listViewUsrList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewUsrList_MouseDoubleClick);
            // 
            // headFamilyName
            // 
            this.headFamilyName.Text = "姓";
            this.headFamilyName.Width = 100;
            // 
            // headGivenName
            // 
            this.headGivenName.Text = "名";
            this.headGivenName.Width = 100;
            // 
            // headReferId
            // 
            this.headReferId.Text = "参考ID";
            this.headReferId.Width = 100;
            // 
            // headGender
            // 
            this.headGender.Text = "性别";
            this.headGender.Width = 100;
            // 
            // headAge
            // 
            this.headAge.Text = "年龄";
            this.headAge.Width = 100;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(501, 471);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 2;
            this.buttonOpen.Text = "打开";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(582, 471);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelUsrList
            // 
            this.labelUsrList.AutoSize = true;
            this.labelUsrList.Location = new System.Drawing.Point(12, 45);
            this.labelUsrList.Name = "labelUsrList";
            this.labelUsrList.Size = new System.Drawing.Size(53, 12);
            this.labelUsrList.TabIndex = 5;
            this.labelUsrList.Text = "用户列表";
            // 
            // comboBoxUsrGroup
            // 
            this.comboBoxUsrGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsrGroup.FormattingEnabled = true;
            this.comboBoxUsrGroup.Location = new System.Drawing.Point(104, 9);
            this.comboBoxUsrGroup.Name = "comboBoxUsrGroup";
            this.comboBoxUsrGroup.Size = new System.Drawing.Size(172, 20);
            this.comboBoxUsrGroup.TabIndex = 6;
            this.comboBoxUsrGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxUsrGroup_SelectedIndexChanged);
            // 
            // UserListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 506);
            this.Controls.Add(this.comboBoxUsrGroup);
            this.Controls.Add(this.labelUsrList);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.listViewUsrList);
            this.Controls.Add(this.labelUsrGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserListForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
                
        #endregion
        private IContainer components = null;
    }
}
