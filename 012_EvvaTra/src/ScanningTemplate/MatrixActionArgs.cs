/*
 * Event data pairing an EMatrixAction value with its FSMatrixActionData, both fixed at
 * construction and exposed read-only.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using EvvaTra.ScanningTemplate;
using EvvaTra.Common;
using System.Windows.Forms;

namespace EvvaTra.ScanningTemplate
{
    public class MatrixActionArgs:EventArgs,ICloneable
    {
        private readonly EMatrixAction matrixAction;
        private readonly FSMatrixActionData matrixActionData;


        /// <summary>
        /// MemberwiseClone copies only the reference to the action data, so the clone and the
        /// original share one FSMatrixActionData object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public MatrixActionArgs( EMatrixAction matrixAction,FSMatrixActionData matrixActionData)
        {
            this.matrixAction = matrixAction;
            this.matrixActionData = matrixActionData;
        }

        public EMatrixAction MatrixAction
        {
            get {return matrixAction;}

        }

        public FSMatrixActionData MatrixActionData
        {
            get { return matrixActionData; }

        }
  
    }

}
