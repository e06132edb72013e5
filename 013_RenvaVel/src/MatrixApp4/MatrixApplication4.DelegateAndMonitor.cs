namespace RenvaVel.MatrixApp4 {
    using System;
    using System.Windows.Forms;

    using EvvaTra.ScanningTemplate;

    public partial class MatrixApplication4 : UserControl {
        /// <summary>
        /// Type of the ActionEvent that reports every matrix action to the host.
        /// </summary>
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);

        /// <summary>
        /// The status monitor of the application.
        /// </summary>
        public EvvaTra.Monitor.Monitor Monitor
        {
            get { return monitor; }
        }
    }
}
