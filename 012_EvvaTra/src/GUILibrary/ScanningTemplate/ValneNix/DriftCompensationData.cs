/*
 * Holds one drift-compensation record: a status flag, a slide number, and X/Y positions of a field
 * and of a well. All are settable and default to false or zero, and cloning is the only behaviour.
 */
using System;
using System.Xml.Serialization;
using EvvaTra.Common;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix {
    public class DriftCompensationData:ICloneable {

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "21.07.2009")]
        public DriftCompensationData() {
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "22.07.2009")]
        public bool DCStatus { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "21.07.2009")]
        public int SlideNo { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "22.07.2009")]
        public int FieldX { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "22.07.2009")]
        public int FieldY { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "21.07.2009")]
        public int WellX { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "21.07.2009")]
        public int WellY { get; set; }

        [IsTested]
        [Author("Alex Example", Version = 2, Date = "22.01.2009")]
        public object Clone() {
            DriftCompensationData dcd=new DriftCompensationData();
            dcd.DCStatus = this.DCStatus;
            dcd.SlideNo = this.SlideNo;
            dcd.FieldX = this.FieldX;
            dcd.FieldY = this.FieldY;
            dcd.WellX = this.WellX;
            dcd.WellY = this.WellY;
            return dcd;
        }

    }
}
