/*
 * The base of the painted charts (the pressure-time distribution, the per-day bar charts and the
 * time curves): the vertical value range and tick step. setScale does not repaint; the new axis
 * shows at the next paint.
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
