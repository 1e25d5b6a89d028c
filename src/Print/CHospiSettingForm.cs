/*
 * Lets staff edit the facility name, address and logo used on printed reports. On load, ReadXml
 * fills the text boxes from HospitalInfo.xml, and ShowImage previews whichever stored logo
 * (HospiImage.jpg, .png or .bmp) exists. Add only records the chosen path in m_strPhoto and
 * previews it. Save empties the HospiImage folder, copies the file in, renames it to the fixed
 * name for its extension, then writes name and address to the XML. The m_* path fields are shared
 * scratch state that Save fills and its helpers read, so the order of those calls matters.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using PubLib;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace Dravevex.Print
{
    public class CHospiSettingForm : CBaseForm
    {
        /* hospitalInfo */
        private System.Windows.Forms.Label labelHospiName;
        private System.Windows.Forms.Label labelHospiAdress;
        private System.Windows.Forms.TextBox textBoxHospiName;
        private System.Windows.Forms.TextBox textBoxHospiAdress;
        private System.Windows.Forms.PictureBox pictureBoxHospiLogo;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonClear;
        private string desName;
        private DirectoryInfo dir;
        /// <summary>
        /// Full path of the logo being previewed or chosen; an empty string means no logo, and Save
        /// refuses to continue while it is empty.
        /// </summary>
        private string m_strPhoto = "";
        private string m_dataPath = "";
        /// <summary>
        /// Holds the HospiImage folder while the image is stored, then is overwritten with the XML
        /// file path by InitHospitalName.
        /// </summary>
        private string m_filepath = "";
        private string m_lastName = "";
        private string m_desPath = "";
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CHospiSettingForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void CHospiSettingForm_Load(object sender, EventArgs e)
        {
            ReadXml();
            ShowImage();
        }

        /// <summary>
        /// Reads HospitalInfo.xml in the program's folder, once it exists (Save creates it). If
        /// there are several Information elements the last one wins; with none, the text boxes keep
        /// their text, and GetAttribute yields an empty string for a missing attribute.
        /// </summary>
        private void ReadXml()
        {
            string path = Path.Combine(CPubLib.GetBaseDirectory(), "HospitalInfo.xml");
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            XmlNodeList xnl = root.GetElementsByTagName("Information");
            foreach (XmlNode xn in xnl)
            {
                // Read data from the node.
                this.textBoxHospiName.Text = ((XmlElement)xn).GetAttribute("HospitalName");
                this.textBoxHospiAdress.Text = ((XmlElement)xn).GetAttribute("HospitalAdress");

            }
            doc.RemoveAll();
        }

        private void ShowImage()
        {
            // Probes the fixed names in order jpg, png, bmp, so if several exist the first found
            // is shown; with none, m_strPhoto stays unchanged and nothing is displayed.
            string FileNamePath = Path.Combine(CPubLib.GetBaseDirectory(), "HospiImage");
            if (File.Exists(Path.Combine(FileNamePath, "HospiImage.jpg")))
            {
                m_strPhoto = Path.Combine(FileNamePath, "HospiImage.jpg");
            }
            else if (File.Exists(Path.Combine(FileNamePath, "HospiImage.png")))
            {
                m_strPhoto = Path.Combine(FileNamePath, "HospiImage.png");
            }
            else if (File.Exists(Path.Combine(FileNamePath, "HospiImage.bmp")))
            {
                m_strPhoto = Path.Combine(FileNamePath, "HospiImage.bmp");
            }
            else
            {
                return;
            }

            ShowPhoto();

        }

        protected override void InitMultiCtl()
        {
            this.Text = DmSpLocalizationMgr.DmLanguage.LoadString("chospiSettingForm");
            this.labelHospiName.Text = DmSpLocalizationMgr.DmLanguage.LoadString("hospiName");
            this.labelHospiAdress.Text = DmSpLocalizationMgr.DmLanguage.LoadString("hospiAdress");
            this.buttonSave.Text = DmSpLocalizationMgr.DmLanguage.LoadString("save");
            this.buttonCancel.Text = DmSpLocalizationMgr.DmLanguage.LoadString("cancel");
            this.buttonAdd.Text = DmSpLocalizationMgr.DmLanguage.LoadString("add");
            this.buttonClear.Text = DmSpLocalizationMgr.DmLanguage.LoadString("clear");
        }

        private void InitFont()
        {
            this.labelHospiName.Font = DmFont.defaultFont_9F;
            this.labelHospiAdress.Font = DmFont.defaultFont_9F;
            this.buttonSave.Font = DmFont.defaultFont_9F;
            this.buttonCancel.Font = DmFont.defaultFont_9F;
            this.buttonAdd.Font = DmFont.defaultFont_9F;
            this.buttonClear.Font = DmFont.boldFont_9F;

        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only a hint: the picture box stretches any image to its 100x62 size, and no size is
            // checked.
            MessageBox.Show("please upload 50 * 50 size image");
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "(*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";
            file.RestoreDirectory = true;
            file.FilterIndex = 1;
            if (file.ShowDialog() == DialogResult.OK)
            {
                // Disposes the previous preview before loading the new one; nothing is copied to
                // disk until Save.
                ClearPhoto();
                m_strPhoto = file.FileName;
                ShowPhoto();
            }
            file.Dispose();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearPhoto();
        }

        /// <summary>
        /// m_strPhoto is reset only when an image is actually shown, so a path whose load failed
        /// stays recorded.
        /// </summary>
        private void ClearPhoto()
        {
            if (this.pictureBoxHospiLogo.Image != null)
            {
                m_strPhoto = "";
                this.pictureBoxHospiLogo.Image.Dispose();
                this.pictureBoxHospiLogo.Image = null;
            }
        }

        private void ShowPhoto()
        {
            if (File.Exists(m_strPhoto))
            {
                try
                {
                    // Image.FromFile keeps the file locked until disposed, so it is copied into a
                    // new Bitmap and released at once; this lets Save delete and replace the
                    // stored logo while it is previewed.
                    Image img = Image.FromFile(m_strPhoto);
                    Bitmap bitmap = new Bitmap(img);
                    this.pictureBoxHospiLogo.Image = bitmap;
                    img.Dispose();

                }
                catch (Exception ex)
                {
                    CPubLib.ExceptionLog(ex);
                    MessageBox.Show(DmSpLocalizationMgr.DmLanguage.LoadString("imageerr"));
                    return;
                }
            }

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same image-storing steps as buttonSave_Click, without writing the XML or closing.
        /// </summary>
        private void InitImage()
        {
            m_lastName = Path.GetFileName(m_strPhoto);
            m_dataPath = CPubLib.GetBaseDirectory();
            m_filepath = Path.Combine(m_dataPath, "HospiImage");
            m_desPath = Path.Combine(m_filepath, m_lastName);
            if (m_strPhoto == "")
            {
                MessageBox.Show(DmSpLocalizationMgr.DmLanguage.LoadString("noimage"));
                return;
            }
            if (!Directory.Exists(m_filepath))
            {
                CreateHospiImageFile();
            }
            else
            {
                if (m_strPhoto != m_desPath)
                {
                    DeleteFolder(m_filepath);

                }
            }
            if (m_strPhoto != m_desPath)
            {
                File.Copy(m_strPhoto, m_desPath);
                RenameHospiImage();
            }
        }

        private int CreateHospiImageFile()
        {
            Directory.CreateDirectory(m_filepath);
            return 0;
        }

        /// <summary>
        /// Empties the directory but keeps it; read-only files are made normal first because
        /// File.Delete refuses them. The flags enum's ToString contains "ReadOnly" whenever that
        /// bit is set.
        /// </summary>
        public static void DeleteFolder(string dir)
        {
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    FileInfo fi = new FileInfo(d);
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);//直接删除其中的文件   
                }
                else
                {
                    DirectoryInfo d1 = new DirectoryInfo(d);
                    // A subfolder is recursed into only when it holds files directly;
                    // Directory.Delete here is not recursive.
                    if (d1.GetFiles().Length != 0)
                    {
                        DeleteFolder(d1.FullName);////递归删除子文件夹
                    }
                    Directory.Delete(d);
                }
            }

        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The destination keeps the source's file name, e.g. C:\pics\logo.png gives
            // <base>\HospiImage\logo.png, later moved to HospiImage.png.
            m_lastName = Path.GetFileName(m_strPhoto);
            m_dataPath = CPubLib.GetBaseDirectory();
            m_filepath = Path.Combine(m_dataPath, "HospiImage");
            m_desPath = Path.Combine(m_filepath, m_lastName);
            // Returning here also skips saving the name and address.
            if (m_strPhoto == "")
            {

                MessageBox.Show(DmSpLocalizationMgr.DmLanguage.LoadString("noimage"));
                return;
            }
            if (!Directory.Exists(m_filepath))
            {
                CreateHospiImageFile();
            }
            else
            {
                // When the preview came from ShowImage, m_strPhoto already equals
                // <base>\HospiImage\HospiImage.jpg, so nothing is deleted or copied and the stored
                // logo survives.
                if (m_strPhoto != m_desPath)
                {
                    DeleteFolder(m_filepath);

                }
            }
            if (m_strPhoto != m_desPath)
            {
                File.Copy(m_strPhoto, m_desPath);
                // Must run before InitHospitalName, which reassigns m_filepath to the XML path
                // that RenameHospiImage would otherwise combine with.
                RenameHospiImage();
            }
            // Relies on m_dataPath having been set above.
            InitHospitalName();
            Close();
        }

        /// <summary>
        /// Returns 0 on success or 2 from CreateXmlFile; both it and ParseXml use the file in the
        /// base directory.
        /// </summary>
        private int InitHospitalName()
        {

            m_filepath = Path.Combine(m_dataPath, "HospitalInfo.xml");
            if (!File.Exists(m_filepath) || (m_filepath.Length == 0))
            {
                return CreateXmlFile();
            }
            else
            {
                return ParseXml();
            }
        }

        private int CreateXmlFile()
        {
            // The empty file is closed before Xmldoc.Save rewrites it with a UTF-8 declaration, a
            // HospitalInfo root carrying datapath, and one Information element with ID 1.
            FileStream fs = File.Create(m_filepath);
            if (fs.SafeFileHandle == null)
            {
                return 2;
            }
            fs.Close();
            XmlDocument Xmldoc = new XmlDocument();
            XmlDeclaration Xmldecl = Xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            Xmldoc.AppendChild(Xmldecl);
            XmlElement root = Xmldoc.CreateElement("HospitalInfo");
            root.SetAttribute("datapath", m_dataPath);
            Xmldoc.AppendChild(root);
            XmlElement Information = Xmldoc.CreateElement("Information");
            Information.SetAttribute("ID", "1");
            Information.SetAttribute("HospitalName", this.textBoxHospiName.Text);
            Information.SetAttribute("HospitalAdress", this.textBoxHospiAdress.Text);
            root.AppendChild(Information);
            Xmldoc.Save(m_filepath);
            return 0;
        }

        /// <summary>
        /// Overwrites both attributes on every Information element; each must already carry them,
        /// since the Attributes indexer returns null for a missing one.
        /// </summary>
        private int ParseXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(m_filepath);
            XmlElement root = doc.DocumentElement;
            XmlNodeList xnl = root.GetElementsByTagName("Information");
            foreach (XmlNode xn in xnl)
            {
                xn.Attributes["HospitalName"].Value = this.textBoxHospiName.Text;
                xn.Attributes["HospitalAdress"].Value = this.textBoxHospiAdress.Text;
            }
            doc.Save(m_filepath);
            return 0;

        }

        private void RenameHospiImage()
        {
            //取文件名
            desName = Path.GetFileName(m_desPath);
            // DirectoryInfo is used only to read the extension of the bare file name; lower-casing
            // lets ".PNG" match.
            dir = new DirectoryInfo(desName);
            //获取指定文件的后缀名
            switch (dir.Extension.ToLowerInvariant())
            {
                case ".png":
                    File.Move(m_desPath, Path.Combine(m_filepath, "HospiImage.png"));
                    break;
                case ".jpg":
                    File.Move(m_desPath, Path.Combine(m_filepath, "HospiImage.jpg"));
                    break;
                case ".bmp":
                    File.Move(m_desPath, Path.Combine(m_filepath, "HospiImage.bmp"));
                    break;
                // Any other extension, such as ".jpeg", leaves the copy under its original name,
                // which ShowImage never probes for.
                default:
                    MessageBox.Show("noimage");
                    break;
            }

        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: name and address inputs on the left, a 100x62 stretched logo preview
        /// with Add and Clear on the right, Save and Cancel below.
        /// </summary>
        void InitializeComponent()
        {
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.pictureBoxHospiLogo = new System.Windows.Forms.PictureBox();
            this.labelHospiAdress = new System.Windows.Forms.Label();
            this.labelHospiName = new System.Windows.Forms.Label();
            this.textBoxHospiName = new System.Windows.Forms.TextBox();
            this.textBoxHospiAdress = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHospiLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(50, 125);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(144, 125);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(285, 136);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(50, 23);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(359, 136);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(50, 23);
            this.buttonClear.TabIndex = 8;
            this.buttonClear.Text = "清空";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // pictureBoxHospiLogo
            // 
            this.pictureBoxHospiLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxHospiLogo.Location = new System.Drawing.Point(302, 42);
            this.pictureBoxHospiLogo.Name = "pictureBoxHospiLogo";
            this.pictureBoxHospiLogo.Size = new System.Drawing.Size(100, 62);
            this.pictureBoxHospiLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHospiLogo.TabIndex = 4;
            this.pictureBoxHospiLogo.TabStop = false;
            // 
            // labelHospiAdress
            // 
            this.labelHospiAdress.AutoSize = true;
            this.labelHospiAdress.Location = new System.Drawing.Point(10, 75);
            this.labelHospiAdress.Name = "labelHospiAdress";
            this.labelHospiAdress.Size = new System.Drawing.Size(53, 12);
            this.labelHospiAdress.TabIndex = 1;
            this.labelHospiAdress.Text = "医院地址";
            this.labelHospiAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHospiName
            // 
            this.labelHospiName.AutoSize = true;
            this.labelHospiName.Location = new System.Drawing.Point(11, 45);
            this.labelHospiName.Name = "labelHospiName";
            this.labelHospiName.Size = new System.Drawing.Size(53, 12);
            this.labelHospiName.TabIndex = 0;
            this.labelHospiName.Text = "医院名称";
            this.labelHospiName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxHospiName
            // 
            this.textBoxHospiName.Location = new System.Drawing.Point(80, 42);
            this.textBoxHospiName.Name = "textBoxHospiName";
            this.textBoxHospiName.Size = new System.Drawing.Size(200, 21);
            this.textBoxHospiName.TabIndex = 2;
            // 
            // textBoxHospiAdress
            // 
            this.textBoxHospiAdress.Location = new System.Drawing.Point(80, 72);
            this.textBoxHospiAdress.Multiline = true;
            this.textBoxHospiAdress.Name = "textBoxHospiAdress";
            this.textBoxHospiAdress.Size = new System.Drawing.Size(200, 32);
            this.textBoxHospiAdress.TabIndex = 3;
            // 
            // CHospiSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 173);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.pictureBoxHospiLogo);
            this.Controls.Add(this.labelHospiAdress);
            this.Controls.Add(this.labelHospiName);
            this.Controls.Add(this.textBoxHospiName);
            this.Controls.Add(this.textBoxHospiAdress);
            this.Name = "CHospiSettingForm";
            this.Text = "CHospiSettingForm";
            this.Load += new System.EventHandler(this.CHospiSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHospiLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
