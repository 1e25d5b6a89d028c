/*
 * Lets the user create a new patient record or edit an existing one, saves it through CUsrMgr and
 * copies the chosen photo into the patient's data folder. On Load, InitData fills the fixed lists
 * and the date range, setUsrInfo loads a stored record when an id other than -1 was passed, and
 * InitFont applies fonts. Key filters keep height and weight numeric, their TextChanged handlers
 * recompute BMI, and the birth date drives the age box. Save validates names and ranges, builds a
 * UserInfo from the controls, adds or edits it, then places the photo; afterwards PatientId
 * reports the record's id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UserMgr;
using PubLib;
using System.IO;
using DmSpLocalizationMgr;

namespace Dravevex
{
    /// <summary>
    /// One dialog instance handles either add mode or edit mode, chosen by the id given to the
    /// constructor.
    /// </summary>
    public class UserInfoForm : CBaseForm
    {
        private TabControl tabControPersonal;
        private TabPage tabPagePersonalInfo;
        private TabPage tabPageContact;
        private TextBox textBoxReferId;
        private Label labelReferId;
        private TextBox textBoxGivenName;
        private Label labelGivenName;
        private RadioButton radioButtonFemale;
        private RadioButton radioButtonMale;
        private Label labelKg;
        private Label labelCm;
        private DateTimePicker dateTimePickerBirthday;
        private ComboBox comboBoxBlood;
        private Button buttonClear;
        private Button buttonAdd;
        private PictureBox pictureBoxPhoto;
        private Label labelPhoto;
        private Label labelBlood;
        private TextBox textBoxWeight;
        private Label labelWeight;
        private TextBox textBoxHeight;
        private Label labelHeight;
        private TextBox textBoxAge;
        private Label labelAge;
        private Label labelBirthday;
        private Label labelGender;
        private TextBox textBoxFamilyName;
        private Label labelFamilyName;
        private TextBox textBoxEmail;
        private Label labelEmail;
        private TextBox textBoxTelephone;
        private Label labelStreet;
        private Label labelTelephone;
        private Label labelPostCode;
        private TextBox textBoxPostCode;
        private TextBox textBoxContry;
        private Label labelContry;
        private TextBox textBoxProvince;
        private Label labelProvince;
        private Label labelCity;
        private TextBox textBoxCity;
        private Label labelUsrGroup;
        private ComboBox comboBoxUsrGroup;
        private Button buttonSave;
        private Button buttonCancel;
        private TextBox textBoxStreet;
        /// <summary>
        /// Path of the photo currently shown or picked; ClearPhoto blanks it, and Save stores only
        /// its file name.
        /// </summary>
        private string m_strPhoto = "";
        /// <summary>
        /// Path of the photo stored with the record when it was loaded; Save deletes that file when
        /// a different photo replaces it.
        /// </summary>
        private string m_srcPhoto = "";
        /// <summary>
        /// -1 means a new record; after an add it holds the id that the add produced.
        /// </summary>
        private int m_patientId = -1;
        /// <summary>
        /// Stays true unless setUsrInfo loads an existing record, and decides between AddOneUser
        /// and EditOneUser on save.
        /// </summary>
        private bool m_add = true;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read by the caller after the dialog closes to learn which record was created or edited.
        /// </summary>
        public int PatientId
        {
            get
            {
                return this.m_patientId;
            }
        }
        private Label label2;
        private Label label1;
        private Label labelW;
        private Label labelH;
        private Label labelBMI;
        private TextBox textBoxBMI;
        /// <summary>
        /// Inclusive limits checked on save; the maxima also bound typing in TextInput, and
        /// InitData shows all four in the range labels.
        /// </summary>
        private const int WeightMax = 500;
        private const int HeightMax = 250;
        private const int WeightMin = 5;
        private const int HeightMin = 30;
        /// <summary>
        /// Pass -1 to add a patient or an existing id to edit one; the Load handler is attached
        /// here so loading runs once the window is created.
        /// </summary>
        public UserInfoForm(int patientId)
        {
            InitializeComponent();
            m_patientId = patientId;
            this.Load += new EventHandler(UserInfoForm_Load);
        }

        /// <summary>
        /// InitData must run before setUsrInfo: the blood and group lists have to be filled before
        /// their text is set, and the picker's MinDate and MaxDate must be in place before a stored
        /// birth date is assigned to it.
        /// </summary>
        private void UserInfoForm_Load(object sender, EventArgs e)
        {
            InitData();
            setUsrInfo();
            InitFont();
        }
        /// <summary>
        /// Replaces the designer captions with localized strings; the BMI caption is the same in
        /// every language.
        /// </summary>
        protected override void InitMultiCtl()
        {
            Text = DmLanguage.LoadString("userinfo");
            labelUsrGroup.Text = DmLanguage.LoadString("group");
            tabPagePersonalInfo.Text = DmLanguage.LoadString("personal");
            labelFamilyName.Text = DmLanguage.LoadString("familyname");
            labelGivenName.Text = DmLanguage.LoadString("givenname");
            labelGender.Text = DmLanguage.LoadString("gender");
            radioButtonMale.Text = DmLanguage.LoadString("male");
            radioButtonFemale.Text = DmLanguage.LoadString("female");
            labelBirthday.Text = DmLanguage.LoadString("birth");
            labelReferId.Text = DmLanguage.LoadString("referid");
            labelAge.Text = DmLanguage.LoadString("age");
            labelHeight.Text = DmLanguage.LoadString("height");
            labelWeight.Text = DmLanguage.LoadString("weight");
            labelBMI.Text = "BMI";
            labelBlood.Text = DmLanguage.LoadString("blood");
            labelPhoto.Text = DmLanguage.LoadString("photo");
            buttonAdd.Text = DmLanguage.LoadString("add");
            buttonClear.Text = DmLanguage.LoadString("clear");
            tabPageContact.Text = DmLanguage.LoadString("contact");
            labelStreet.Text = DmLanguage.LoadString("street");
            labelCity.Text = DmLanguage.LoadString("city");
            labelProvince.Text = DmLanguage.LoadString("province");
            labelContry.Text = DmLanguage.LoadString("country");
            labelPostCode.Text = DmLanguage.LoadString("code");
            labelTelephone.Text = DmLanguage.LoadString("tel");
            labelEmail.Text = DmLanguage.LoadString("mail");
            buttonSave.Text = DmLanguage.LoadString("save");
            buttonCancel.Text = DmLanguage.LoadString("cancel");
        }
        /// <summary>
        /// Applies one shared font to the captions and buttons; the text boxes keep their designer
        /// fonts.
        /// </summary>
        private void InitFont()
        {
            labelUsrGroup.Font = DmFont.defaultFont_9F;
            tabControPersonal.Font = DmFont.defaultFont_9F;
            labelFamilyName.Font = DmFont.defaultFont_9F;
            labelGivenName.Font = DmFont.defaultFont_9F;
            labelGender.Font = DmFont.defaultFont_9F;
            radioButtonMale.Font = DmFont.defaultFont_9F;
            radioButtonFemale.Font = DmFont.defaultFont_9F;
            labelBirthday.Font = DmFont.defaultFont_9F;
            labelReferId.Font = DmFont.defaultFont_9F;
            labelAge.Font = DmFont.defaultFont_9F;
            labelHeight.Font = DmFont.defaultFont_9F;
            labelWeight.Font = DmFont.defaultFont_9F;
            labelBMI.Font = DmFont.defaultFont_9F;
            labelBlood.Font = DmFont.defaultFont_9F;
            labelPhoto.Font = DmFont.defaultFont_9F;
            buttonAdd.Font = DmFont.defaultFont_9F;
            buttonClear.Font = DmFont.defaultFont_9F;
            labelStreet.Font = DmFont.defaultFont_9F;
            labelCity.Font = DmFont.defaultFont_9F;
            labelProvince.Font = DmFont.defaultFont_9F;
            labelContry.Font = DmFont.defaultFont_9F;
            labelPostCode.Font = DmFont.defaultFont_9F;
            labelTelephone.Font = DmFont.defaultFont_9F;
            labelEmail.Font = DmFont.defaultFont_9F;
            buttonSave.Font = DmFont.defaultFont_9F;
            buttonCancel.Font = DmFont.defaultFont_9F;
        }
        private void InitData()
        {
            // The order here is the order shown, so a new record defaults to the first entry.
            object[] items = new object[] { "A", "B", "AB", "O" };
            comboBoxBlood.Items.AddRange(items);
            comboBoxBlood.SelectedIndex = 0;
            radioButtonMale.Checked = true;
            CUsrMgr usrMgr = new CUsrMgr();
            List<string> groupList = usrMgr.GetGroupList();
            foreach (var item in groupList)
            {
                // The stored group named "Default" is listed under its localized name; Save maps
                // that name back before adding.
                if (item == "Default")
                {
                    comboBoxUsrGroup.Items.Add(DmLanguage.LoadString("default"));
                }
                else
                {
                    comboBoxUsrGroup.Items.Add(item);
                }
            }
            if (comboBoxUsrGroup.Items.Count > 0)
            {
                comboBoxUsrGroup.SelectedIndex = 0;
            }

            dateTimePickerBirthday.Format = DateTimePickerFormat.Custom;
            dateTimePickerBirthday.CustomFormat = "yyyy/MM/dd";
            dateTimePickerBirthday.MinDate = new DateTime(1900, 1, 1);
            // Birth dates in the future cannot be picked, and none earlier than 1900.
            dateTimePickerBirthday.MaxDate = DateTime.Now;

            // Built from the constants so the hints always match the limits that Save enforces.
            labelW.Text = string.Format("({0}～{1})", WeightMin, WeightMax);
            labelH.Text = string.Format("({0}～{1})", HeightMin, HeightMax);
        }
        /// <summary>
        /// Fills the form from a stored record; it does nothing in add mode.
        /// </summary>
        private void setUsrInfo()
        {
            if (m_patientId == -1)
            {
                return;
            }
            m_add = false;
            CUsrMgr usrMgr = new CUsrMgr();
            string group = usrMgr.GetGroupById(m_patientId);
            comboBoxUsrGroup.Text = group;
            // The group is fixed while editing, so an edit never moves a record to another group.
            comboBoxUsrGroup.Enabled = false;

            UserInfo usrInfo = usrMgr.GetUserById(m_patientId);

            textBoxFamilyName.Text = usrInfo.FamilyName;
            textBoxGivenName.Text = usrInfo.GivenName;
            if (usrInfo.Gender == GENDER_E.GENDER_MALE)
            {
                radioButtonMale.Checked = true;
                radioButtonFemale.Checked = false;
            }
            else
            {
                radioButtonMale.Checked = false;
                radioButtonFemale.Checked = true;
            }
            // Stored dates whose year is not above CPubLib.MinYear() are not loaded, and the
            // picker keeps its current value.
            if (usrInfo.Birth.Year > CPubLib.MinYear())
            {
                dateTimePickerBirthday.Value = new DateTime(usrInfo.Birth.Year, usrInfo.Birth.Month, usrInfo.Birth.Day);
            }
            textBoxReferId.Text = usrInfo.ReferId;
            // Setting the picker above fires ValueChanged, which recomputes the age; this line
            // then puts back the stored age.
            textBoxAge.Text = usrInfo.Age.ToString();
            textBoxHeight.Text = CPubLib.IsZero(usrInfo.Height) ? string.Empty : usrInfo.Height.ToString();
            textBoxWeight.Text = CPubLib.IsZero(usrInfo.Weight) ? string.Empty : usrInfo.Weight.ToString();
            textBoxBMI.Text = CPubLib.IsZero(usrInfo.BMI) ? string.Empty : usrInfo.BMI.ToString();
            comboBoxBlood.Text = CUsrMgr.Blood(usrInfo.Blood);
            // The stored photo path is DataPath\group\patientId\photo file name.
            m_strPhoto = System.IO.Path.Combine(System.IO.Path.Combine(usrMgr.DataPath, group), System.IO.Path.Combine(usrInfo.PatientId.ToString(), usrInfo.Photo));
            m_srcPhoto = m_strPhoto;
            ShowPhoto();

            textBoxStreet.Text = usrInfo.Street;
            textBoxCity.Text = usrInfo.City;
            textBoxProvince.Text = usrInfo.Province;
            textBoxContry.Text = usrInfo.Country;
            textBoxPostCode.Text = usrInfo.Postcode;
            textBoxTelephone.Text = usrInfo.Telnum;
            textBoxEmail.Text = usrInfo.Email;
        }
        /// <summary>
        /// The dialog stays open on every failed check, because DialogResult is set only after all
        /// checks pass.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back, so a name made only of spaces counts as empty and
            // saved names carry no outer spaces.
            textBoxFamilyName.Text = textBoxFamilyName.Text.Trim();
            textBoxGivenName.Text = textBoxGivenName.Text.Trim();
            bool isFamilyEmpty = string.IsNullOrEmpty(textBoxFamilyName.Text);
            bool isGivenEmpty = string.IsNullOrEmpty(textBoxGivenName.Text);
            if (isFamilyEmpty || isGivenEmpty)
            {
                if (isFamilyEmpty)
                {
                    this.textBoxFamilyName.Focus();
                }
                else
                {
                    this.textBoxGivenName.Focus();
                }
                MessageBox.Show(DmLanguage.LoadString("inputname"));
                return;
            }
            Single val = 0;
            string tips = string.Empty;
            if (!string.IsNullOrEmpty(textBoxHeight.Text))
            {
                // Empty height or weight skips its check; otherwise the value must be a number
                // within the inclusive range, e.g. 25 cm and "abc" are refused and 170 cm is
                // accepted.
                if (!Single.TryParse(textBoxHeight.Text, out val) || val < HeightMin || val > HeightMax)
                {
                    textBoxHeight.Focus();
                    tips = string.Format(DmLanguage.LoadString("inputdata"), HeightMin, HeightMax);
                    MessageBox.Show(tips);
                    return;
                }
            }
            if (!string.IsNullOrEmpty(textBoxWeight.Text))
            {
                if (!Single.TryParse(textBoxWeight.Text, out val) || val < WeightMin || val > WeightMax)
                {
                    textBoxWeight.Focus();
                    tips = string.Format(DmLanguage.LoadString("inputdata"), WeightMin, WeightMax);
                    MessageBox.Show(tips);
                    return;
                }
            }
            // On a modal form, setting DialogResult closes the dialog once this handler returns.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            //save info to database
            CUsrMgr usrMgr = new CUsrMgr();
            UserInfo usrInfo = new UserInfo();
            usrInfo.FamilyName = textBoxFamilyName.Text;
            usrInfo.GivenName = textBoxGivenName.Text;
            if (radioButtonMale.Checked)
            {
                usrInfo.Gender = GENDER_E.GENDER_MALE;
            }
            else
            {
                usrInfo.Gender = GENDER_E.GENDER_FEMALE;
            }
            // Only the file name of the path is stored; an empty name records that there is no
            // photo.
            if (File.Exists(m_strPhoto))
            {
                usrInfo.Photo = Path.GetFileName(this.m_strPhoto);
            }
            else
            {
                usrInfo.Photo = "";
            }
            usrInfo.Birth.Year = (Int16)dateTimePickerBirthday.Value.Year;
            usrInfo.Birth.Month = (byte)dateTimePickerBirthday.Value.Month;
            usrInfo.Birth.Day = (byte)dateTimePickerBirthday.Value.Day;
            usrInfo.ReferId = textBoxReferId.Text;
            // Empty boxes are saved as 0, the same value setUsrInfo shows as empty.
            usrInfo.Age = textBoxAge.Text.Length == 0 ? 0 : Convert.ToInt32(textBoxAge.Text);
            usrInfo.Height = textBoxHeight.Text.Length == 0 ? 0 : Convert.ToSingle(textBoxHeight.Text);
            usrInfo.Weight = textBoxWeight.Text.Length == 0 ? 0 : Convert.ToSingle(textBoxWeight.Text);
            usrInfo.BMI = textBoxBMI.Text.Length == 0 ? 0 : Convert.ToSingle(textBoxBMI.Text);
            usrInfo.Blood = CUsrMgr.BloodT(comboBoxBlood.Text);
            usrInfo.Street = textBoxStreet.Text;
            usrInfo.City = textBoxCity.Text;
            usrInfo.Province = textBoxProvince.Text;
            usrInfo.Country = textBoxContry.Text;
            usrInfo.Postcode = textBoxPostCode.Text;
            usrInfo.Telnum = textBoxTelephone.Text;
            usrInfo.Email = textBoxEmail.Text;
            if (m_add)
            {
                if (comboBoxUsrGroup.Text == DmLanguage.LoadString("default"))
                {
                    usrMgr.AddOneUser("Default", usrInfo);
                    m_patientId = usrInfo.PatientId;
                }
                else
                {
                    usrMgr.AddOneUser(comboBoxUsrGroup.Text, usrInfo);
                    m_patientId = usrInfo.PatientId;
                }
            }
            else
            {
                usrInfo.PatientId = m_patientId;
                //update info to database
                usrMgr.EditOneUser(usrInfo);
            }
            #region save photo

            // Kept in a local because ClearPhoto below blanks m_strPhoto.
            String srcFile = m_strPhoto;
            String desPath = System.IO.Path.Combine(usrMgr.DataPath, System.IO.Path.Combine(usrMgr.GetGroupById(m_patientId), m_patientId.ToString()));
            // The photo is placed only if the patient folder already exists; this method never
            // creates it.
            if (File.Exists(srcFile) && Directory.Exists(desPath))
            {
                desPath = System.IO.Path.Combine(desPath, usrInfo.Photo);
                // E.g. stored ...\12\a.jpg with new pick b.jpg: desPath becomes ...\12\b.jpg,
                // a.jpg is deleted and b.jpg is copied in. If the stored photo was kept, srcFile
                // equals desPath and nothing is deleted or copied.
                if (File.Exists(m_srcPhoto) && m_srcPhoto != desPath)
                {
                    this.ClearPhoto();
                    File.Delete(m_srcPhoto);
                }
                // The comparison ignores case, as Windows paths do, so a file is never copied onto
                // itself.
                if (string.Compare(srcFile, desPath, true) != 0)
                {
                    this.ClearPhoto();
                    File.Copy(srcFile, desPath, true);
                }
            }

            #endregion
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Offers one filter, for bmp, jpg and png; the previous image is cleared only if a file is
        /// actually chosen.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "(*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ClearPhoto();
                m_strPhoto = openFileDialog.FileName;
                ShowPhoto();
            }
            openFileDialog.Dispose();
        }
        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearPhoto();
        }
        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed, so the image is copied
        /// into a new Bitmap and the original is disposed at once, which leaves the file free to be
        /// deleted or overwritten on save. A file that fails to load is logged and reported, its
        /// path is dropped so Save stores no photo, and the picture box keeps what it had.
        /// </summary>
        private void ShowPhoto()
        {
            if (File.Exists(m_strPhoto))
            {
                try
                {
                    Image img = Image.FromFile(m_strPhoto);
                    Bitmap bitmap = new Bitmap(img);
                    pictureBoxPhoto.Image = bitmap;
                    img.Dispose();
                }
                catch (System.Exception ex)
                {
                    m_strPhoto = "";
                    CPubLib.ExceptionLog(ex);
                    MessageBox.Show(DmLanguage.LoadString("imageerr"));
                }
            }
        }
        /// <summary>
        /// m_strPhoto is cleared only while an image is shown; once it is cleared, Save finds no
        /// file and stores an empty photo name.
        /// </summary>
        private void ClearPhoto()
        {
            if (pictureBoxPhoto.Image != null)
            {
                m_strPhoto = "";
                pictureBoxPhoto.Image.Dispose();
                pictureBoxPhoto.Image = null;
            }
        }
        /// <summary>
        /// Age is the difference in calendar years only, e.g. a birth date of 2000/12/31 checked in
        /// 2024 gives 24.
        /// </summary>
        private void dateTimePickerBirthday_ValueChanged(object sender, EventArgs e)
        {
            int iAge;
            iAge = DateTime.Now.Year - dateTimePickerBirthday.Value.Year;
            this.textBoxAge.Text = iAge.ToString();
        }

        private void textBoxHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextInput(e, textBoxHeight, HeightMax);
        }

        private void textBoxWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextInput(e, textBoxWeight, WeightMax);
        }

        /// <summary>
        /// The selection start and length are passed so CMyData.isFloatChar can judge the key
        /// against the text it would replace, and it writes the resulting value into v. A leading
        /// '.' is refused when the box already holds text. Keys other than backspace are also
        /// dropped when v exceeds max or is zero, e.g. a v of 251 for height. The minimum is not
        /// checked while typing, because entries such as "3" must be typeable on the way to "30";
        /// Save checks it.
        /// </summary>
        private void TextInput(KeyPressEventArgs e, TextBox textBox, int max)
        {
            int selection = 0;
            int selLength = 0;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                selection = textBox.SelectionStart;
                selLength = textBox.SelectionLength;
                if (e.KeyChar == '.' && selection == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            float v = 0;
            if (!CMyData.isFloatChar(e.KeyChar, selection, selLength, textBox.Text, ref v))
            {
                e.Handled = true;
            }
            else if (e.KeyChar != '\b')
            {
                if (v > max || CPubLib.IsZero(v))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only characters accepted by CMyData.isNumChar reach the postcode box.
        /// </summary>
        private void textBoxPostCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CMyData.isNumChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The telephone box uses the same digit filter as the postcode box.
        /// </summary>
        private void textBoxTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CMyData.isNumChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Height is typed in cm and divided by 100 to give metres, e.g. 70 kg at 175 cm gives 70 /
        /// 1.75 / 1.75 = 22.857, shown as "22.9". The result is shown only when both values are
        /// positive (text that is not a number, such as a lone ".", counts as 0), and BMI is
        /// emptied when either box is empty.
        /// </summary>
        private void textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxWeight.Text) && !string.IsNullOrEmpty(textBoxHeight.Text))
            {
                float height = float.TryParse(textBoxHeight.Text, out height) ? height / 100 : 0;
                float weight = float.TryParse(textBoxWeight.Text, out weight) ? weight : 0;
                if (height > 0 && weight > 0)
                {
                    float bmi = (weight) / (height) / (height);
                    textBoxBMI.Text = bmi.ToString("f1");
                }
            }
            if (string.IsNullOrEmpty(textBoxWeight.Text) || string.IsNullOrEmpty(textBoxHeight.Text))
            {
                textBoxBMI.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same calculation as the height handler, so a change to either box refreshes BMI.
        /// </summary>
        private void textBoxWeight_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxWeight.Text) && !string.IsNullOrEmpty(textBoxHeight.Text))
            {
                float height = float.TryParse(textBoxHeight.Text, out height) ? height / 100 : 0;
                float weight = float.TryParse(textBoxWeight.Text, out weight) ? weight : 0;
                if (height > 0 && weight > 0)
                {
                    float bmi = (weight) / (height) / (height);
                    textBoxBMI.Text = bmi.ToString("f1");
                }
            }
            if (string.IsNullOrEmpty(textBoxWeight.Text) || string.IsNullOrEmpty(textBoxHeight.Text))
            {
                textBoxBMI.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clicking blank space moves focus to the tab control, so no text box keeps the caret.
        /// </summary>
        private void tabPagePersonalInfo_Click(object sender, EventArgs e)
        {
            this.tabControPersonal.Focus();
        }

        private void UserInfoForm_Click(object sender, EventArgs e)
        {
            this.tabControPersonal.Focus();
        }

        /// <summary>
        /// Releases the designer components before the base form is disposed.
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
        /// Lays out both tabs and wires every event handler used above. The age and BMI boxes are
        /// disabled, so only code fills them, and height and weight are capped at 6 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboBoxUsrGroup = new System.Windows.Forms.ComboBox();
            this.labelUsrGroup = new System.Windows.Forms.Label();
            this.tabControPersonal = new System.Windows.Forms.TabControl();
            this.tabPagePersonalInfo = new System.Windows.Forms.TabPage();
            this.textBoxBMI = new System.Windows.Forms.TextBox();
            this.labelBMI = new System.Windows.Forms.Label();
            this.labelW = new System.Windows.Forms.Label();
            this.labelH = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxReferId = new System.Windows.Forms.TextBox();
            this.labelReferId = new System.Windows.Forms.Label();
            this.textBoxGivenName = new System.Windows.Forms.TextBox();
            this.labelGivenName = new System.Windows.Forms.Label();
            this.radioButtonFemale = new System.Windows.Forms.RadioButton();
            this.radioButtonMale = new System.Windows.Forms.RadioButton();
            this.labelKg = new System.Windows.Forms.Label();
            this.labelCm = new System.Windows.Forms.Label();
            this.dateTimePickerBirthday = new System.Windows.Forms.DateTimePicker();
            this.comboBoxBlood = new System.Windows.Forms.ComboBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.pictureBoxPhoto = new System.Windows.Forms.PictureBox();
            this.labelPhoto = new System.Windows.Forms.Label();
            this.labelBlood = new System.Windows.Forms.Label();
            this.textBoxWeight = new System.Windows.Forms.TextBox();
            this.labelWeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxAge = new System.Windows.Forms.TextBox();
            this.labelAge = new System.Windows.Forms.Label();
            this.labelBirthday = new System.Windows.Forms.Label();
            this.labelGender = new System.Windows.Forms.Label();
            this.textBoxFamilyName = new System.Windows.Forms.TextBox();
            this.labelFamilyName = new System.Windows.Forms.Label();
            this.tabPageContact = new System.Windows.Forms.TabPage();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.textBoxContry = new System.Windows.Forms.TextBox();
            this.labelContry = new System.Windows.Forms.Label();
            this.textBoxProvince = new System.Windows.Forms.TextBox();
            this.labelProvince = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxTelephone = new System.Windows.Forms.TextBox();
            this.labelStreet = new System.Windows.Forms.Label();
            this.labelTelephone = new System.Windows.Forms.Label();
            this.labelPostCode = new System.Windows.Forms.Label();
            this.textBoxPostCode = new System.Windows.Forms.TextBox();
            this.tabControPersonal.SuspendLayout();
            this.tabPagePersonalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.tabPageContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(481, 537);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(400, 537);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // comboBoxUsrGroup
            // 
            this.comboBoxUsrGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsrGroup.FormattingEnabled = true;
            this.comboBoxUsrGroup.Location = new System.Drawing.Point(126, 15);
            this.comboBoxUsrGroup.Name = "comboBoxUsrGroup";
            this.comboBoxUsrGroup.Size = new System.Drawing.Size(167, 20);
            this.comboBoxUsrGroup.TabIndex = 0;
            // 
            // labelUsrGroup
            // 
            this.labelUsrGroup.AutoSize = true;
            this.labelUsrGroup.Location = new System.Drawing.Point(8, 18);
            this.labelUsrGroup.Name = "labelUsrGroup";
            this.labelUsrGroup.Size = new System.Drawing.Size(65, 12);
            this.labelUsrGroup.TabIndex = 51;
            this.labelUsrGroup.Text = "用户分组：";
            // 
            // tabControPersonal
            // 
            this.tabControPersonal.Controls.Add(this.tabPagePersonalInfo);
            this.tabControPersonal.Controls.Add(this.tabPageContact);
            this.tabControPersonal.Location = new System.Drawing.Point(6, 57);
            this.tabControPersonal.Name = "tabControPersonal";
            this.tabControPersonal.SelectedIndex = 0;
            this.tabControPersonal.Size = new System.Drawing.Size(550, 474);
            this.tabControPersonal.TabIndex = 0;
            // 
            // tabPagePersonalInfo
            // 
            this.tabPagePersonalInfo.Controls.Add(this.textBoxBMI);
            this.tabPagePersonalInfo.Controls.Add(this.labelBMI);
            this.tabPagePersonalInfo.Controls.Add(this.labelW);
            this.tabPagePersonalInfo.Controls.Add(this.labelH);
            this.tabPagePersonalInfo.Controls.Add(this.label2);
            this.tabPagePersonalInfo.Controls.Add(this.label1);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxReferId);
            this.tabPagePersonalInfo.Controls.Add(this.labelReferId);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxGivenName);
            this.tabPagePersonalInfo.Controls.Add(this.labelGivenName);
            this.tabPagePersonalInfo.Controls.Add(this.radioButtonFemale);
            this.tabPagePersonalInfo.Controls.Add(this.radioButtonMale);
            this.tabPagePersonalInfo.Controls.Add(this.labelKg);
            this.tabPagePersonalInfo.Controls.Add(this.labelCm);
            this.tabPagePersonalInfo.Controls.Add(this.dateTimePickerBirthday);
            this.tabPagePersonalInfo.Controls.Add(this.comboBoxBlood);
            this.tabPagePersonalInfo.Controls.Add(this.buttonClear);
            this.tabPagePersonalInfo.Controls.Add(this.buttonAdd);
            this.tabPagePersonalInfo.Controls.Add(this.pictureBoxPhoto);
            this.tabPagePersonalInfo.Controls.Add(this.labelPhoto);
            this.tabPagePersonalInfo.Controls.Add(this.labelBlood);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxWeight);
            this.tabPagePersonalInfo.Controls.Add(this.labelWeight);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxHeight);
            this.tabPagePersonalInfo.Controls.Add(this.labelHeight);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxAge);
            this.tabPagePersonalInfo.Controls.Add(this.labelAge);
            this.tabPagePersonalInfo.Controls.Add(this.labelBirthday);
            this.tabPagePersonalInfo.Controls.Add(this.labelGender);
            this.tabPagePersonalInfo.Controls.Add(this.textBoxFamilyName);
            this.tabPagePersonalInfo.Controls.Add(this.labelFamilyName);
            this.tabPagePersonalInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPagePersonalInfo.Name = "tabPagePersonalInfo";
            this.tabPagePersonalInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePersonalInfo.Size = new System.Drawing.Size(542, 448);
            this.tabPagePersonalInfo.TabIndex = 0;
            this.tabPagePersonalInfo.Text = "个人信息";
            this.tabPagePersonalInfo.UseVisualStyleBackColor = true;
            this.tabPagePersonalInfo.Click += new System.EventHandler(this.tabPagePersonalInfo_Click);
            // 
            // textBoxBMI
            // 
            this.textBoxBMI.Enabled = false;
            this.textBoxBMI.Location = new System.Drawing.Point(143, 355);
            this.textBoxBMI.Name = "textBoxBMI";
            this.textBoxBMI.Size = new System.Drawing.Size(100, 21);
            this.textBoxBMI.TabIndex = 57;
            // 
            // labelBMI
            // 
            this.labelBMI.AutoSize = true;
            this.labelBMI.Location = new System.Drawing.Point(8, 358);
            this.labelBMI.Name = "labelBMI";
            this.labelBMI.Size = new System.Drawing.Size(35, 12);
            this.labelBMI.TabIndex = 56;
            this.labelBMI.Text = "BMI：";
            // 
            // labelW
            // 
            this.labelW.AutoSize = true;
            this.labelW.Location = new System.Drawing.Point(283, 320);
            this.labelW.Name = "labelW";
            this.labelW.Size = new System.Drawing.Size(47, 12);
            this.labelW.TabIndex = 55;
            this.labelW.Text = "(5-500)";
            // 
            // labelH
            // 
            this.labelH.AutoSize = true;
            this.labelH.Location = new System.Drawing.Point(283, 276);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(53, 12);
            this.labelH.TabIndex = 53;
            this.labelH.Text = "(30-250)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 52;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(283, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "*";
            // 
            // textBoxReferId
            // 
            this.textBoxReferId.Location = new System.Drawing.Point(143, 181);
            this.textBoxReferId.Name = "textBoxReferId";
            this.textBoxReferId.Size = new System.Drawing.Size(105, 21);
            this.textBoxReferId.TabIndex = 6;
            // 
            // labelReferId
            // 
            this.labelReferId.AutoSize = true;
            this.labelReferId.Location = new System.Drawing.Point(8, 184);
            this.labelReferId.Name = "labelReferId";
            this.labelReferId.Size = new System.Drawing.Size(53, 12);
            this.labelReferId.TabIndex = 49;
            this.labelReferId.Text = "参考ID：";
            // 
            // textBoxGivenName
            // 
            this.textBoxGivenName.Location = new System.Drawing.Point(143, 57);
            this.textBoxGivenName.Name = "textBoxGivenName";
            this.textBoxGivenName.Size = new System.Drawing.Size(134, 21);
            this.textBoxGivenName.TabIndex = 2;
            // 
            // labelGivenName
            // 
            this.labelGivenName.AutoSize = true;
            this.labelGivenName.Location = new System.Drawing.Point(8, 60);
            this.labelGivenName.Name = "labelGivenName";
            this.labelGivenName.Size = new System.Drawing.Size(29, 12);
            this.labelGivenName.TabIndex = 47;
            this.labelGivenName.Text = "名：";
            // 
            // radioButtonFemale
            // 
            this.radioButtonFemale.AutoSize = true;
            this.radioButtonFemale.Location = new System.Drawing.Point(213, 92);
            this.radioButtonFemale.Name = "radioButtonFemale";
            this.radioButtonFemale.Size = new System.Drawing.Size(35, 16);
            this.radioButtonFemale.TabIndex = 4;
            this.radioButtonFemale.TabStop = true;
            this.radioButtonFemale.Text = "女";
            this.radioButtonFemale.UseVisualStyleBackColor = true;
            // 
            // radioButtonMale
            // 
            this.radioButtonMale.AutoSize = true;
            this.radioButtonMale.Location = new System.Drawing.Point(143, 92);
            this.radioButtonMale.Name = "radioButtonMale";
            this.radioButtonMale.Size = new System.Drawing.Size(35, 16);
            this.radioButtonMale.TabIndex = 3;
            this.radioButtonMale.TabStop = true;
            this.radioButtonMale.Text = "男";
            this.radioButtonMale.UseVisualStyleBackColor = true;
            // 
            // labelKg
            // 
            this.labelKg.AutoSize = true;
            this.labelKg.Location = new System.Drawing.Point(254, 320);
            this.labelKg.Name = "labelKg";
            this.labelKg.Size = new System.Drawing.Size(17, 12);
            this.labelKg.TabIndex = 44;
            this.labelKg.Text = "kg";
            // 
            // labelCm
            // 
            this.labelCm.AutoSize = true;
            this.labelCm.Location = new System.Drawing.Point(254, 276);
            this.labelCm.Name = "labelCm";
            this.labelCm.Size = new System.Drawing.Size(17, 12);
            this.labelCm.TabIndex = 43;
            this.labelCm.Text = "cm";
            // 
            // dateTimePickerBirthday
            // 
            this.dateTimePickerBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBirthday.Location = new System.Drawing.Point(143, 132);
            this.dateTimePickerBirthday.Name = "dateTimePickerBirthday";
            this.dateTimePickerBirthday.ShowUpDown = true;
            this.dateTimePickerBirthday.Size = new System.Drawing.Size(134, 21);
            this.dateTimePickerBirthday.TabIndex = 5;
            this.dateTimePickerBirthday.TabStop = false;
            this.dateTimePickerBirthday.ValueChanged += new System.EventHandler(this.dateTimePickerBirthday_ValueChanged);
            // 
            // comboBoxBlood
            // 
            this.comboBoxBlood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBlood.FormattingEnabled = true;
            this.comboBoxBlood.Location = new System.Drawing.Point(143, 392);
            this.comboBoxBlood.Name = "comboBoxBlood";
            this.comboBoxBlood.Size = new System.Drawing.Size(105, 20);
            this.comboBoxBlood.TabIndex = 10;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(443, 245);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(60, 23);
            this.buttonClear.TabIndex = 12;
            this.buttonClear.Text = "清除";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(361, 245);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(60, 23);
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // pictureBoxPhoto
            // 
            this.pictureBoxPhoto.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxPhoto.Location = new System.Drawing.Point(339, 36);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(177, 194);
            this.pictureBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPhoto.TabIndex = 38;
            this.pictureBoxPhoto.TabStop = false;
            // 
            // labelPhoto
            // 
            this.labelPhoto.AutoSize = true;
            this.labelPhoto.Location = new System.Drawing.Point(337, 18);
            this.labelPhoto.Name = "labelPhoto";
            this.labelPhoto.Size = new System.Drawing.Size(29, 12);
            this.labelPhoto.TabIndex = 37;
            this.labelPhoto.Text = "相片";
            // 
            // labelBlood
            // 
            this.labelBlood.AutoSize = true;
            this.labelBlood.Location = new System.Drawing.Point(8, 395);
            this.labelBlood.Name = "labelBlood";
            this.labelBlood.Size = new System.Drawing.Size(41, 12);
            this.labelBlood.TabIndex = 36;
            this.labelBlood.Text = "血型：";
            // 
            // textBoxWeight
            // 
            this.textBoxWeight.Location = new System.Drawing.Point(143, 317);
            this.textBoxWeight.MaxLength = 6;
            this.textBoxWeight.Name = "textBoxWeight";
            this.textBoxWeight.Size = new System.Drawing.Size(105, 21);
            this.textBoxWeight.TabIndex = 9;
            this.textBoxWeight.TextChanged += new System.EventHandler(this.textBoxWeight_TextChanged);
            this.textBoxWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWeight_KeyPress);
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.Location = new System.Drawing.Point(8, 320);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(41, 12);
            this.labelWeight.TabIndex = 34;
            this.labelWeight.Text = "体重：";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(143, 273);
            this.textBoxHeight.MaxLength = 6;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(105, 21);
            this.textBoxHeight.TabIndex = 8;
            this.textBoxHeight.TextChanged += new System.EventHandler(this.textBoxHeight_TextChanged);
            this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHeight_KeyPress);
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(8, 276);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(41, 12);
            this.labelHeight.TabIndex = 32;
            this.labelHeight.Text = "身高：";
            // 
            // textBoxAge
            // 
            this.textBoxAge.Enabled = false;
            this.textBoxAge.Location = new System.Drawing.Point(143, 232);
            this.textBoxAge.Name = "textBoxAge";
            this.textBoxAge.Size = new System.Drawing.Size(105, 21);
            this.textBoxAge.TabIndex = 7;
            // 
            // labelAge
            // 
            this.labelAge.AutoSize = true;
            this.labelAge.Location = new System.Drawing.Point(8, 235);
            this.labelAge.Name = "labelAge";
            this.labelAge.Size = new System.Drawing.Size(41, 12);
            this.labelAge.TabIndex = 30;
            this.labelAge.Text = "年龄：";
            // 
            // labelBirthday
            // 
            this.labelBirthday.AutoSize = true;
            this.labelBirthday.Location = new System.Drawing.Point(8, 138);
            this.labelBirthday.Name = "labelBirthday";
            this.labelBirthday.Size = new System.Drawing.Size(65, 12);
            this.labelBirthday.TabIndex = 29;
            this.labelBirthday.Text = "出生日期：";
            // 
            // labelGender
            // 
            this.labelGender.AutoSize = true;
            this.labelGender.Location = new System.Drawing.Point(8, 94);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(41, 12);
            this.labelGender.TabIndex = 28;
            this.labelGender.Text = "性别：";
            // 
            // textBoxFamilyName
            // 
            this.textBoxFamilyName.Location = new System.Drawing.Point(143, 19);
            this.textBoxFamilyName.Name = "textBoxFamilyName";
            this.textBoxFamilyName.Size = new System.Drawing.Size(134, 21);
            this.textBoxFamilyName.TabIndex = 1;
            // 
            // labelFamilyName
            // 
            this.labelFamilyName.AutoSize = true;
            this.labelFamilyName.Location = new System.Drawing.Point(8, 22);
            this.labelFamilyName.Name = "labelFamilyName";
            this.labelFamilyName.Size = new System.Drawing.Size(29, 12);
            this.labelFamilyName.TabIndex = 26;
            this.labelFamilyName.Text = "姓：";
            // 
            // tabPageContact
            // 
            this.tabPageContact.Controls.Add(this.textBoxStreet);
            this.tabPageContact.Controls.Add(this.textBoxContry);
            this.tabPageContact.Controls.Add(this.labelContry);
            this.tabPageContact.Controls.Add(this.textBoxProvince);
            this.tabPageContact.Controls.Add(this.labelProvince);
            this.tabPageContact.Controls.Add(this.labelCity);
            this.tabPageContact.Controls.Add(this.textBoxCity);
            this.tabPageContact.Controls.Add(this.textBoxEmail);
            this.tabPageContact.Controls.Add(this.labelEmail);
            this.tabPageContact.Controls.Add(this.textBoxTelephone);
            this.tabPageContact.Controls.Add(this.labelStreet);
            this.tabPageContact.Controls.Add(this.labelTelephone);
            this.tabPageContact.Controls.Add(this.labelPostCode);
            this.tabPageContact.Controls.Add(this.textBoxPostCode);
            this.tabPageContact.Location = new System.Drawing.Point(4, 22);
            this.tabPageContact.Name = "tabPageContact";
            this.tabPageContact.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContact.Size = new System.Drawing.Size(542, 448);
            this.tabPageContact.TabIndex = 1;
            this.tabPageContact.Text = "联系方式";
            this.tabPageContact.UseVisualStyleBackColor = true;
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.Location = new System.Drawing.Point(117, 160);
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(349, 21);
            this.textBoxStreet.TabIndex = 15;
            // 
            // textBoxContry
            // 
            this.textBoxContry.Location = new System.Drawing.Point(117, 22);
            this.textBoxContry.Name = "textBoxContry";
            this.textBoxContry.Size = new System.Drawing.Size(190, 21);
            this.textBoxContry.TabIndex = 18;
            // 
            // labelContry
            // 
            this.labelContry.AutoSize = true;
            this.labelContry.Location = new System.Drawing.Point(6, 26);
            this.labelContry.Name = "labelContry";
            this.labelContry.Size = new System.Drawing.Size(41, 12);
            this.labelContry.TabIndex = 40;
            this.labelContry.Text = "国家：";
            // 
            // textBoxProvince
            // 
            this.textBoxProvince.Location = new System.Drawing.Point(117, 68);
            this.textBoxProvince.Name = "textBoxProvince";
            this.textBoxProvince.Size = new System.Drawing.Size(190, 21);
            this.textBoxProvince.TabIndex = 17;
            // 
            // labelProvince
            // 
            this.labelProvince.AutoSize = true;
            this.labelProvince.Location = new System.Drawing.Point(6, 72);
            this.labelProvince.Name = "labelProvince";
            this.labelProvince.Size = new System.Drawing.Size(41, 12);
            this.labelProvince.TabIndex = 38;
            this.labelProvince.Text = "省份：";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Location = new System.Drawing.Point(6, 118);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(41, 12);
            this.labelCity.TabIndex = 36;
            this.labelCity.Text = "城市：";
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(117, 114);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(190, 21);
            this.textBoxCity.TabIndex = 16;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(117, 252);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(190, 21);
            this.textBoxEmail.TabIndex = 21;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(6, 256);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(53, 12);
            this.labelEmail.TabIndex = 34;
            this.labelEmail.Text = "E-mail：";
            // 
            // textBoxTelephone
            // 
            this.textBoxTelephone.Location = new System.Drawing.Point(117, 206);
            this.textBoxTelephone.Name = "textBoxTelephone";
            this.textBoxTelephone.Size = new System.Drawing.Size(190, 21);
            this.textBoxTelephone.TabIndex = 20;
            this.textBoxTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTelephone_KeyPress);
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Location = new System.Drawing.Point(6, 164);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(41, 12);
            this.labelStreet.TabIndex = 29;
            this.labelStreet.Text = "街道：";
            // 
            // labelTelephone
            // 
            this.labelTelephone.AutoSize = true;
            this.labelTelephone.Location = new System.Drawing.Point(6, 210);
            this.labelTelephone.Name = "labelTelephone";
            this.labelTelephone.Size = new System.Drawing.Size(41, 12);
            this.labelTelephone.TabIndex = 32;
            this.labelTelephone.Text = "电话：";
            // 
            // labelPostCode
            // 
            this.labelPostCode.AutoSize = true;
            this.labelPostCode.Location = new System.Drawing.Point(6, 302);
            this.labelPostCode.Name = "labelPostCode";
            this.labelPostCode.Size = new System.Drawing.Size(41, 12);
            this.labelPostCode.TabIndex = 28;
            this.labelPostCode.Text = "邮编：";
            // 
            // textBoxPostCode
            // 
            this.textBoxPostCode.Location = new System.Drawing.Point(117, 298);
            this.textBoxPostCode.Name = "textBoxPostCode";
            this.textBoxPostCode.Size = new System.Drawing.Size(190, 21);
            this.textBoxPostCode.TabIndex = 19;
            this.textBoxPostCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPostCode_KeyPress);
            // 
            // UserInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 572);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.comboBoxUsrGroup);
            this.Controls.Add(this.labelUsrGroup);
            this.Controls.Add(this.tabControPersonal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserForm";
            this.Click += new System.EventHandler(this.UserInfoForm_Click);
            this.tabControPersonal.ResumeLayout(false);
            this.tabPagePersonalInfo.ResumeLayout(false);
            this.tabPagePersonalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
            this.tabPageContact.ResumeLayout(false);
            this.tabPageContact.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
