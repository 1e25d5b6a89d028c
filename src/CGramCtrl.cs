using System.Collections.Generic;

namespace Dravevex
{
    public class CGramCtrl : CBaseCtrl
    {
        protected float m_minV = 0;
        protected float m_maxV = 12;
        protected float m_scapeV = 2;
        protected float m_interV;
        protected float m_baseY;
        protected int m_penW = 8;
        protected List<CUsageDateV> m_usageList = new List<CUsageDateV>();
        protected List<CAhiDateV> m_ahiList = new List<CAhiDateV>();
        protected List<CParamDateV> m_paramList = new List<CParamDateV>();

        public void setScale(float minV, float maxV, float scapeV)
        {
            m_minV = minV;
            m_maxV = maxV;
            m_scapeV = scapeV;
        }

        public void setUsageList(List<CUsageDateV> list) { m_usageList = list; }
        public void setAhiList(List<CAhiDateV> list) { m_ahiList = list; }
        public void setPresList(List<CParamDateV> list) { m_paramList = list; }

        public virtual void UpdateWnd()
        {
            Invalidate(true);
        }
    }
}
