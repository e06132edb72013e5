namespace RenvaVel.MatrixApp4 {
    using System;
    using System.Windows.Forms;

    using EvvaTra.ScanningTemplate;

    public partial class MatrixApplication4 : UserControl {
        /// <summary>
        /// These nested delegates shadow System.EventHandler inside this class, so plain
        /// EventHandler here means this type.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);
    }
}
