/*
 * Patients and groups through the forms as the program joins them: each test points the store at
 * a fresh data folder, drives the forms' handlers and reads the store and the folders back.
 * Modal windows the handlers open are answered from a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DmSpLocalizationMgr;
using UserMgr;
using Xunit;
using static Dravevex.Tests.CTestAccess;

namespace Dravevex.Tests
{
    /// <summary>
    /// Each test starts with the store beside the program deleted and the data path set to a new
    /// random temp folder. Dispose removes the store, that folder and the same path with "2"
    /// appended, which NewDataFolderReceivesTheGroupsOnClose creates as its new data folder.
    /// </summary>
    public class UserTests : IDisposable
    {
        /// <summary>
        /// This is the one patient store beside the program that all tests share. Deleting it
        /// before and after each test keeps patients from one test out of the next.
        /// </summary>
        private static readonly string m_store = Path.Combine(PubLib.CPubLib.GetBaseDirectory(), "Users.xml");
        private readonly string m_data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public UserTests()
        {
            File.Delete(m_store);
            // Later CUsrMgr instances, in the tests and in the forms, read this same path. The
            // last test checks DataPath on a fresh instance and relies on that.
            new CUsrMgr().DataPath = m_data;
        }

        public void Dispose()
        {
            File.Delete(m_store);
            foreach (string dir in new[] { m_data, m_data + "2" })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// Finds a control by its field name and sets its text. Control's Text covers text boxes
        /// and any other control alike.
        /// </summary>
        private static void Set(object form, string box, string text)
        {
            Field<Control>(form, box).Text = text;
        }

        /// <summary>
        /// Fills what a save needs and sets the photo path that the file dialog would set, then
        /// presses Save. The height of 170 lies inside the form's 30 to 250 range. AddPatient
        /// passes an empty photo and still gets a stored patient.
        /// </summary>
        private static void SavePatient(Form form, string photo)
        {
            Set(form, "textBoxFamilyName", "Zhang");
            Set(form, "textBoxGivenName", "San");
            Set(form, "textBoxHeight", "170");
            form.GetType().GetField("m_strPhoto", Any).SetValue(form, photo);
            Click(form, "buttonSave_Click");
        }

        /// <summary>
        /// The id -1 opens the form for a new patient. Its PatientId holds the stored id once Save
        /// has run.
        /// </summary>
        private static int AddPatient()
        {
            using (UserInfoForm form = new UserInfoForm(-1))
            {
                form.Show();
                SavePatient(form, "");
                return form.PatientId;
            }
        }

        /// <summary>
        /// Returns the texts of one column for every row, in list order. Column 0 is the item's own
        /// text.
        /// </summary>
        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void NewPatientWithPhotoIsListedAndOpened()
        {
            // The photo must exist on disk before Save, because the save copies it into the
            // patient's folder.
            Directory.CreateDirectory(m_data);
            string photo = Path.Combine(m_data, "face.png");
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                bmp.Save(photo);
            }
            int id;
            using (CDravevex main = new CDravevex())
            {
                main.Show();
                // CreateOneUser opens the patient form modally. Modal fills in that form and saves
                // it, and afterwards the main window has the new patient open.
                Modal(main, "CreateOneUser", f => SavePatient(f, photo));
                id = main.PatientId;
                Assert.EndsWith(": Zhang San", Field<Label>(main, "labelUser").Text);
            }
            // The record keeps only the photo's file name. The file itself sits in the patient's
            // folder under its group.
            Assert.Equal("face.png", new CUsrMgr().GetUserById(id).Photo);
            Assert.True(File.Exists(Path.Combine(m_data, "Default", id.ToString(), "face.png")));
            using (UserListForm form = new UserListForm())
            {
                form.Show();
                ListView rows = Field<ListView>(form, "listViewUsrList");
                Assert.Equal(new[] { "Zhang" }, Column(rows, 0));
                // Open acts on the selected row and hands back its id through UsrId with an OK
                // result.
                rows.Items[0].Selected = true;
                Click(form, "buttonOpen_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(id, form.UsrId);
            }
        }

        [Fact]
        public void EditChangesTheStoredRecord()
        {
            int id = AddPatient();
            using (UserInfoForm form = new UserInfoForm(id))
            {
                form.Show();
                // The edit form loads the stored record, so the height saved as 170 shows again.
                Assert.Equal("170", Field<TextBox>(form, "textBoxHeight").Text);
                Set(form, "textBoxFamilyName", "Zhao");
                Set(form, "textBoxCity", "Wuhan");
                Click(form, "buttonSave_Click");
            }
            UserInfo info = new CUsrMgr().GetUserById(id);
            // Height comes back as a float. The given name, which was not touched, keeps its
            // value, and the edit leaves the patient in Default.
            Assert.Equal(new object[] { "Zhao", "San", "Wuhan", 170f }, new object[] { info.FamilyName, info.GivenName, info.City, info.Height });
            Assert.Equal("Default", new CUsrMgr().GetGroupById(id));
        }

        [Fact]
        public void RefusedInputsLeaveTheStoreAsItWas()
        {
            // Each refused save shows a message box, and ok closes it. The string Modal returns is
            // compared with the message text.
            Action<Form> ok = f => f.DialogResult = DialogResult.OK;
            using (UserInfoForm form = new UserInfoForm(-1))
            {
                form.Show();
                // With every field still empty, the name message is the one shown.
                Assert.Equal(DmLanguage.LoadString("inputname"), Modal(form, "buttonSave_Click", ok));
                Set(form, "textBoxFamilyName", "Zhang");
                Set(form, "textBoxGivenName", "San");
                Set(form, "textBoxHeight", "25");
                // A height of 25 lies below the range of 30 to 250 given in the message.
                Assert.Equal(string.Format(DmLanguage.LoadString("inputdata"), 30, 250), Modal(form, "buttonSave_Click", ok));
                // PatientId stays -1 as long as nothing has been stored.
                Assert.Equal(-1, form.PatientId);
            }
            // The refusals stored nothing, so Default holds no patient.
            Assert.Empty(new CUsrMgr().GetUserInGroup("Default"));
            using (CAddGroupForm form = new CAddGroupForm(null))
            {
                form.Show();
                Assert.Equal(DmLanguage.LoadString("inputgroup"), Modal(form, "buttonOk_Click", ok));
                Set(form, "textBoxGroupName", "Default");
                // Both an empty name and the existing Default name are refused, and the form stays
                // open for another try.
                Assert.Equal(DmLanguage.LoadString("groupexist"), Modal(form, "buttonOk_Click", ok));
                Assert.True(form.Visible);
            }
            using (UserMgrForm form = new UserMgrForm())
            {
                form.Show();
                Field<ListView>(form, "listViewUsrGroup").Items[0].Selected = true;
                Assert.Equal(DmLanguage.LoadString("cannotdelgroup"), Modal(form, "buttonDelGroup_Click", ok));
            }
            // The store also refuses to delete Default and returns nonzero, and the group list
            // still holds only Default.
            Assert.NotEqual(0, new CUsrMgr().DelGroup("Default"));
            Assert.Equal(new[] { "Default" }, new CUsrMgr().GetGroupList());
        }

        [Fact]
        public void HeightOrWeightThatIsNoNumberIsRefused()
        {
            Action<Form> ok = f => f.DialogResult = DialogResult.OK;
            using (UserInfoForm form = new UserInfoForm(-1))
            {
                form.Show();
                Set(form, "textBoxFamilyName", "Zhang");
                Set(form, "textBoxGivenName", "San");
                Set(form, "textBoxWeight", "70");
                // The point left when the digits of "1.7" are deleted.
                Set(form, "textBoxHeight", ".");
                // A lone point is not a number, so it gets the same height range message as a
                // value out of range.
                Assert.Equal(string.Format(DmLanguage.LoadString("inputdata"), 30, 250), Modal(form, "buttonSave_Click", ok));
                Set(form, "textBoxHeight", "170");
                Set(form, "textBoxWeight", "abc");
                // Weight is checked against its own range of 5 to 500.
                Assert.Equal(string.Format(DmLanguage.LoadString("inputdata"), 5, 500), Modal(form, "buttonSave_Click", ok));
                Assert.Equal(-1, form.PatientId);
            }
            Assert.Empty(new CUsrMgr().GetUserInGroup("Default"));
        }

        [Fact]
        public void GroupIsAddedRenamedFilledAndDeleted()
        {
            int id = AddPatient();
            using (CDravevex main = new CDravevex())
            {
                main.Show();
                // The main window has the patient open, so the end of the test can check that it
                // closes it.
                main.OpenPatient(id);
                using (UserMgrForm form = new UserMgrForm())
                {
                    form.Show();
                    ListView groups = Field<ListView>(form, "listViewUsrGroup");
                    Modal(form, "buttonAddGroup_Click", f => { Set(f, "textBoxGroupName", " Ward "); Click(f, "buttonOk_Click"); });
                    // The new group is listed second, after Default.
                    groups.Items[1].Selected = true;
                    Modal(form, "buttonRenameGroup_Click", f => { Set(f, "textBoxGroupName", "Ward 3"); Click(f, "buttonOk_Click"); });
                    groups.Items[0].Selected = true;
                    // The click on Default fills the patient list with its patient.
                    Click(form, "listViewUsrGroup_MouseClick");
                    Field<ListView>(form, "listViewUsrInfo").Items[0].Selected = true;
                    // OK with the dialog's preset choice moves the patient into Ward 3, as the
                    // checks below show.
                    Modal(form, "buttonMoveToGroup_Click", f => Click(f, "buttonOk_Click"));
                    Assert.Equal(new[] { "Default", "Ward 3" }, Column(groups, 0));
                    // The second column holds each group's patient count.
                    Assert.Equal(new[] { "0", "1" }, Column(groups, 1));
                    Assert.Equal("Ward 3", new CUsrMgr().GetGroupById(id));
                    Assert.True(Directory.Exists(Path.Combine(m_data, "Ward 3", id.ToString())));
                    // The move also moves the patient's folder under the new group's folder.
                    Assert.False(Directory.Exists(Path.Combine(m_data, "Default", id.ToString())));
                    groups.Items[1].Selected = true;
                    // Deleting a group that still holds a patient also removes that patient's
                    // record and folder.
                    Modal(form, "buttonDelGroup_Click", f => f.DialogResult = DialogResult.OK);
                    Assert.Equal(new[] { "Default" }, Column(groups, 0));
                }
                Assert.Equal(new[] { "Default" }, new CUsrMgr().GetGroupList());
                Assert.Null(new CUsrMgr().GetUserById(id));
                Assert.False(Directory.Exists(Path.Combine(m_data, "Ward 3")));
                // The main window closes its open patient when the group went with it.
                Modal(main, "menuGroup_Click", f => f.Close());
                Assert.Equal(-1, main.PatientId);
            }
        }

        [Fact]
        public void RenamedGroupStaysTheListedOne()
        {
            int first = AddPatient();
            int second = AddPatient();
            new CUsrMgr().AddGroup("Ward");
            new CUsrMgr().MoveUsrGroup(first, "Ward");
            new CUsrMgr().MoveUsrGroup(second, "Ward");
            using (UserMgrForm form = new UserMgrForm())
            {
                form._setDelegate += () => { };
                form.Show();
                ListView groups = Field<ListView>(form, "listViewUsrGroup");
                ListView users = Field<ListView>(form, "listViewUsrInfo");
                groups.Items[1].Selected = true;
                // Ward, listed second, is clicked so that both of its patients are listed.
                Click(form, "listViewUsrGroup_MouseClick");
                Modal(form, "buttonRenameGroup_Click", f => { Set(f, "textBoxGroupName", "Ward 3"); Click(f, "buttonOk_Click"); });
                users.Items[0].Selected = true;
                string[] offered = null;
                Modal(form, "buttonMoveToGroup_Click", f => { offered = Field<ComboBox>(f, "comboBoxGroupList").Items.Cast<string>().ToArray(); Click(f, "buttonOk_Click"); });
                // The move dialog leaves out the group that is shown, so after the rename Ward 3
                // is still the listed group and only Default is offered.
                Assert.Equal(new[] { "Default" }, offered);
                users.Items[0].Selected = true;
                Modal(form, "buttonDelUsr_Click", f => f.DialogResult = DialogResult.Yes);
                // One patient was moved to Default and the other deleted, so the counts read 1 for
                // Default and 0 for Ward 3.
                Assert.Equal(new[] { "1", "0" }, Column(groups, 1));
            }
        }

        [Fact]
        public void DeletedPatientLosesRecordAndFolder()
        {
            int id = AddPatient();
            int raised = 0;
            using (UserMgrForm form = new UserMgrForm())
            {
                form._setDelegate += () => raised++;
                form.Show();
                Field<ListView>(form, "listViewUsrGroup").Items[0].Selected = true;
                Click(form, "listViewUsrGroup_MouseClick");
                Field<ListView>(form, "listViewUsrInfo").Items[0].Selected = true;
                Modal(form, "buttonDelUsr_Click", f => f.DialogResult = DialogResult.Yes);
            }
            // _setDelegate is raised once for the one deletion.
            Assert.Equal(1, raised);
            Assert.Null(new CUsrMgr().GetUserById(id));
            // The delete removes both the record and the patient's folder under its group.
            Assert.False(Directory.Exists(Path.Combine(m_data, "Default", id.ToString())));
        }

        [Fact]
        public void DeclinedDeletesKeepAndDeselectTheirRow()
        {
            int id = AddPatient();
            new CUsrMgr().AddGroup("Ward");
            using (UserMgrForm form = new UserMgrForm())
            {
                form.Show();
                ListView groups = Field<ListView>(form, "listViewUsrGroup");
                ListView users = Field<ListView>(form, "listViewUsrInfo");
                // Chosen with the arrow keys, no row pressed with the mouse yet.
                groups.Items[1].Selected = true;
                Modal(form, "buttonDelGroup_Click", f => f.DialogResult = DialogResult.Cancel);
                // The declined delete keeps the group and clears its selection.
                Assert.False(groups.Items[1].Selected);
                // Default clicked with the mouse, its patient chosen with the arrow keys.
                Rectangle row = groups.Items[0].Bounds;
                // The mouse press is made at a point inside the bounds of Default's row.
                Call(form, "listViewUsrGroup_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 5, 0));
                groups.Items[0].Selected = true;
                Click(form, "listViewUsrGroup_MouseClick");
                users.Items[0].Selected = true;
                Modal(form, "buttonDelUsr_Click", f => f.DialogResult = DialogResult.No);
                Assert.False(users.Items[0].Selected);
                // Only the declined patient row loses its selection. The group that was clicked
                // with the mouse stays selected.
                Assert.True(groups.Items[0].Selected);
            }
            Assert.Equal(new[] { "Default", "Ward" }, new CUsrMgr().GetGroupList());
            Assert.NotNull(new CUsrMgr().GetUserById(id));
        }

        [Fact]
        public void NewDataFolderReceivesTheGroupsOnClose()
        {
            int id = AddPatient();
            string newPath = m_data + "2";
            Directory.CreateDirectory(newPath);
            using (UserMgrForm form = new UserMgrForm())
            {
                form.Show();
                // The folder the user browses to in the folder dialog.
                Set(form, "textBoxSavePath", newPath);
                // The text box already holds the new folder, so the dialog is only answered with
                // OK.
                Modal(form, "buttonSavePath_Click", f => f.DialogResult = DialogResult.OK);
                // Nothing is copied into the new folder until the form closes.
                Assert.False(Directory.Exists(Path.Combine(newPath, "Default")));
                form.Close();
            }
            Assert.Equal(newPath, new CUsrMgr().DataPath);
            // Closing stores the new path, which a fresh CUsrMgr reads back, and copies the groups
            // with the patient's folder into it.
            Assert.True(Directory.Exists(Path.Combine(newPath, "Default", id.ToString())));
        }
    }
}
