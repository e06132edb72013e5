/*
 * Pairs a ScanField with a CAMAddToListObject. The constructor creates both, so neither property
 * is null unless a caller sets it so.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using EvvaTra.ScanningTemplate;
using EvvaTra.Common;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix
{
    public class CAMScanField
    {

        public CAMScanField()
        {
            CObject = new EventArgs.CAMAddToListObject();
            CScanField = new ScanField();
        }

        public ScanField CScanField { get; set; }
        public EventArgs.CAMAddToListObject CObject { get; set; }

    }
}
