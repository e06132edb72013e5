using CommonDataStructures;

namespace GUILogic.Wizard.FRETAB {

    /// <summary>
    /// Class for a result table for FRET AB experiments.
    /// </summary>
    internal class FRETABTable : Table {

        public TableEntry_Common DonorPre { get; private set; }
        public TableEntry_Common DonorPost { get; private set; }
        public TableEntry_Common AcceptorPre { get; private set; }
        public TableEntry_Common AcceptorPost { get; private set; }
        public TableEntry_Common Efficency { get; private set; }


        /// <summary>
        /// Creates an instance of an <c>FRETABTable</c>.
        /// </summary>
        public FRETABTable() 
          : base(1) {

            // The display names double as entry labels; the "Efficency" property name is used as
            // it stands.
            DonorPre = CreateCommonEntry("Donor Pre");
            DonorPost = CreateCommonEntry("Donor Post");
            AcceptorPre = CreateCommonEntry("Acceptor Pre");
            AcceptorPost = CreateCommonEntry("Acceptor Post");
            Efficency = CreateCommonEntry("Efficiency");
            
        }


    }
}
