using System;
using System.Collections.Generic;
using PubLib;
using EdfFile;

namespace EdfLogic
{
    public class CEdfLogic
    {
        public void SetDataPath(string path) { throw new NotImplementedException(); }
        public string GetProductSN() { throw new NotImplementedException(); }
        public string GetProductName() { throw new NotImplementedException(); }
        public string GetProductType() { throw new NotImplementedException(); }
        public List<CMyDate> TotalUsedDate() { throw new NotImplementedException(); }
        public void LoadOneDay(CMyDate date) { throw new NotImplementedException(); }
        public APMODE_E GetApMode(CMyDate date) { throw new NotImplementedException(); }
        public CSettingInfo GetValueUnit(CMyDate date) { throw new NotImplementedException(); }
        public List<CEdfValueT> GetEdfList(string name, CMyDate date) { throw new NotImplementedException(); }
        public Dictionary<string, CEdfData> GetEdfData(CMyDate date) { throw new NotImplementedException(); }
        public List<CUsageSec> GetUsageInfo(CMyDate date) { throw new NotImplementedException(); }
        public Dictionary<int, CPresPercent> GetPresPercent(List<CMyDate> dates, PRESTYPE_E type) { throw new NotImplementedException(); }
        public CUsageData GetUsageData(List<CMyDate> dates) { throw new NotImplementedException(); }
        public CDateParam GetParamData(List<CMyDate> dates) { throw new NotImplementedException(); }
        public static string GetModeNameByMode(APMODE_E mode) { throw new NotImplementedException(); }
    }
}
