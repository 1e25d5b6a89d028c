/*
 * The base of the pressure-time distribution chart: its vertical value range and tick step.
 */
namespace Dravevex
{
    public class CPaintBaseCtrl : CBaseCtrl
    {
        protected float m_minV = 0;
        protected float m_maxV = 100;
        protected float m_scapeV = 10;

        public void setScale(float minV, float maxV, float scapeV)
        {
            m_minV = minV;
            m_maxV = maxV;
            m_scapeV = scapeV;
        }
    }
}
