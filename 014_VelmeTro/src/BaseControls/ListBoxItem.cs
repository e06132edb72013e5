/*
 * A list entry that holds text plus its own image indices, which BaseListBox's GetItemImage uses
 * in place of the control-wide indices. ToString returns Text, so the list shows it when
 * DisplayMember is empty.
 */
namespace VelmeTro.BaseControls
{
    public class ListBoxItem
    {
        int m_ImageIndex;
        int m_SelectedImageIndex;

        string m_Text;

        #region construction

        /// <summary>
        /// Both indices start at -1, so GetItemImage keeps the control-wide image until they are
        /// set. Text stays null until assigned.
        /// </summary>
        public ListBoxItem()
        {
            m_ImageIndex = -1;
            m_SelectedImageIndex = -1;
        }

        #endregion

        #region overrides
        public override string ToString()
        {
            return m_Text;
        }

        #endregion

        #region properties
        public int ImageIndex
        {
            get
            {
                return m_ImageIndex;
            }
            set
            {
                m_ImageIndex = value;
            }
        }

        public int SelectedImageIndex
        {
            get
            {
                return m_SelectedImageIndex;
            }
            set
            {
                m_SelectedImageIndex = value;
            }
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }


        #endregion
    }


}
