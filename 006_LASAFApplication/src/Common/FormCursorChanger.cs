using System.Windows.Forms;
using GUISubject.Interfaces;

namespace LASAF.Common
{
    /// <summary>
    /// Shows the wait cursor on a form while a command works.
    /// </summary>
    public class FormCursorChanger : ICursorChanger
    {
        private Form m_Form;

        public FormCursorChanger(Form form)
        {
            m_Form = form;
        }

        #region ICursorChanger Members

        public void ShowWaitCursor()
        {
            m_Form.Cursor = Cursors.WaitCursor;
        }

        public void ShowDefaultCursor()
        {
            m_Form.Cursor = Cursors.Default;
        }

        #endregion
    }
}
