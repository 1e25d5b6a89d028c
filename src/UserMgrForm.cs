/*
 * Runs a dialog that shows the patient groups held by CUsrMgr with their member counts, lists the
 * patients of the group last clicked, and lets the user add, rename and delete groups and move or
 * delete patients. Each action creates a fresh CUsrMgr or CDateMgr, so the form keeps only three
 * things of its own: the list rows, the name of the current group and the data path read at start.
 * The count column is not reloaded after a move or delete; it is adjusted by hand. A newly chosen
 * data path is only recorded when picked, and the group folders are copied from the old root when
 * the window closes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PubLib;
using UserMgr;
using DmSpLocalizationMgr;

namespace Dravevex
{
    /// <summary>
    /// The dialog's state is split between the two list views and three fields. Patient rows are
    /// identified by the text of their third column, which holds the patient ID, and group rows by
    /// their name text.
    /// </summary>
    public class UserMgrForm : CBaseForm
    {
        /// <summary>
        /// Raised with no arguments after a patient and their recordings are deleted. It is invoked
        /// without a null check, so a handler must be attached before a deletion can succeed.
        /// </summary>
        public event SetDelegate _setDelegate;

        /// <summary>
        /// Name of the group whose patients are listed. The move and delete handlers treat it as
        /// the group of the selected patient when they adjust counts.
        /// </summary>
        private string m_groupName = "";
        /// <summary>
        /// Data path read when the form was built. At close it is compared with the text box to
        /// decide whether group folders need copying.
        /// </summary>
        private string m_pathSrc = "";
        /// <summary>
        /// Last row hit by a mouse press in either list view; both lists share it. It is selected
        /// again when a press misses every row.
        /// </summary>
        private ListViewItem m_selectItem = null;

        private System.ComponentModel.IContainer components = null;

        public UserMgrForm()
        {
            InitializeComponent();

            //! 使用MouseUp事件，会丢失一次鼠标按键响应. 当鼠标点击选项时，会触发num--！
            listViewUsrGroup.MouseDown += new MouseEventHandler(listViewUsrGroup_MouseDown);
            listViewUsrInfo.MouseDown += new MouseEventHandler(listViewUsrInfo_MouseDown);

            // InitData must come after InitializeComponent because it fills controls created
            // there.
            InitData();
            InitFont();
        }

        private void listViewUsrInfo_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewMouseDown(listViewUsrInfo, e);
        }

        private void listViewUsrGroup_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewMouseDown(listViewUsrGroup, e);
        }

        private void ListViewMouseDown(ListView listview, MouseEventArgs e)
        {
            // GetItemAt returns null for a press on empty space. In that case the remembered row
            // is selected again, so the list is not left without a selection, which
            // listViewUsrGroup_MouseClick relies on.
            ListViewItem item = listview.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                if (null != m_selectItem)
                {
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
        /// Replaces the fixed captions set in InitializeComponent with strings looked up by key.
        /// Both delete buttons share one key.
        /// </summary>
        protected override void InitMultiCtl()
        {
            this.Text = DmLanguage.LoadString("groupmanage");
            groupBoxSavePath.Text            = DmLanguage.LoadString("savepath");
            groupBoxUsrGroup.Text            = DmLanguage.LoadString("group");
            buttonAddGroup.Text              = DmLanguage.LoadString("add");
            buttonDelGroup.Text              = DmLanguage.LoadString("delete");
            buttonRenameGroup.Text           = DmLanguage.LoadString("rename");
            headGroupName.Text               = DmLanguage.LoadString("groupname");
            headPatientNum.Text              = DmLanguage.LoadString("usernum");
            groupBoxUsrInfo.Text             = DmLanguage.LoadString("userinfo");
            buttonMoveToGroup.Text           = DmLanguage.LoadString("movetogroup");
            buttonDelUsr.Text                = DmLanguage.LoadString("delete");
            buttonClose.Text                 = DmLanguage.LoadString("close");
            headFamilyName.Text              = DmLanguage.LoadString("familyname");
            headGivenName.Text               = DmLanguage.LoadString("givenname");
            headPatientId.Text               = DmLanguage.LoadString("userid");
            headGender.Text                  = DmLanguage.LoadString("gender");
            headAge.Text                     = DmLanguage.LoadString("age");
        }

        private void InitFont()
        {
            groupBoxSavePath.Font = DmFont.defaultFont_9F;
            groupBoxUsrGroup.Font = DmFont.defaultFont_9F;
            buttonAddGroup.Font = DmFont.defaultFont_9F;
            buttonDelGroup.Font = DmFont.defaultFont_9F;
            buttonRenameGroup.Font = DmFont.defaultFont_9F;
            listViewUsrGroup.Font = DmFont.defaultFont_9F;
            groupBoxUsrInfo.Font = DmFont.defaultFont_9F;
            buttonMoveToGroup.Font = DmFont.defaultFont_9F;
            buttonDelUsr.Font = DmFont.defaultFont_9F;
            buttonClose.Font = DmFont.defaultFont_9F;
            listViewUsrInfo.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// Reads the data path and the group list, then adds one row per group. Each row's count
        /// comes from its own GetUserInGroup call, so a group with five patients shows "5".
        /// </summary>
        private void InitData()
        {
            CUsrMgr usrMgr = new CUsrMgr();
            textBoxSavePath.Text = usrMgr.DataPath;
            m_pathSrc = usrMgr.DataPath;
            List<String> grouplist = usrMgr.GetGroupList();
            foreach (String group in grouplist)
            {
                List<UserInfo> userInfosInGroup = usrMgr.GetUserInGroup(group);
                ListViewItem lv = new ListViewItem();
                if (("Default" == group))
                {
                    lv.Text = "Default";
                }
                else
                {
                    lv.Text = group;
                }
                lv.SubItems.Add(userInfosInGroup.Count.ToString());
                listViewUsrGroup.Items.Add(lv);
            }

            // The loop leaves m_groupName holding the last group's name; for example, groups
            // Default, A, B give B. It indexes grouplist by row, which relies on the rows having
            // been added in the same order to an empty list. The patient list stays empty until a
            // group row is clicked.
            if (0 < listViewUsrGroup.Items.Count)
            {
                listViewUsrInfo.Items.Clear();
                for (int i = 0; i < listViewUsrGroup.Items.Count; i++)
                {
                    m_groupName = grouplist[i];
                }
            }
        }

        /// <summary>
        /// Appends the patients of m_groupName without clearing first, so calling it twice lists
        /// each patient twice.
        /// </summary>
        private void initListData()
        {
            CUsrMgr uMgr = new CUsrMgr();
            List<UserInfo> userInfosInGroup = uMgr.GetUserInGroup(m_groupName);

            foreach (UserInfo uInfo in userInfosInGroup)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = uInfo.FamilyName;
                lv.SubItems.Add(uInfo.GivenName);
                lv.SubItems.Add(uInfo.PatientId.ToString());
                lv.SubItems.Add(DmLanguage.LoadString(CUsrMgr.Gender(uInfo.Gender)));
                lv.SubItems.Add(uInfo.Age.ToString());
                listViewUsrInfo.Items.Add(lv);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only records the chosen folder in CUsrMgr and shows the value read back from it. No
        /// files are copied here; that happens in UserMgrForm_FormClosed, which compares against
        /// m_pathSrc. Cancelling the dialog changes nothing.
        /// </summary>
        private void buttonSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = textBoxSavePath.Text;
            DialogResult res = dialog.ShowDialog();
            if (DialogResult.OK != res)
            {
                return;
            }

            CUsrMgr um = new CUsrMgr();
            um.DataPath = dialog.SelectedPath;
            textBoxSavePath.Text = um.DataPath;
        }

        /// <summary>
        /// Passing null opens the dialog for a new name. On OK, this form only appends a row with a
        /// count of 0 and does not call CUsrMgr itself.
        /// </summary>
        private void buttonAddGroup_Click(object sender, EventArgs e)
        {
            CAddGroupForm addDlg = new CAddGroupForm(null);
            DialogResult dlgres = addDlg.ShowDialog();
            if (DialogResult.OK != dlgres)
            {
                return;
            }

            ListViewItem lv = new ListViewItem();
            lv.Text = addDlg.NewGroup;
            lv.SubItems.Add("0");
            listViewUsrGroup.Items.Add(lv);
        }

        private void buttonDelGroup_Click(object sender, EventArgs e)
        {
            if (listViewUsrGroup.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("choosegroup"));
                return;
            }

            string delName = listViewUsrGroup.SelectedItems[0].Text;
            // The Default group is matched by its exact row text and can never be deleted here.
            if ("Default" == delName)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("cannotdelgroup"));
                return;
            }

            CMessageBox msgBox = new CMessageBox();
            DialogResult dlgres = msgBox.ShowDialog();
            if (DialogResult.OK != dlgres)
            {
                // Declining the confirmation deselects the group row, however it was selected.
                listViewUsrGroup.SelectedItems[0].Selected = false;
                return;
            }

            CUsrMgr uMgr = new CUsrMgr();
            // Members are read before DelGroup runs, so their recordings can be removed by ID
            // afterwards. A nonzero result from DelGroup leaves both lists and all recordings as
            // they were.
            List<UserInfo> userinfo = uMgr.GetUserInGroup(delName);
            int res = uMgr.DelGroup(delName);
            if (0 == res)
            {
                CDateMgr dMgr = new CDateMgr();
                foreach (UserInfo uInfo in userinfo)
                {
                    dMgr.DelDate(uInfo.PatientId, true);
                }

                DelSelGroup();

                listViewUsrInfo.Items.Clear();
            }
        }

        private void buttonRenameGroup_Click(object sender, EventArgs e)
        {
            if (listViewUsrGroup.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("choosegroup"));
                return;
            }

            // Same guards as for deleting a group. The dialog opens with the old name, and on OK
            // only the row text is changed here, and m_groupName if it named the renamed group.
            if (listViewUsrGroup.SelectedItems[0].Text == "Default")
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("cannotrenamegroup"));
                return;
            }

            string oldGroup = listViewUsrGroup.SelectedItems[0].Text;
            CAddGroupForm aform = new CAddGroupForm(oldGroup);
            DialogResult res = aform.ShowDialog();
            if (DialogResult.OK != res)
            {
                return;
            }

            listViewUsrGroup.SelectedItems[0].Text = aform.NewGroup;
            if (m_groupName == oldGroup)
            {
                m_groupName = aform.NewGroup;
            }
        }

        private void buttonMoveToGroup_Click(object sender, EventArgs e)
        {
            // A move needs at least one other group to go to; with a single group row, the handler
            // stops here.
            if (listViewUsrGroup.Items.Count <= 1)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("groupnotenough"));
                return;
            }

            if (listViewUsrInfo.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("chooseuser"));
                return;
            }

            // The patient ID is parsed from the third column. The dialog is given this ID and the
            // current group, and on OK its NewGroup names the target group.
            int userid = System.Convert.ToInt32(listViewUsrInfo.SelectedItems[0].SubItems[2].Text);
            CMoveGroupForm mform = new CMoveGroupForm(m_groupName, userid);
            DialogResult res = mform.ShowDialog();
            if (DialogResult.OK != res)
            {
                return;
            }

            //将用户转移到其他组
            IncUsrNum(mform.NewGroup);
            // Counts are adjusted by hand. Moving one patient from Default (3) to A (1) leaves
            // Default at 2 and A at 2. The row is then removed because the patient no longer
            // belongs to the shown group.
            DecUsrNum(m_groupName);

            //将此用户从list信息中删除
            DelSelUser();
        }

        private void buttonDelUsr_Click(object sender, EventArgs e)
        {
            if (listViewUsrInfo.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("chooseuser"));
                return;
            }

            DialogResult res = System.Windows.Forms.MessageBox.Show(DmLanguage.LoadString("suretodeluser"),
                DmLanguage.LoadString("deluser"), MessageBoxButtons.YesNo);
            if (DialogResult.No == res)
            {
                listViewUsrInfo.SelectedItems[0].Selected = false;
                return;
            }

            int userid = System.Convert.ToInt32(listViewUsrInfo.SelectedItems[0].SubItems[2].Text);

            CUsrMgr uMgr = new CUsrMgr();
            // DelOneUser returning 0 is taken as success. Only then are the recordings removed,
            // the row dropped, the group count reduced and _setDelegate raised. Any other result
            // changes nothing on screen.
            int delUsrResult = uMgr.DelOneUser(userid);
            if(0 == delUsrResult)
            {
                CDateMgr dmMgr = new CDateMgr();
                dmMgr.DelDate(userid, true);

                DelSelUser();
                //刷新分组下的用户数量
                DecUsrNum(m_groupName);

                _setDelegate();
            }

        }

        /// <summary>
        /// Finds the first row whose name equals group and adds one to its count column. If no row
        /// matches, nothing changes.
        /// </summary>
        private void IncUsrNum(string group)
        {
            foreach (ListViewItem item in listViewUsrGroup.Items)
            {
                if (item.Text == group)
                {
                    string num = item.SubItems[1].Text;
                    int intNum = Convert.ToInt32(num);
                    item.SubItems[1].Text = (intNum + 1).ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of IncUsrNum: the count text in column 1 is parsed, reduced by one and written
        /// back to the first matching row.
        /// </summary>
        private void DecUsrNum(string group)
        {
            foreach (ListViewItem item in listViewUsrGroup.Items)
            {
                if (item.Text == group)
                {
                    string num = item.SubItems[1].Text;
                    int intNum = Convert.ToInt32(num);
                    item.SubItems[1].Text = (intNum - 1).ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the patient list for m_groupName from CUsrMgr. The column order must stay in
        /// step with the headers, because the move and delete handlers read the patient ID from
        /// SubItems[2].
        /// </summary>
        private void setListData()
        {
            listViewUsrInfo.Items.Clear();
            CUsrMgr uMgr = new CUsrMgr();
            List<UserInfo> userInfosInGroup = uMgr.GetUserInGroup(m_groupName);

            foreach (UserInfo uInfo in userInfosInGroup)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = uInfo.FamilyName;
                lv.SubItems.Add(uInfo.GivenName);
                lv.SubItems.Add(uInfo.PatientId.ToString());
                // The gender code is mapped to a language key by CUsrMgr.Gender and then
                // translated, so the cell holds display text, not the code.
                lv.SubItems.Add(DmLanguage.LoadString(CUsrMgr.Gender(uInfo.Gender)));
                lv.SubItems.Add(uInfo.Age.ToString());
                listViewUsrInfo.Items.Add(lv);
            }
        }

        /// <summary>
        /// Removes every selected group row. Each pass takes SelectedItems[0] rather than
        /// enumerating a collection that shrinks, and with MultiSelect off the loop runs at most
        /// once.
        /// </summary>
        private void DelSelGroup()
        {
            while (0 != listViewUsrGroup.SelectedItems.Count)
            {
                listViewUsrGroup.Items.Remove(listViewUsrGroup.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Same pattern for the patient list. It removes only rows, never stored data.
        /// </summary>
        private void DelSelUser()
        {
            while (0 != listViewUsrInfo.SelectedItems.Count)
            {
                listViewUsrInfo.Items.Remove(listViewUsrInfo.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Makes the clicked group current and reloads its patients. It reads SelectedItems[0], so
        /// it depends on a row being selected when the click arrives.
        /// </summary>
        private void listViewUsrGroup_MouseClick(object sender, MouseEventArgs e)
        {
            m_groupName = listViewUsrGroup.SelectedItems[0].Text;
            setListData();
        }

        /// <summary>
        /// Runs after the window has closed. Nothing is copied if the path text still equals
        /// m_pathSrc or if the old folder no longer exists.
        /// </summary>
        private void UserMgrForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //始路径与目标路径不同
            if (m_pathSrc == textBoxSavePath.Text)
            {
                return;
            }

            //如果之前的路径不存在，则不做迁移操作。
            if (!Directory.Exists(m_pathSrc))
            {
                return;
            }

            // Each group named by GetGroupList is copied from the old root to the new one; for
            // example, D:\Data\A goes to E:\Sleep\A. Groups without a folder under the old root
            // are skipped.
            CUsrMgr uMgr = new CUsrMgr();
            List<string> groupList = uMgr.GetGroupList();
            string srcGroupPath, desGroupPath;
            foreach (string g in groupList)
            {
                srcGroupPath = Path.Combine(m_pathSrc, g);
                desGroupPath = Path.Combine(textBoxSavePath.Text, g);
                //不存在则继续循环复制
                if (!Directory.Exists(srcGroupPath))
                {
                    continue;
                }
                CMyFile.CopyDirectory(srcGroupPath, desGroupPath);
            }
        }

        private void listViewUsrGroup_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListViewWidthChange(e);
        }

        private void listViewUsrInfo_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListViewWidthChange(e);
        }

        /// <summary>
        /// Enforces a 60-pixel minimum column width in both lists. A drag to 40 is cancelled, so
        /// the column keeps its width.
        /// </summary>
        private void ListViewWidthChange(ColumnWidthChangingEventArgs e)
        {
            if (e.NewWidth < 60)
            {
                e.NewWidth = 60;
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. Both lists are detail views with full-row, single selection.
        /// The path box is disabled, so the data path can only change through the folder dialog.
        /// The group list's MouseClick is wired here, while both MouseDown handlers are attached in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            buttonClose = new System.Windows.Forms.Button();
            groupBoxUsrInfo = new System.Windows.Forms.GroupBox();
            buttonDelUsr = new System.Windows.Forms.Button();
            listViewUsrInfo = new System.Windows.Forms.ListView();
            headFamilyName = new System.Windows.Forms.ColumnHeader();
            headGivenName = new System.Windows.Forms.ColumnHeader();
            headPatientId = new System.Windows.Forms.ColumnHeader();
            headGender = new System.Windows.Forms.ColumnHeader();
            headAge = new System.Windows.Forms.ColumnHeader();
            buttonMoveToGroup = new System.Windows.Forms.Button();
            groupBoxUsrGroup = new System.Windows.Forms.GroupBox();
            buttonRenameGroup = new System.Windows.Forms.Button();
            buttonDelGroup = new System.Windows.Forms.Button();
            buttonAddGroup = new System.Windows.Forms.Button();
            listViewUsrGroup = new System.Windows.Forms.ListView();
            headGroupName = new System.Windows.Forms.ColumnHeader();
            headPatientNum = new System.Windows.Forms.ColumnHeader();
            groupBoxSavePath = new System.Windows.Forms.GroupBox();
            buttonSavePath = new System.Windows.Forms.Button();
            textBoxSavePath = new System.Windows.Forms.TextBox();
            groupBoxUsrInfo.SuspendLayout();
            groupBoxUsrGroup.SuspendLayout();
            groupBoxSavePath.SuspendLayout();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.Location = new System.Drawing.Point(653, 606);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 7;
            buttonClose.Text = "关闭";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new System.EventHandler(buttonClose_Click);
            // 
            // groupBoxUsrInfo
            // 
            groupBoxUsrInfo.Controls.Add(buttonDelUsr);
            groupBoxUsrInfo.Controls.Add(listViewUsrInfo);
            groupBoxUsrInfo.Controls.Add(buttonMoveToGroup);
            groupBoxUsrInfo.Location = new System.Drawing.Point(12, 251);
            groupBoxUsrInfo.Name = "groupBoxUsrInfo";
            groupBoxUsrInfo.Size = new System.Drawing.Size(716, 345);
            groupBoxUsrInfo.TabIndex = 5;
            groupBoxUsrInfo.TabStop = false;
            groupBoxUsrInfo.Text = "用户信息";
            // 
            // buttonDelUsr
            // 
            buttonDelUsr.Location = new System.Drawing.Point(635, 133);
            buttonDelUsr.Name = "buttonDelUsr";
            buttonDelUsr.Size = new System.Drawing.Size(75, 23);
            buttonDelUsr.TabIndex = 6;
            buttonDelUsr.Text = "删除";
            buttonDelUsr.UseVisualStyleBackColor = true;
            buttonDelUsr.Click += new System.EventHandler(buttonDelUsr_Click);
            // 
            // listViewUsrInfo
            // 
            listViewUsrInfo.AutoArrange = false;
            listViewUsrInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { headFamilyName, headGivenName, headPatientId, headGender, headAge });
            listViewUsrInfo.FullRowSelect = true;
            listViewUsrInfo.GridLines = true;
            listViewUsrInfo.Location = new System.Drawing.Point(13, 20);
            listViewUsrInfo.MultiSelect = false;
            listViewUsrInfo.Name = "listViewUsrInfo";
            listViewUsrInfo.Size = new System.Drawing.Size(616, 319);
            listViewUsrInfo.TabIndex = 3;
            listViewUsrInfo.UseCompatibleStateImageBehavior = false;
            listViewUsrInfo.View = System.Windows.Forms.View.Details;
            listViewUsrInfo.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(listViewUsrInfo_ColumnWidthChanging);
            // 
            // headFamilyName
            // 
            headFamilyName.Text = "姓";
            headFamilyName.Width = 150;
            // 
            // headGivenName
            // 
            headGivenName.Text = "名";
            headGivenName.Width = 150;
            // 
            // headPatientId
            // 
            headPatientId.Text = "用户ID";
            headPatientId.Width = 150;
            // 
            // headGender
            // 
            headGender.Text = "性别";
            headGender.Width = 80;
            // 
            // headAge
            // 
            headAge.Text = "年龄";
            headAge.Width = 90;
            // 
            // buttonMoveToGroup
            // 
            buttonMoveToGroup.Location = new System.Drawing.Point(635, 87);
            buttonMoveToGroup.Name = "buttonMoveToGroup";
            buttonMoveToGroup.Size = new System.Drawing.Size(75, 23);
            buttonMoveToGroup.TabIndex = 5;
            buttonMoveToGroup.Text = "移到分组";
            buttonMoveToGroup.UseVisualStyleBackColor = true;
            buttonMoveToGroup.Click += new System.EventHandler(buttonMoveToGroup_Click);
            // 
            // groupBoxUsrGroup
            // 
            groupBoxUsrGroup.Controls.Add(buttonRenameGroup);
            groupBoxUsrGroup.Controls.Add(buttonDelGroup);
            groupBoxUsrGroup.Controls.Add(buttonAddGroup);
            groupBoxUsrGroup.Controls.Add(listViewUsrGroup);
            groupBoxUsrGroup.Location = new System.Drawing.Point(12, 65);
            groupBoxUsrGroup.Name = "groupBoxUsrGroup";
            groupBoxUsrGroup.Size = new System.Drawing.Size(716, 180);
            groupBoxUsrGroup.TabIndex = 4;
            groupBoxUsrGroup.TabStop = false;
            groupBoxUsrGroup.Text = "用户分组";
            // 
            // buttonRenameGroup
            // 
            buttonRenameGroup.Location = new System.Drawing.Point(635, 139);
            buttonRenameGroup.Name = "buttonRenameGroup";
            buttonRenameGroup.Size = new System.Drawing.Size(75, 23);
            buttonRenameGroup.TabIndex = 4;
            buttonRenameGroup.Text = "重命名";
            buttonRenameGroup.UseVisualStyleBackColor = true;
            buttonRenameGroup.Click += new System.EventHandler(buttonRenameGroup_Click);
            // 
            // buttonDelGroup
            // 
            buttonDelGroup.Location = new System.Drawing.Point(635, 93);
            buttonDelGroup.Name = "buttonDelGroup";
            buttonDelGroup.Size = new System.Drawing.Size(75, 23);
            buttonDelGroup.TabIndex = 3;
            buttonDelGroup.Text = "删除";
            buttonDelGroup.UseVisualStyleBackColor = true;
            buttonDelGroup.Click += new System.EventHandler(buttonDelGroup_Click);
            // 
            // buttonAddGroup
            // 
            buttonAddGroup.Location = new System.Drawing.Point(635, 51);
            buttonAddGroup.Name = "buttonAddGroup";
            buttonAddGroup.Size = new System.Drawing.Size(75, 23);
            buttonAddGroup.TabIndex = 2;
            buttonAddGroup.Text = "添加";
            buttonAddGroup.UseVisualStyleBackColor = true;
            buttonAddGroup.Click += new System.EventHandler(buttonAddGroup_Click);
            // 
            // listViewUsrGroup
            // 
            listViewUsrGroup.AutoArrange = false;
            listViewUsrGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { headGroupName, headPatientNum });
            listViewUsrGroup.FullRowSelect = true;
            listViewUsrGroup.GridLines = true;
            listViewUsrGroup.Location = new System.Drawing.Point(13, 20);
            listViewUsrGroup.MultiSelect = false;
            listViewUsrGroup.Name = "listViewUsrGroup";
            listViewUsrGroup.Size = new System.Drawing.Size(616, 142);
            listViewUsrGroup.TabIndex = 2;
            listViewUsrGroup.UseCompatibleStateImageBehavior = false;
            listViewUsrGroup.View = System.Windows.Forms.View.Details;
            listViewUsrGroup.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(listViewUsrGroup_ColumnWidthChanging);
            listViewUsrGroup.MouseClick += new MouseEventHandler(this.listViewUsrGroup_MouseClick);
            // 
            // headGroupName
            // 
            headGroupName.Text = "分组名称";
            headGroupName.Width = 500;
            // 
            // headPatientNum
            // 
            headPatientNum.Text = "用户数量";
            headPatientNum.Width = 115;
            // 
            // groupBoxSavePath
            // 
            groupBoxSavePath.Controls.Add(buttonSavePath);
            groupBoxSavePath.Controls.Add(textBoxSavePath);
            groupBoxSavePath.Location = new System.Drawing.Point(12, 6);
            groupBoxSavePath.Name = "groupBoxSavePath";
            groupBoxSavePath.Size = new System.Drawing.Size(716, 53);
            groupBoxSavePath.TabIndex = 1;
            groupBoxSavePath.TabStop = false;
            groupBoxSavePath.Text = "保存路径";
            // 
            // buttonSavePath
            // 
            buttonSavePath.Location = new System.Drawing.Point(635, 20);
            buttonSavePath.Name = "buttonSavePath";
            buttonSavePath.Size = new System.Drawing.Size(75, 23);
            buttonSavePath.TabIndex = 1;
            buttonSavePath.Text = "...";
            buttonSavePath.UseVisualStyleBackColor = true;
            buttonSavePath.Click += new System.EventHandler(buttonSavePath_Click);
            // 
            // textBoxSavePath
            // 
            textBoxSavePath.Enabled = false;
            textBoxSavePath.Location = new System.Drawing.Point(13, 20);
            textBoxSavePath.Name = "textBoxSavePath";
            textBoxSavePath.Size = new System.Drawing.Size(616, 21);
            textBoxSavePath.TabIndex = 0;
            // 
            // UserMgrForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(740, 641);
            Controls.Add(buttonClose);
            Controls.Add(groupBoxUsrInfo);
            Controls.Add(groupBoxUsrGroup);
            Controls.Add(groupBoxSavePath);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserMgrForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "UserMgrForm";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(UserMgrForm_FormClosed);
            groupBoxUsrInfo.ResumeLayout(false);
            groupBoxUsrGroup.ResumeLayout(false);
            groupBoxSavePath.ResumeLayout(false);
            groupBoxSavePath.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Holds the pending data path. The closing handler compares this text, not CUsrMgr, with
        /// m_pathSrc.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSavePath;
        private System.Windows.Forms.GroupBox groupBoxSavePath;
        private System.Windows.Forms.Button buttonSavePath;
        private System.Windows.Forms.ListView listViewUsrGroup;
        private System.Windows.Forms.ListView listViewUsrInfo;
        private System.Windows.Forms.GroupBox groupBoxUsrGroup;
        private System.Windows.Forms.Button buttonRenameGroup;
        private System.Windows.Forms.Button buttonDelGroup;
        private System.Windows.Forms.Button buttonAddGroup;
        private System.Windows.Forms.GroupBox groupBoxUsrInfo;
        private System.Windows.Forms.Button buttonDelUsr;
        private System.Windows.Forms.Button buttonMoveToGroup;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ColumnHeader headGroupName;
        private System.Windows.Forms.ColumnHeader headPatientNum;
        private System.Windows.Forms.ColumnHeader headFamilyName;
        private System.Windows.Forms.ColumnHeader headGivenName;
        private System.Windows.Forms.ColumnHeader headPatientId;
        private System.Windows.Forms.ColumnHeader headGender;
        private System.Windows.Forms.ColumnHeader headAge;

        #endregion
    }
}
