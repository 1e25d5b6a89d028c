using System;
using System.Collections.Generic;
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
        public string DataPath { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public List<string> GetGroupList() { throw new NotImplementedException(); }
        public List<UserInfo> GetUserInGroup(string group) { throw new NotImplementedException(); }
        public UserInfo GetUserById(int patientId) { throw new NotImplementedException(); }
        public string GetGroupById(int patientId) { throw new NotImplementedException(); }
        public void MoveUsrGroup(int patientId, string newGroup) { throw new NotImplementedException(); }
        public int DelGroup(string group) { throw new NotImplementedException(); }
        public int DelOneUser(int patientId) { throw new NotImplementedException(); }
        public void AddOneUser(string group, UserInfo info) { throw new NotImplementedException(); }
        public void EditOneUser(UserInfo info) { throw new NotImplementedException(); }
        public static string Birth(CMyDate birth) { throw new NotImplementedException(); }
        public static string Gender(GENDER_E gender) { throw new NotImplementedException(); }
        public static string Blood(BLOOD_E blood) { throw new NotImplementedException(); }
        public static BLOOD_E BloodT(string text) { throw new NotImplementedException(); }
    }

    public class CDateMgr
    {
        public void DelDate(int patientId, bool flag) { throw new NotImplementedException(); }
    }
}
