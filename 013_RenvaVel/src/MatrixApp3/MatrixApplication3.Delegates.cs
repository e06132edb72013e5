namespace RenvaVel.MatrixApp3
{
    using System.Windows.Forms;

    public partial class MatrixApplication3 : UserControl
    {
        /// <summary>
        /// Type of the ActionEvent that reports every matrix action to the host.
        /// </summary>
        public delegate void ActionEventHandler(object sender, EvvaTra.ScanningTemplate.MatrixActionArgs e);
    }
}
