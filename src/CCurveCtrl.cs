using System;
using System.Collections.Generic;
using System.Drawing;
using EdfLogic;
using EdfFile;

namespace Dravevex
{
    public class CCurveCtrl : CBaseCtrl
    {
        protected float m_minV = 0;
        protected float m_maxV = 20;
        protected float m_scapeV = 2;
        protected float m_interV;
        protected float m_minPres;
        protected float m_maxPres;
        protected VIEWMODE_E m_viewMode = VIEWMODE_E.VIEW_24H;
        protected APMODE_E m_mode;
        protected List<CEdfValueT> m_edfList;
        protected List<CEdfValueT> m_edfInspList;
        protected List<CEdfValueT> m_edfExpList;
        protected Dictionary<int, string> m_nameDic = new Dictionary<int, string>();
        protected Dictionary<string, CEdfData> m_eveDic = new Dictionary<string, CEdfData>();
        public bool IsApLine;

        public void setScale(float minV, float maxV, float scapeV) { m_minV = minV; m_maxV = maxV; m_scapeV = scapeV; }
        public void setPressV(float minV, float maxV) { m_minPres = minV; m_maxPres = maxV; }
        public void setEveData(Dictionary<string, CEdfData> eveDic) { m_eveDic = eveDic; }
        public void setData(List<CEdfValueT> values, List<CEdfValueT> insp, List<CEdfValueT> exp) { m_edfList = values; m_edfInspList = insp; m_edfExpList = exp; }
        public void setViewMode(VIEWMODE_E mode) { m_viewMode = mode; }
        public void setApMode(APMODE_E mode) { m_mode = mode; }
        public void setNameDic(Dictionary<int, string> nameDic) { m_nameDic = nameDic; }
        protected void DrawApMode(Graphics g) { throw new NotImplementedException(); }
        protected void DrawLine(Graphics g, Dictionary<int, List<PointF>> segments) { throw new NotImplementedException(); }
        public virtual void UpdateWnd() { Invalidate(true); }
    }
}
