/*
 * The patient store. One XML file beside the program, Users.xml, holds the data path, the groups
 * ("Default" always among them) and each group's patients. Every CUsrMgr reads the file when it is
 * made and writes it back after each change, so a fresh instance always sees the last change. A
 * patient's files (photo, recorded data) live in DataPath/<group>/<PatientId>/.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using PubLib;

namespace UserMgr
{
    public enum GENDER_E { GENDER_MALE, GENDER_FEMALE }
    public enum BLOOD_E { BLOOD_A, BLOOD_B, BLOOD_AB, BLOOD_O }

    public class UserInfo
    {
        public int PatientId = -1;
        public string FamilyName = string.Empty;
        public string GivenName = string.Empty;
        public GENDER_E Gender;
        public CMyDate Birth = new CMyDate();
        public string ReferId = string.Empty;
        public int Age;
        public float Height;
        public float Weight;
        public float BMI;
        public BLOOD_E Blood;
        public string Photo = string.Empty;
        public string Street = string.Empty;
        public string City = string.Empty;
        public string Province = string.Empty;
        public string Country = string.Empty;
        public string Postcode = string.Empty;
        public string Telnum = string.Empty;
        public string Email = string.Empty;
    }

    public class CUsrMgr
    {
        private const string DefaultGroup = "Default";
        /// <summary>
        /// Texts of BLOOD_E in member order, as the blood list of UserInfoForm shows them.
        /// </summary>
        private static readonly string[] m_bloodText = { "A", "B", "AB", "O" };
        private XmlDocument m_doc = new XmlDocument();

        public CUsrMgr()
        {
            if (File.Exists(StoreFile()))
            {
                m_doc.Load(StoreFile());
            }
            else
            {
                m_doc.AppendChild(m_doc.CreateElement("Users"));
            }
            if (FindGroup(DefaultGroup) == null)
            {
                AddGroup(DefaultGroup);
            }
        }

        private static string StoreFile()
        {
            return Path.Combine(CPubLib.GetBaseDirectory(), "Users.xml");
        }

        /// <summary>
        /// Root of the group folders; <program folder>/Data until one is set.
        /// </summary>
        public string DataPath
        {
            get
            {
                string path = m_doc.DocumentElement.GetAttribute("datapath");
                return path.Length > 0 ? path : Path.Combine(CPubLib.GetBaseDirectory(), "Data");
            }
            set
            {
                m_doc.DocumentElement.SetAttribute("datapath", value);
                Save();
            }
        }

        /// <summary>
        /// Group names in the order they were added, "Default" first.
        /// </summary>
        public List<string> GetGroupList()
        {
            List<string> list = new List<string>();
            foreach (XmlElement group in m_doc.DocumentElement.ChildNodes)
            {
                list.Add(group.GetAttribute("name"));
            }
            return list;
        }

        /// <summary>
        /// 0 when added; 1 when a group of that name exists.
        /// </summary>
        public int AddGroup(string group)
        {
            if (FindGroup(group) != null)
            {
                return 1;
            }
            XmlElement node = m_doc.CreateElement("Group");
            node.SetAttribute("name", group);
            m_doc.DocumentElement.AppendChild(node);
            Save();
            return 0;
        }

        /// <summary>
        /// Renames the group and its folder; 0 when done, 1 when "Default" is asked for or the new
        /// name is taken.
        /// </summary>
        public int RenameGroup(string oldGroup, string newGroup)
        {
            XmlElement node = FindGroup(oldGroup);
            if (node == null || oldGroup == DefaultGroup || FindGroup(newGroup) != null)
            {
                return 1;
            }
            string oldPath = Path.Combine(DataPath, oldGroup);
            if (Directory.Exists(oldPath))
            {
                Directory.Move(oldPath, Path.Combine(DataPath, newGroup));
            }
            node.SetAttribute("name", newGroup);
            Save();
            return 0;
        }

        /// <summary>
        /// Removes the group, its patients and its folder; 0 when done, 1 for "Default" or an
        /// unknown group.
        /// </summary>
        public int DelGroup(string group)
        {
            XmlElement node = FindGroup(group);
            if (node == null || group == DefaultGroup)
            {
                return 1;
            }
            m_doc.DocumentElement.RemoveChild(node);
            Save();
            string path = Path.Combine(DataPath, group);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            return 0;
        }

        /// <summary>
        /// Patients of the group in the order they joined it; empty for an unknown group.
        /// </summary>
        public List<UserInfo> GetUserInGroup(string group)
        {
            List<UserInfo> list = new List<UserInfo>();
            XmlElement node = FindGroup(group);
            if (node != null)
            {
                foreach (XmlElement user in node.ChildNodes)
                {
                    list.Add(ReadUser(user));
                }
            }
            return list;
        }

        public UserInfo GetUserById(int patientId)
        {
            XmlElement user = FindUser(patientId);
            return user == null ? null : ReadUser(user);
        }

        /// <summary>
        /// Name of the patient's group; null when there is no such patient.
        /// </summary>
        public string GetGroupById(int patientId)
        {
            XmlElement user = FindUser(patientId);
            return user == null ? null : ((XmlElement)user.ParentNode).GetAttribute("name");
        }

        /// <summary>
        /// Gives info a new PatientId, never used before, stores it in the group and creates its
        /// folder.
        /// </summary>
        public void AddOneUser(string group, UserInfo info)
        {
            XmlElement root = m_doc.DocumentElement;
            int id = root.HasAttribute("nextid") ? int.Parse(root.GetAttribute("nextid")) : 1;
            root.SetAttribute("nextid", (id + 1).ToString());
            info.PatientId = id;
            XmlElement user = m_doc.CreateElement("User");
            WriteUser(user, info);
            FindGroup(group).AppendChild(user);
            Save();
            Directory.CreateDirectory(Path.Combine(DataPath, group, id.ToString()));
        }

        /// <summary>
        /// Replaces the stored fields of the patient info.PatientId; the group stays.
        /// </summary>
        public void EditOneUser(UserInfo info)
        {
            WriteUser(FindUser(info.PatientId), info);
            Save();
        }

        /// <summary>
        /// Removes the record only; CDateMgr.DelDate removes its folder. 0 when done, 1 when there
        /// is no such patient.
        /// </summary>
        public int DelOneUser(int patientId)
        {
            XmlElement user = FindUser(patientId);
            if (user == null)
            {
                return 1;
            }
            user.ParentNode.RemoveChild(user);
            Save();
            return 0;
        }

        /// <summary>
        /// Moves the record and the patient's folder into the other group.
        /// </summary>
        public void MoveUsrGroup(int patientId, string newGroup)
        {
            string oldPath = Path.Combine(DataPath, GetGroupById(patientId), patientId.ToString());
            FindGroup(newGroup).AppendChild(FindUser(patientId));
            Save();
            if (Directory.Exists(oldPath))
            {
                Directory.CreateDirectory(Path.Combine(DataPath, newGroup));
                Directory.Move(oldPath, Path.Combine(DataPath, newGroup, patientId.ToString()));
            }
        }

        public static string Birth(CMyDate birth)
        {
            return CPubLib.getStrByDate(birth, true);
        }

        /// <summary>
        /// The language key of the gender, "male" or "female".
        /// </summary>
        public static string Gender(GENDER_E gender)
        {
            return gender == GENDER_E.GENDER_MALE ? "male" : "female";
        }

        public static string Blood(BLOOD_E blood)
        {
            return m_bloodText[(int)blood];
        }

        public static BLOOD_E BloodT(string text)
        {
            return (BLOOD_E)Array.IndexOf(m_bloodText, text);
        }

        private void Save()
        {
            m_doc.Save(StoreFile());
        }

        private XmlElement FindGroup(string group)
        {
            foreach (XmlElement node in m_doc.DocumentElement.ChildNodes)
            {
                if (node.GetAttribute("name") == group)
                {
                    return node;
                }
            }
            return null;
        }

        private XmlElement FindUser(int patientId)
        {
            foreach (XmlElement group in m_doc.DocumentElement.ChildNodes)
            {
                foreach (XmlElement user in group.ChildNodes)
                {
                    if (user.GetAttribute("PatientId") == patientId.ToString())
                    {
                        return user;
                    }
                }
            }
            return null;
        }

        private static void WriteUser(XmlElement user, UserInfo info)
        {
            user.SetAttribute("PatientId", info.PatientId.ToString());
            user.SetAttribute("FamilyName", info.FamilyName);
            user.SetAttribute("GivenName", info.GivenName);
            user.SetAttribute("Gender", info.Gender.ToString());
            user.SetAttribute("Birth", Birth(info.Birth));
            user.SetAttribute("ReferId", info.ReferId);
            user.SetAttribute("Age", info.Age.ToString());
            user.SetAttribute("Height", info.Height.ToString(CultureInfo.InvariantCulture));
            user.SetAttribute("Weight", info.Weight.ToString(CultureInfo.InvariantCulture));
            user.SetAttribute("BMI", info.BMI.ToString(CultureInfo.InvariantCulture));
            user.SetAttribute("Blood", Blood(info.Blood));
            user.SetAttribute("Photo", info.Photo);
            user.SetAttribute("Street", info.Street);
            user.SetAttribute("City", info.City);
            user.SetAttribute("Province", info.Province);
            user.SetAttribute("Country", info.Country);
            user.SetAttribute("Postcode", info.Postcode);
            user.SetAttribute("Telnum", info.Telnum);
            user.SetAttribute("Email", info.Email);
        }

        private static UserInfo ReadUser(XmlElement user)
        {
            UserInfo info = new UserInfo();
            info.PatientId = int.Parse(user.GetAttribute("PatientId"));
            info.FamilyName = user.GetAttribute("FamilyName");
            info.GivenName = user.GetAttribute("GivenName");
            info.Gender = (GENDER_E)Enum.Parse(typeof(GENDER_E), user.GetAttribute("Gender"));
            string[] birth = user.GetAttribute("Birth").Split('/');
            info.Birth = new CMyDate(short.Parse(birth[0]), byte.Parse(birth[1]), byte.Parse(birth[2]));
            info.ReferId = user.GetAttribute("ReferId");
            info.Age = int.Parse(user.GetAttribute("Age"));
            info.Height = float.Parse(user.GetAttribute("Height"), CultureInfo.InvariantCulture);
            info.Weight = float.Parse(user.GetAttribute("Weight"), CultureInfo.InvariantCulture);
            info.BMI = float.Parse(user.GetAttribute("BMI"), CultureInfo.InvariantCulture);
            info.Blood = BloodT(user.GetAttribute("Blood"));
            info.Photo = user.GetAttribute("Photo");
            info.Street = user.GetAttribute("Street");
            info.City = user.GetAttribute("City");
            info.Province = user.GetAttribute("Province");
            info.Country = user.GetAttribute("Country");
            info.Postcode = user.GetAttribute("Postcode");
            info.Telnum = user.GetAttribute("Telnum");
            info.Email = user.GetAttribute("Email");
            return info;
        }
    }

    /// <summary>
    /// The patients' recorded data on disk.
    /// </summary>
    public class CDateMgr
    {
        /// <summary>
        /// Deletes the folder DataPath/<group>/<patientId>/ with everything in it (recursive =
        /// true); it is found by id alone, since the record may already be gone.
        /// </summary>
        public void DelDate(int patientId, bool recursive)
        {
            string dataPath = new CUsrMgr().DataPath;
            if (!Directory.Exists(dataPath))
            {
                return;
            }
            foreach (string group in Directory.GetDirectories(dataPath))
            {
                string path = Path.Combine(group, patientId.ToString());
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, recursive);
                }
            }
        }
    }
}
