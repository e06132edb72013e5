using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using EvvaTra.Button;

namespace RenvaVel.MosaicApp1
  {
  public partial class MosaicApplication1 : UserControl
    {
    ///#############################################
    ///### button      to learn start point
    ///#############################################
    #region BUTTON TO LEARN START POINT
    /// <summary>
    /// Get or Set BtnLearnStartPtXY
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um der x-y die Koordinaten des Mikroskopstativs zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Browsable(true)]
    [Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
    public EvvaTra.Button.Button BtnLearnStartPtXY
      {
      get
        {
        return btnLearnStartPtXY;
        }
      set
        {
        // Like every control setter in this class, this only swaps the field reference. The new
        // button is not added to Controls, and the old one stays on the panel with its handlers.
        btnLearnStartPtXY = value;
        }
      }
    #endregion
    ///#############################################
    ///### button      to learn start point
    ///#############################################
    #region BUTTON TO LEARN START POINT
    /// <summary>
    /// Get or Set BtnLearnStartPtXY2
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um der x-y die Koordinaten des Mikroskopstativs zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Browsable(true)]
    [Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
    public EvvaTra.Button.Button BtnLearnStartPtXY2
      {
      get
        {
        return btnLearnStartPtXY2;
        }
      set
        {
        // This only replaces the field reference. It does not place the new button on the panel.
        btnLearnStartPtXY2 = value;
        }
      }
    #endregion
    ///#############################################
    ///### button      to set the autofocus point
    ///#############################################
    #region BUTTON TO SET THE AUTOFOCUS POINT
    /// <summary>
    /// Get or Set BtnEnableAF
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um ein Autofokus - Matrix zu generieren.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "11.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Description("This will switch to the autofocus mapping mode")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnEnableAF
      {
      get
        {
        return btnEnableAF;
        }
      set
        {
        // This only replaces the field reference. It does not place the new button on the panel.
        btnEnableAF = value;
        }
      }
    #endregion
    ///#############################################
    ///### button      to set the correction of the autofocus point
    ///#############################################
    #region BUTTON TO SET THE AUTOFOCUS POINT
    /// <summary>
    /// Get or Set BtnSetDriftCompensationPoint
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die Anzahl der Driftmessungen festzulegen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Description("This button will set the repeat count of drift measurements")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnSetDriftCompensationPoint
      {
      get
        {
        return btnSetDriftCompensationPoint;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnSetDriftCompensationPoint = value;
        }
      }
    #endregion
    ///#######################################################
    ///### button     set image start point as mosaic start
    ///#######################################################
    #region BUTTON TO SET IMAGE START POINT AS MOSAIZ START
    /// <summary>
    /// Get or Set BtnLearnMosaicImgStartPoint
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die aktuelle x-y-Koordinate als Startpunkt des Mosaiks zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will learn the start co-ordinates adjusted. The start co-ordinates of the mosaic is the x,y position of the first, left, upper scan field.")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLearnMosaicImgStartPoint
      {
      get
        {
        return btnLearnMosaicImgStartPoint;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnLearnMosaicImgStartPoint = value;
        }
      }
    #endregion
    ///#############################################
    ///### button     to move to image start
    ///#############################################
    #region BUTTON TO MOVE TO IMAGE START
    /// <summary>
    /// Get or Set BtnMoveToMosaicImgStartPoint
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um zur gewählten x-y-z-Koordinate zu wechslen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnMoveToMosaicImgStartPoint
      {
      get
        {
        return btnMoveToMosaicImgStartPoint;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnMoveToMosaicImgStartPoint = value;
        }
      }
    #endregion
    ///#######################################################
    ///### button     set image end point as mosaic end
    ///#######################################################
    #region BUTTON TO SET IMAGE END POINT AS MOSAIZ END
    /// <summary>
    /// Get or Set BtnLearnMosaicImgEndPoint
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die aktuelle x-y-Koordinate als Endpunkt des Mosaiks zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will learn the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLearnMosaicImgEndPoint
      {
      get
        {
        return btnLearnMosaicImgEndPoint;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnLearnMosaicImgEndPoint = value;
        }
      }
    #endregion
    ///#############################################
    ///### button     to move to image end
    ///#############################################
    #region BUTTON TO MOVE TO IMAGE END
    /// <summary>
    /// Get or Set BtnMoveToMosaicImgEndPoint
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um zur gewählten x-y-z-Koordinate zu wechslen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnMoveToMosaicImgEndPoint
      {
      get
        {
        return btnMoveToMosaicImgEndPoint;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnMoveToMosaicImgEndPoint = value;
        }
      }
    #endregion
    ///#############################################
    ///### button     to start calibration scan
    ///#############################################
    #region BUTTON TO START CALIBRATION SCAN
    /// <summary>
    /// Get or Set BtnStartCalibration
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die Mosaikkalibrierung noch einmal zu starten.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will start the mosaic calibration scan to check the adjusted calibration settings")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnStartCalibration
      {
      get
        {
        return btnStartCalibration;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnStartCalibration = value;
        }
      }
    #endregion
    ///#######################################################
    ///### button     to set the current z - value to a well
    ///#######################################################
    #region BUTTON TO SET THE Z - VALUE TO A WELL
    /// <summary>
    /// Get or Set BtnLearnCurrentXYZ2
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die aktuelle Wert des Z - Tubus für alle Felder des Wells zu verwenden.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This button will learn the current z - value and will set it to all scan fields of the selected well")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLearnCurrentXYZ2
      {
      get
        {
        return btnLearnCurrentXYZ2;
        }
      set
        {
        // This only replaces the field reference. The old button stays where it is.
        btnLearnCurrentXYZ2 = value;
        }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    scan image rotation
    ///#############################################
    #region NUMERIC UP DOWN SCAN IMAGE ROTATION
    /// <summary>
    /// Get or Set NumScanImgRotation
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Grad ein, mit dem das SP5 - system das Bild drehen muss, um dieses optimal mit den anderen zusammenzufügen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the angle the scan head has to rotate for an optimal match of the tile images of the mosaic (SP5 only)")]
    [Browsable(true)]
    public NumericUpDown NumScanImgRotation
      {
      get { return numScanImgRotation; }
      // The IsSP5 setter toggles visibility through this same field. A spinner assigned here is
      // therefore the one IsSP5 shows or hides, even if it is not on the panel.
      set { numScanImgRotation = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    tile image overlap x
    ///#############################################
    #region NUMERIC UP DOWN TILE IMAGE OVrLAP X
    /// <summary>
    /// Get or Set NumTileImgOverlapX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Überlappwert in x-Richtung der einzelnen Bilder in µm ein, mit dem die einzelnen Maosik-Bilder einzelnen Bilder überlappen sollen
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the overlap of two tile images in X direction within the mosaic in µm")]
    [Browsable(true)]
    public NumericUpDown NumTileImgOverlapX
      {
      get { return numTileImgOverlapX; }
      set { numTileImgOverlapX = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    tile image overlap y
    ///#############################################
    #region NUMERIC UP DOWN TILE IMAGE OVrLAP Y
    /// <summary>
    /// Get or Set NumTileImgOverlapY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Überlappwert in y-Richtung der einzelnen Bilder in µm ein, mit dem die einzelnen Maosik-Bilder einzelnen Bilder überlappen sollen
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the overlap of two tile images in Y direction within the mosaic in µm")]
    [Browsable(true)]
    public NumericUpDown NumTileImgOverlapY
      {
      get { return numTileImgOverlapY; }
      set { numTileImgOverlapY = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image start x
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE START X
    /// <summary>
    /// Get or Set NumMosaicImgStartX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Wert in x-Richtung des oberen, linken Bildrandes der erstellen Mosaik-Bilder ein in µm in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the upper, left start point X - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgStartX
      {
      get { return numMosaicImgStartX; }
      set { numMosaicImgStartX = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image start y
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE START Y
    /// <summary>
    /// Get or Set NumMosaicImgStartY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Wert in y-Richtung des oberen, linken Bildrandes der erstellen Mosaik-Bilder ein in µm in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the upper, left start point Y - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgStartY
      {
      get { return numMosaicImgStartY; }
      set { numMosaicImgStartY = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image Height
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE HEIGHT
    /// <summary>
    /// Get or Set NumMosaicImgHeight
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Gesamthöhe des zu erstellenden Mosaik - Bildes in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the total height of the mosaic scan field defined")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgHeight
      {
      get { return numMosaicImgHeight; }
      set { numMosaicImgHeight = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    single image height
    ///#############################################
    #region NUMERIC UP DOWN SINGLE IMAGE HEIGHT
    /// <summary>
    /// Get or Set NumSingleImgHeight
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Höhe der einzelnen Kachel - Bilder des Mosaiks in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the height of one, single tile image used for the mosaic image")]
    [Browsable(true)]
    public NumericUpDown NumSingleImgHeight
      {
      get { return numSingleImgHeight; }
      set { numSingleImgHeight = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    single image width
    ///#############################################
    #region NUMERIC UP DOWN SINGLE IMAGE WIDTH
    /// <summary>
    /// Get or Set NumSingleImgWidth
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Breite der einzelnen Kachel - Bilder des Mosaiks in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the width of one, single tile image used for the mosaic image")]
    [Browsable(true)]
    public NumericUpDown NumSingleImgWidth
      {
      get { return numSingleImgWidth; }
      set { numSingleImgWidth = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image width
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE WIDTH
    /// <summary>
    /// Get or Set NumMosaicImgWidth
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Gesamtbreite des zu erstellenden Mosaik - Bildes in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the total width of the mosaic scan field defined")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgWidth
      {
      get { return numMosaicImgWidth; }
      set { numMosaicImgWidth = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image end x
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE END X
    /// <summary>
    /// Get or Set NumMosaicImgEndX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Wert in x-Richtung des unteren, rechten Bildrandes der erstellen Mosaik-Bilder ein in µm in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the right, lower end point X - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgEndX
      {
      get { return numMosaicImgEndX; }
      set { numMosaicImgEndX = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    mosaic image end y
    ///#############################################
    #region NUMERIC UP DOWN MOSAIC IMAGE END Y
    /// <summary>
    /// Get or Set NumMosaicImgEndY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier den Wert in y-Richtung des unteren, rechten Bildrandes der erstellen Mosaik-Bilder ein in µm in µm ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "29.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("This is the right, lower end point Y - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
    [Browsable(true)]
    public NumericUpDown NumMosaicImgEndY
      {
      get { return numMosaicImgEndY; }
      set { numMosaicImgEndY = value; }
      }
    #endregion
    ///#############################################
    ///### Button      to moveto xy (well)
    ///#############################################
    #region BUTTON TO MOVE TO XY (WELL)
    /// <summary>
    /// Get or Set BtnMoveToWellXY
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um zur gewählten x-y-z-Koordinate zu wechslen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnMoveToWellXY
      {
      get
        {
        return btnMoveToWellXY;
        }
      set
        {
        btnMoveToWellXY = value;
        }
      }
    #endregion
    ///*************************************************
    ///************Button     to moveto xy (field start)
    ///*************************************************
    #region BUTTON TO MOVE TO XY (FIELD START)
    /// <summary>
    /// Get or Set BtnMoveToStartPtXY
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um zur gewählten x-y-z-Koordinate zu wechslen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnMoveToStartPtXY
      {
      get
        {
        return btnMoveToStartPtXY;
        }
      set
        {
        btnMoveToStartPtXY = value;
        }
      }
    #endregion
    ///*************************************************
    ///************Button     to moveto xy
    ///*************************************************
    #region BUTTON TO MOVE TO XY
    /// <summary>
    /// Get or Set BtnMoveToFieldXY
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um zur gewählten x-y-z-Koordinate zu wechslen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnMoveToFieldXY
      {
      get
        {
        return btnMoveToFieldXY;
        }
      set
        {
        btnMoveToFieldXY = value;
        }
      }
    #endregion
    ///#############################################
    ///### WellPlate96
    ///#############################################
    #region WELLPLATE96
    /// <summary>
    /// Get or Set BtnWellPlate96
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnWellPlate96
      {
      get
        {
        return btnWellPlate96;
        }
      set
        {
        btnWellPlate96 = value;
        }
      }
    #endregion
    ///#############################################
    ///### WellPlat24
    ///#############################################
    #region WELLPLATE24
    /// <summary>
    /// Get or Set BtnWellPlate24
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnWellPlate24
      {
      get
        {
        return btnWellPlate24;
        }
      set
        {
        btnWellPlate24 = value;
        }
      }
    #endregion
    ///#############################################
    ///### LabTEK8
    ///#############################################
    #region LABTEK8
    /// <summary>
    /// Get or Set BtnLabTEK8
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLabTEK8
      {
      get
        {
        return btnLabTEK8;
        }
      set
        {
        btnLabTEK8 = value;
        }
      }
    #endregion
    ///#############################################
    ///### LabTEK4
    ///#############################################
    #region LABTEK4
    /// <summary>
    /// Get or Set BtnLabTEK4
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLabTEK4
      {
      get
        {
        return btnLabTEK4;
        }
      set
        {
        btnLabTEK4 = value;
        }
      }
    #endregion
    ///#############################################
    ///### LabTEK2
    ///#############################################
    #region LABTEK2
    /// <summary>
    /// Get or Set BtnLabTEK2
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLabTEK2
      {
      get
        {
        return btnLabTEK2;
        }
      set
        {
        btnLabTEK2 = value;
        }
      }
    #endregion
    ///#############################################
    ///### LabTEK1
    ///#############################################
    #region LABTEK1
    /// <summary>
    /// Get or Set BtnLabTEK1
    /// </summary>
    /// <returns>Button</returns>
    /// Diese Schaltfläche löst beim Anklicken ein Event an den augeführt, damit dieser die übergeordnet Anwendung das Event empfängt,
    /// Um die vordefinierte Vorlage zu übernehmen.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLabTEK1
      {
      get
        {
        return btnLabTEK1;
        }
      set
        {
        btnLabTEK1 = value;
        }
      }
    #endregion 
    ///#############################################
    ///### NumDistance  Distance  x
    ///#############################################
    #region NUMDISTANCE FIELD X
    /// <summary>
    /// Get or Set NumDistanceFieldX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Hier stellen Sie den steps (=Schritt) in Mikrometern ein, in der X - Richtung
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("Adjust the X distance (in µm) of the fields")]
    [Browsable(true)]
    public NumericUpDown NumDistanceFieldX
      {
      get { return numDistanceFieldX; }
      set { numDistanceFieldX = value; }
      }
    #endregion
    ///#############################################
    ///### NumDistance  Distance  y
    ///#############################################
    #region NUM DISTANCE FILED Y
    /// <summary>
    /// Get or Set NumDistanceFieldY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Hier stellen Sie den steps (=Schritt) in Mikrometern ein, in der Y - RIchtung
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("Adjust the Y distance (in µm) of the fields")]
    [Browsable(true)]
    public NumericUpDown NumDistanceFieldY
      {
      get { return numDistanceFieldY; }
      set { numDistanceFieldY = value; }
      }
    #endregion
    ///#############################################
    ///### NumDistance  Well  x
    ///#############################################
    #region NUM DISTANCE WELL X
    /// <summary>
    /// Get or Set NumDistanceWellX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Hier stellen Sie den Abstand des obern, linken Startpunktes vom oberen, linken Start des Wells in X Richtung in µm ein.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
    [Browsable(true)]
    public NumericUpDown NumDistanceWellX
      {
      get { return numDistanceWellX; }
      set { numDistanceWellX = value; }
      }
    #endregion
    ///#############################################
    ///### NumDistance  Well  y
    ///#############################################
    #region NUM DISTANCE WELL Y
    /// <summary>
    /// Get or Set NumDistanceWellY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Hier stellen Sie den Abstand des obern, linken Startpunktes vom oberen, linken Start des Wells in Y - Richtung ein
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
    [Browsable(true)]
    public NumericUpDown NumDistanceWellY
      {
      get { return numDistanceWellY; }
      set { numDistanceWellY = value; }
      }
    #endregion
    ///#############################################
    ///### xyposition2
    ///#############################################
    #region NUMSTARTPT2 SAME AS NUMSTHARTPT BUT FOR PAGE2
    /// <summary>
    /// Get or Set NumStartPtX2
    /// </summary>
    /// <returns>NumericUpDown</returns>
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
    [Browsable(true)]
    public NumericUpDown NumStartPtX2
      {
      get { return numStartPtX2; }
      set { numStartPtX2 = value; }
      }
    /// <summary>
    /// Get or Set NumStartPtY2
    /// </summary>
    /// <returns>NumericUpDown</returns>
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
    [Browsable(true)]
    public NumericUpDown NumStartPtY2
      {
      get { return numStartPtY2; }
      set { numStartPtY2 = value; }
      }
    #endregion
    ///#############################################
    ///### NumDistance  Well  xyposition
    ///#############################################
    #region NUMSTARTPT
    /// <summary>
    /// Get or Set NumStartPtX
    /// </summary>
    /// <returns>NumericUpDown</returns>
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
    [Browsable(true)]
    public NumericUpDown NumStartPtX
      {
      get { return numStartPtX; }
      set { numStartPtX = value; }
      }
    /// <summary>
    /// Get or Set NumStartPtY
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Hier stellen Sie den StartY - Wert des Scanvorganges ein.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
    [Browsable(true)]
    public NumericUpDown NumStartPtY
      {
      get { return numStartPtY; }
      set { numStartPtY = value; }
      }
    #endregion
    ///#############################################
    ///### NumDistance  Well  xyposition learn distance
    ///#############################################
    #region NUM DISTANCE LEARN WELL XY
    /// <summary>
    /// Get or Set BtnLearnDistanceWellsXY
    /// </summary>
    /// <returns>Button</returns>
    /// Hier stellen Sie den Abstand des oberen, linken Startpunktes vom oberen, linken Start des Wells in X,Y - Richtung ein.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
    [Browsable(true)]
    public EvvaTra.Button.Button BtnLearnDistanceWellsXY
      {
      get { return btnLearnDistanceWellsXY; }
      set { btnLearnDistanceWellsXY = value; }
      }
    #endregion
    ///#############################################
    ///### TIMELAPSE   TimeRepeatInSeconds
    ///#############################################
    #region TIMELAPSE TIME REPEAT IN SECONDS
    /// <summary>
    /// Get or Set TimeRepeatInSeconds
    /// </summary>
    /// <returns>Int</returns>
    /// Holt oder setzt time repeat in secondst
    [Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [Browsable(true)]
    public int TimeRepeatInSeconds
      {
      get
        {
        // The three spinners are read as decimals and combined into one total, and the cast to int
        // drops any fractional part. Example: 1 h, 2 min and 5 s give 1 * 3600 + 2 * 60 + 5 = 3725
        // seconds. The spinners are not limited to 0–59 here, so 0 h, 90 min and 0 s also give
        // 5400.
        int allSeconds = (int)(NumTimeRepeatH.Value * 3600 + NumTimeRepeatM.Value * 60 + NumTimeRepeatS.Value);
          return allSeconds;
        }
      set
        {
        // The value is split into hours, minutes and seconds by TimeSpan. This only round-trips
        // for values under one day, because TimeSpan.Hours is the hour part within a day (0–23)
        // and whole days are dropped. Example: 90000 s is 1 day and 1 h, so the spinners show
        // 1:00:00 and the getter then returns 3600.
        double totalSeconds = System.Convert.ToDouble(value);
        TimeSpan ts = TimeSpan.FromSeconds(totalSeconds);
        // The three spinners are written one after another, and each write can raise its own
        // ValueChanged. If a part lies outside a spinner's Minimum–Maximum range (for example, the
        // negative parts of a negative value), NumericUpDown.Value throws. Any spinner written
        // before that keeps its new value.
        NumTimeRepeatH.Value = ts.Hours;
        NumTimeRepeatM.Value = ts.Minutes;
        NumTimeRepeatS.Value= ts.Seconds;
        }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    time hours
    ///#############################################
    #region NUMERIC UP DOWN TIME HOURS
    /// <summary>
    /// Get or Set NumTimeRepeatH
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Zeit - Zeiteinheit in Stunden zwischen zwei scan Loops
    [Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [Browsable(true)]
    public NumericUpDown NumTimeRepeatH
      {
      get { return numTimeRepeatH; }
      // TimeRepeatInSeconds reads and writes through this property. A spinner assigned here
      // becomes the hour source for the total seconds.
      set { numTimeRepeatH = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    time minutes
    ///#############################################
    #region NUMERIC UP DOWN TIME MINUTES
    /// <summary>
    /// Get or Set NumTimeRepeatM
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Zeit - Zeiteinheit in Minuten zwischen zwei scan Loops
    [Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [Browsable(true)]
    public NumericUpDown NumTimeRepeatM
      {
      get { return numTimeRepeatM; }
      // TimeRepeatInSeconds reads and writes through this property. A spinner assigned here
      // becomes the minute source for the total seconds.
      set { numTimeRepeatM = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    time secondsin seconds between two scan loops
    ///#############################################
    #region NUMERIC UP DOWN TIME SECONDS
    /// <summary>
    /// Get or Set NumTimeRepeatS
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Zeit - Zeiteinheit in Sekunden zwischen zwei scan Loops
    [Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "24.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [Browsable(true)]
    public NumericUpDown NumTimeRepeatS
      {
      get { return numTimeRepeatS; }
      // TimeRepeatInSeconds reads and writes through this property. A spinner assigned here
      // becomes the second source for the total seconds.
      set { numTimeRepeatS = value; }
      }
    #endregion
    ///#############################################
    ///### NumCountLoops Z - Steps
    ///#############################################
    #region NUMCOUNT LOOPS
    /// <summary>
    /// Get or Set NumCountLoops
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// hier stellen Sie die Anzahl der Scan-Loops ein.
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "10.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [Description("Adjust the count of loops the scanning fields will run")]
    [Browsable(true)]
    public NumericUpDown NumCountLoops
      {
      get { return numCountLoops; }
      set { numCountLoops = value; }
      }
    #endregion
    ///#############################################
    ///### ChkAutoStartAfterAF bool
    ///#############################################
    #region CHKAUTOSTART
    /// <summary>
    /// Get or Set ChkAutoStartAfterAF
    /// </summary>
    /// <returns>CheckBox</returns>
    /// auto start
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
    [Browsable(true)]
    public CheckBox ChkAutoStartAfterAF
      {
      get
        {
        return chkAutoStartAfterAF;
        }
      set
        {
        chkAutoStartAfterAF = value;
        }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    AFPointDesity
    ///#############################################
    #region NUMERIC UP DOWN AF POINT DENSITY
    /// <summary>
    /// Get or Set NumAFPointDesity
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Punktedichte der zu messenden Autofokuspunkte der Matrixebene ein.
    ///1 bedeutet: jedes scanfeld wird gemessen, 2: jedes 2. scanfeld, 3: jedes 3. Scanfeld
    [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "02.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public NumericUpDown NumAFPointDesity
      {
      get { return numAFPointDesity; }
      // Per the description, 1 measures every scan field, 2 every second field and 3 every third
      // field.
      set { numAFPointDesity = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    AFScanRange
    ///#############################################
    #region NUMERIC UP DOWN AF SCAN RANGE
    /// <summary>
    /// Get or Set NumAFScanRange
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Autofokus Scan Range an, innerhalb welcher im folgende gescannt werden soll
    [Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "11.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public NumericUpDown NumAFScanRange
      {
      get { return numAFScanRange; }
      set { numAFScanRange = value; }
      }
    #endregion
    ///#############################################
    ///### NumericUpDown    AF count slices
    ///#############################################
    #region NUMERIC UP DOWN AF COUNT OF SLICES
    /// <summary>
    /// Get or Set NumAFCountSlices
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Anzahl der Autofokus Scan Ebenen ein
    [Description("This is the count of scan slices to acquire to get the required image data stack")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "11.03.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public NumericUpDown NumAFCountSlices
      {
      get { return numAFCountSlices; }
      set { numAFCountSlices = value; }
      }
    #endregion
    ///#############################################
    ///### numAFOffset
    ///#############################################
    #region NUMERIC UP DOWN AF OFFSET
    /// <summary>
    /// Get or Set NumAFOffset
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Autofokus Offset
    [Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.07.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public NumericUpDown NumAFOffset
      {
      get
        {
        return numAFOffset;
        }
      set
        {
        numAFOffset = value;
        }
      }
    #endregion
    ///#############################################
    ///### chkShowMap
    ///#############################################
    #region CHECKBOX SHOW MAP
    /// <summary>
    /// Get or Set ChkShowFocusMap
    /// </summary>
    /// <returns>CheckBox</returns>
    /// Checkbox show map
    [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public CheckBox ChkShowFocusMap
      {
      get
        {
        return chkShowFocusMap;
        }
      set
        {
        chkShowFocusMap = value;
        }
      }
    #endregion
    ///#############################################
    ///### chkDzOffset
    ///#############################################
    #region CHECKBOX DZ OFFSET
    /// <summary>
    /// Get or Set ChkDZOffset
    /// </summary>
    /// <returns>CheckBox</returns>
    /// Checkbox dz offset
    [Description("This will switch to the dz autofocus map offset mode on")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public CheckBox ChkDZOffset
      {
      get
        {
        return chkDzOffset;
        }
      set
        {
        chkDzOffset = value;
        }
      }
    #endregion
    ///#################################################
    ///### numDriftCompensationRepeatInterval
    ///#################################################
    #region NUMERIC UP DOWN DRIFT COMPENSATION REPEAT INTERVAL
    /// <summary>
    /// Get or Set NumDriftCompensationRepeatCount
    /// </summary>
    /// <returns>NumericUpDown</returns>
    /// Tippen sie hier die gewünschte Anzahl der Wiederholungsmessungen der Driftkompensation ein.
    [Description("The repeat count when we measure the drift compensation")]
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [Browsable(true)]
    public NumericUpDown NumDriftCompensationRepeatCount
      {
      // The property is named as a repeat count, but it exposes the control stored in
      // numDriftCompensationRepeatInterval. Both names refer to the same spinner.
      get { return numDriftCompensationRepeatInterval; }
      set { numDriftCompensationRepeatInterval = value; }
      }
    #endregion
    ///#################################################
    ///### IsSP5
    ///#################################################
    #region IsSP5
    /// <summary>
    /// If the flag is = true the scan field rotation controls will be visible.
    /// </summary>
    /// <value>True or False</value>
    [RenvaVel.Common.Author("Jane Doe", Version = 2, Date = "30.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Browsable(true)]
    [Description("Flag to adapt the GUI in case the system is a SP5 system or not")]
    public bool IsSP5
      {
      get
        {
        return this.isSP5;
        }
      set
        {
        // The flag is stored first, so the getter already matches while the visibility changes
        // below are applied.
        isSP5 = value;
        // Only these four controls follow the flag. True shows the scan field rotation input with
        // its label, unit label and picture, and false hides all of them. The setter dereferences
        // each one, so it must not run before these controls exist.
        this.labelScanFieldRotation.Visible = value;
        this.numScanImgRotation.Visible = value;
        this.mosImg3.Visible = value;
        this.labelGrad.Visible = value;
        // Refresh repaints the control at once, so the shown or hidden rotation controls are
        // visible right away.
        this.Refresh();
        }
      }
    #endregion
    ///#######################################################
    ///### ChkFlipImage
    ///########################################################
    #region ChkFLIP
    /// <summary>
    /// Get or Set ChkFlipImage
    /// </summary>
    [RenvaVel.Common.Author("Jane Doe", Version = 1, Date = "30.06.2009")]
    [RenvaVel.Common.IsTested()]
    [System.ComponentModel.Category("(C Calibration Settings)")]
    [Description("Will flip the image onto the vertical axe [ --> ]")]
    [Browsable(true)]
    public CheckBox ChkFlipImage
      {
      get
        {
        return chkFlipImage;
        }
      set
        {
        chkFlipImage = value;
        }
      }
    #endregion
    }
  }
