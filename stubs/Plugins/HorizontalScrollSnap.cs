// Stand-in for the Unity UI Extensions' HorizontalScrollSnap: the host scrolls it to a page, as a
// swipe would.
namespace UnityEngine.UI
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        public int m_Screens = 2;
        private int m_CurrentScreen;

        public void GoToScreen(int screenIndex)
        {
            m_CurrentScreen = screenIndex < 0 ? 0 : screenIndex >= m_Screens ? m_Screens - 1 : screenIndex;
        }

        /// <summary>
        /// 0 on the first page and 1 on the last.
        /// </summary>
        public float GetPositionInPercentage()
        {
            return m_Screens > 1 ? (float)m_CurrentScreen / (m_Screens - 1) : 0;
        }
    }
}
