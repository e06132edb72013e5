using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;
using VelmeTro.GUI;
using EvvaTra;
using EvvaTra.Monitor;
using EvvaTra.ScanningTemplate;
using RenvaVel.MatrixApp0;
using RenvaVel.MatrixApp1;
using RenvaVel.MatrixApp2;
using RenvaVel.MatrixApp3;
using RenvaVel.MatrixApp4;
using RenvaVel.MatrixApp5;
using RenvaVel.MosaicApp0;
using RenvaVel.MosaicApp1;
using RenvaVel.MosaicApp2;
using RenvaVel.MosaicApp3;
using RenvaVel.MosaicApp4;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.Common
{
    /// <summary>
    /// Summary description for MatrixHelper.
    /// </summary>
    public static class MatrixHelper
	{
		#region Private Constants
		/// <summary>
		/// Scale factor from micrometres to meters. Every mosaic loader multiplies its literal
		/// sizes by it before passing them on, so 250.0 * 1e-6 becomes 2.5e-4 and 10.0 * 1e-6
		/// becomes 1e-5, and the calibration calls always receive meter values.
		/// </summary>
		private const double MicronsToMeter = 1e-6;
		#endregion

		#region Public Methods

		#region PublicAPI

		#region UI Helper

		/// <summary>
		/// This method set the the minimal Time into the UpDown element boxes of the hours, minutes and seconds.
		/// </summary>
		[IsTested()]
        [Author("John Doe", Version = 1, Date = "07.07.2009")]
        public static void SetMinimalRepeatTime(ref NumericUpDown numTimeRepeatH, ref NumericUpDown numTimeRepeatM, ref NumericUpDown numTimeRepeatS, int limit)
		{
			// Total seconds are hours times 3600 plus minutes times 60 plus seconds, cut to a
			// whole number by the int cast. For 1 h 2 min 5 s that is 3600 + 120 + 5 = 3725; a
			// fractional seconds value such as 4.7 adds only 4.
			decimal newRepeatCycReadout = (int)(numTimeRepeatH.Value * 3600M + numTimeRepeatM.Value * 60M + numTimeRepeatS.Value);

            // Only a total strictly below the limit is changed; a total equal to the limit stays
            // as entered. With a limit of 10, 0 h 0 min 5 s is raised while 0 h 0 min 10 s and 1 h
            // 0 min 0 s are left alone.
            if (newRepeatCycReadout < limit)
            {
                // The whole limit moves into the seconds box and the other two boxes are zeroed,
                // so a limit of 90 shows as 0 h 0 min 90 s rather than 1 min 30 s. The seconds
                // box's Maximum must therefore be at least the limit, because the NumericUpDown
                // Value setter throws ArgumentOutOfRangeException for a value above Maximum.
                numTimeRepeatH.Value = 0M;
                numTimeRepeatM.Value = 0M;
                numTimeRepeatS.Value = limit;
            }
		}
		#endregion

		#region Get / Set
		/// <summary>
		/// Calculate distance between slice from camera read parameters
		/// </summary>
		/// <param name="afScanRange">AF scan range</param>
		/// <param name="afCountSlices">AF count slices</param>
		/// <returns>slice distance</returns>
		[Author("John Doe", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static double GetSliceDistance(decimal afScanRange, decimal afCountSlices)
        {
            // Zero is the answer whenever the division below is skipped.
            double afSliceDistance = 0.0;
            // The pre-decrement turns the slice count into the number of gaps between slices; it
            // changes only the method's own copy, since decimal is a value type. With a range of
            // 20 and 5 slices there are 4 gaps and the result is 5.0; with a single slice the
            // count becomes 0, the division is skipped and 0.0 comes back instead of a
            // DivideByZeroException.
            if (--afCountSlices != 0)
            {
                // The division is done in decimal and only the quotient is converted to double, so
                // any rounding to double happens once, at the end.
                afSliceDistance = (double)(afScanRange / afCountSlices);
            }

            return afSliceDistance;
        }
		#endregion

		#region XML save & load
		/// <summary>
		/// Log data hook; no data is written.
		/// </summary>
		[IsTested()]
        [Author("John Doe", Version = 1, Date = "12.08.2009")]
        public static void SaveLOGData(EvvaTra.ScanningTemplate.ELogLevel logLevel, Exception logException,
										 string logMessage)
		{
			if (logException != null)
			{
				if (GlobalVariable.EnableToSaveLogData)
				{
				}
			}
		}

		/// <summary>
		/// This method saves the Mosaic Listview items to an xml file on the specified path
		/// </summary>
		/// <returns>false if the file could not be written whole</returns>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "12.08.2009")]
        public static bool SaveMosaicListViewToXML(ListView lstView, string fileName)
		{
			// The path goes to XmlWriter.Create unchanged; Create makes the file, or replaces an
			// existing one, using the default writer settings.
			string tempString = fileName;
			// The try spans creating, writing and disposing the writer, so a failure at any of
			// these stages ends in the catch below and the caller gets false.
			try
			{
				// Leaving the using block disposes the writer, which flushes and closes the file;
				// the true below is reached only after that has succeeded.
				using (XmlWriter writer = XmlWriter.Create(tempString))
				{
					if (writer != null)
					{
						// Four XML comments come ahead of the root element: a banner line, a
						// description, the day the file was written and a note that the values are
						// in meters.
						writer.WriteComment("MatrixScreener -- Example Optics Ltd -- John Doe");
						writer.WriteComment("Mosaic XML file with mosaic section data");
						// ToLongDateString follows the current culture's long date pattern, so
						// this header line reads differently between locales; it sits inside a
						// comment and does not touch the data elements.
						writer.WriteComment(string.Format("Generated : {0}", DateTime.Now.ToLongDateString()));
						writer.WriteComment(string.Format("Units = [m] "));

						// A single root element wraps one child element per list item, in the
						// order the items appear in the list view.
						writer.WriteStartElement("MosaicSections");

						// An empty list still produces the header comments and an empty root
						// element, and the method returns true.
						for (int i = 0; i < lstView.Items.Count; i++)
						{
							// Every item's Tag must hold a ScanWell. Any other object throws
							// InvalidCastException, which the catch below turns into false, and
							// the file may then stop part way through.
							ScanWell currWell = (ScanWell)lstView.Items[i].Tag;
							// Each child holds five text elements, the item value and the start
							// and end X and Y of the mosaic image, each written with its own
							// value's ToString.
							writer.WriteStartElement("MosaicSection");

							writer.WriteElementString("Item", currWell.Item.ToString());
							writer.WriteElementString("Xs", currWell.MosaicImageStartX.ToString());
							writer.WriteElementString("Ys", currWell.MosaicImageStartY.ToString());
							writer.WriteElementString("Xe", currWell.MosaicImageEndX.ToString());
							writer.WriteElementString("Ye", currWell.MosaicImageEndY.ToString());
							// Closes the per-item element; each start must be matched here,
							// otherwise every later item would be nested inside the one before it.
							writer.WriteEndElement();
						}
						// Closes the root; WriteEndDocument then finishes the document and would
						// close any element still left open.
						writer.WriteEndElement();
						writer.WriteEndDocument();
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure, such as a bad path, denied access or a bad Tag, reaches the
				// console and the caller gets false.
				Console.WriteLine(ex.ToString());
				return false;
			}
		}
		#endregion

		#region XPFramework
		/// <summary>
		/// Set the button TOOLTIP.
		/// </summary>
		/// <param name="toolTip"> Control the button tool tip behavior </param>
		/// <param name="btn"> Button that gets the tool tip </param>
		/// <param name="ttText"> Text to display in tool tip </param>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "11.07.2009")]
        public static void SetToolTipToButton(ref ToolTip toolTip, ref Button btn, string ttText)
		{
			// Set up the ToolTip text for the Button.
            toolTip.SetToolTip(btn, ttText);
		}

		/// <summary>
		/// This method sets all pause button Gradient colors according to the pause state.
		/// </summary>
		[Author("John Doe", Version = 1, Date = "06.08.2009")]
        [IsTested]
        public static void SetPauseButtonStatus(ref Button pauseButton, Enumerations.EPauseState ePauseState)
		{
			// Each state is tested with its own if; the states are distinct values, so at most one
			// block runs, and any other value leaves the button exactly as it was.
			if (ePauseState == Enumerations.EPauseState.ePauseReleased)
			{
				// Released: the button is shown off and gets the same gradient pair that the
				// requested state uses.
				pauseButton.ButtonOn = false;
				pauseButton.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
				pauseButton.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			}
			if (ePauseState == Enumerations.EPauseState.ePauseRequested)
			{
				// Requested: the button switches on but keeps the released colours, so ButtonOn is
				// the only thing that tells these two states apart.
				pauseButton.ButtonOn = true;
				pauseButton.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
				pauseButton.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			}
			// Reached: still on, and the lower gradient colour becomes gold, the one visible
			// difference from the requested state; the upper colour is the same in all three
			// states.
			if (ePauseState == Enumerations.EPauseState.ePauseReached)
			{
				pauseButton.ButtonOn = true;
				pauseButton.ButtonGradientColorDown = Color.Gold;
				pauseButton.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
			}
		}
		#endregion

		#region Application Strings
		/// <summary>
		/// Shows Messagebox
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "07.08.2009")]
        public static DialogResult ShowMessageBox(object mApp, Enumerations.EMatrixApp app,
                                                  string text, string caption, MessageBoxButtons mbb,
                                                  MessageBoxIcon mbi)
        {
            // The buttons, icon, caption and text travel to the application inside one action data
            // object that goes with the eShowMessageBox action.
            var mad = new FSMatrixActionData();
            mad.OnMessageBox.MsgBoxButtons = mbb;
            mad.OnMessageBox.MsgBoxIcon = mbi;
            mad.OnMessageBox.Caption = caption;
            mad.OnMessageBox.Text = text;
            // The first switch hands the action to the concrete application class named by app.
            // mApp must be an instance of exactly that class, otherwise the cast throws
            // InvalidCastException before any action is raised.
            switch (app)
            {
                // Every case raises the same action with the same data object; only the class that
                // mApp is cast to differs from case to case.
                case Enumerations.EMatrixApp.eMatrixApplication0:
                    ((MatrixApplication0) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication1:
                    ((MatrixApplication1) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication2:
                    ((MatrixApplication2) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication3:
                    ((MatrixApplication3) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication4:
                    ((MatrixApplication4) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication5:
                    ((MatrixApplication5) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication0:
                    ((MosaicApplication0) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication1:
                    ((MosaicApplication1) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication2:
                    ((MosaicApplication2) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication3:
                    ((MosaicApplication3) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication4:
                    ((MosaicApplication4) mApp).OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eShowMessageBox,
                                                              mad);
                    break;
                // No application: no action is raised, and the second switch then answers Cancel.
                case Enumerations.EMatrixApp.eNoApplication:
                    break;
                // A value not named in this switch throws here, before anything is raised and
                // before any result is read.
                default:
                    throw new ArgumentOutOfRangeException("app");
            }

            // The second switch reads the answer back from the same application's ScanningTemplate
            // after OnActionEvent has returned, so the method returns whatever MsgDialogResult
            // holds at that moment. mApp is cast again here, to the same class as in the first
            // switch.
            switch (app)
            {
                case Enumerations.EMatrixApp.eNoApplication:
                    return DialogResult.Cancel;
                case Enumerations.EMatrixApp.eMatrixApplication0:
                    return ((MatrixApplication0) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMatrixApplication1:
                    return ((MatrixApplication1) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMatrixApplication2:
                    return ((MatrixApplication2) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMatrixApplication3:
                    return ((MatrixApplication3) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMatrixApplication4:
                    return ((MatrixApplication4) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMatrixApplication5:
                    return ((MatrixApplication5) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMosaicApplication0:
                    return ((MosaicApplication0) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMosaicApplication1:
                    return ((MosaicApplication1) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMosaicApplication2:
                    return ((MosaicApplication2) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMosaicApplication3:
                    return ((MosaicApplication3) mApp).ScanningTemplate.MsgDialogResult;
                case Enumerations.EMatrixApp.eMosaicApplication4:
                    return ((MosaicApplication4) mApp).ScanningTemplate.MsgDialogResult;
                // Values that reach this point were already accepted by the first switch, and both
                // switches name the same eleven application values plus eNoApplication, so this
                // default is reached only by values the first switch has already rejected by
                // throwing.
                default:
                    throw new ArgumentOutOfRangeException("app");
            }
        }
		#endregion

		#region Help
        /// <summary>
        /// Forwards a topic name to the Help object of the application picked by app. mApp has to
        /// be an instance of the matching class or the cast throws InvalidCastException;
        /// eNoApplication does nothing.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "07.08.2009")]
        public static void ShowHelpFileTopic(object mApp, Enumerations.EMatrixApp app, string helpFileTopic)
        {
            // All eleven application values are handled here, six matrix and five mosaic, each
            // with one cast and one call.
            switch (app)
            {
                case Enumerations.EMatrixApp.eMatrixApplication0:
                    ((MatrixApplication0) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication1:
                    ((MatrixApplication1) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication2:
                    ((MatrixApplication2) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication3:
                    ((MatrixApplication3) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication4:
                    ((MatrixApplication4) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication5:
                    ((MatrixApplication5) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication0:
                    ((MosaicApplication0) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication1:
                    ((MosaicApplication1) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication2:
                    ((MosaicApplication2) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication3:
                    ((MosaicApplication3) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication4:
                    ((MosaicApplication4) mApp).Help.ShowHelpFileTopic(helpFileTopic);
                    break;
                // The default label sits ahead of the eNoApplication case; C# does not test case
                // labels in written order, so eNoApplication still reaches its own empty case, and
                // only values not named in this switch throw.
                default:
                    throw new ArgumentOutOfRangeException("app");
                case Enumerations.EMatrixApp.eNoApplication:
                    break;
            }
        }

        /// <summary>
        /// Opens a fixed tutorial page chosen per application inside that application's own help
        /// file. mApp is cast twice in each case, once to reach Help and once to read
        /// ScanningTemplate.HelpFile, both times to the class named by app.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "07.08.2009")]
        public static void ShowHelpFileTopic(object mApp, Enumerations.EMatrixApp app)
        {
            // Each case pairs one application value with one page name, passed as the second
            // argument after the help file path.
            switch (app)
            {
                case Enumerations.EMatrixApp.eMatrixApplication0:
                    ((MatrixApplication0) mApp).Help.ShowHelpFileTopic(((MatrixApplication0) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_matrix_screener_applications_single_regular_matrix.html");
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication1:
                    ((MatrixApplication1) mApp).Help.ShowHelpFileTopic(((MatrixApplication1) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_matrix_screener_applications_multiple_regular_matrices.html");
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication2:
                    ((MatrixApplication2) mApp).Help.ShowHelpFileTopic(((MatrixApplication2) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_matrix_screener_applications_matrices_different_positions.html");
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication3:
                    ((MatrixApplication3) mApp).Help.ShowHelpFileTopic(((MatrixApplication3) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_matrix_screener_applications_different_sub_matrices.html");
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication4:
                    ((MatrixApplication4) mApp).Help.ShowHelpFileTopic(((MatrixApplication4) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_matrix_screener_applications_mark_and_find_mode.html");
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication0:
                    ((MosaicApplication0) mApp).Help.ShowHelpFileTopic(((MosaicApplication0) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_mosaic_applications_single_mosaic.html");
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication1:
                    ((MosaicApplication1) mApp).Help.ShowHelpFileTopic(((MosaicApplication1) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_mosaic_applications_multiple_mosaics.html");
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication2:
                    ((MosaicApplication2) mApp).Help.ShowHelpFileTopic(((MosaicApplication2) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_mosaic_applications_single_selected_mosaic.html");
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication3:
                    ((MosaicApplication3) mApp).Help.ShowHelpFileTopic(((MosaicApplication3) mApp).ScanningTemplate.HelpFile,
                                                      "ANL_ms_quick_tutorial_mosaic_applications_multiple_selected_mosaic.html");
                    break;
                // Only nine applications have a page in this overload: eMatrixApplication5 and
                // eMosaicApplication4 are not listed, so they fall to this default and throw
                // ArgumentOutOfRangeException, as does any other unlisted value.
                default:
                    throw new ArgumentOutOfRangeException("app");
                // As in the other help methods, eNoApplication is a silent no-op even though its
                // label comes after the default.
                case Enumerations.EMatrixApp.eNoApplication:
                    break;
            }
        }

		///<summary>
		/// Shows the Help for the User on Help Button Pressed
		///</summary>
		[Author("John Doe", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public static void ShowHelp(object mApp, Enumerations.EMatrixApp app)
        {
            // Opens the general help of the chosen application. All eleven application values are
            // handled, eNoApplication does nothing, and any other value throws
            // ArgumentOutOfRangeException.
            switch (app)
            {
                case Enumerations.EMatrixApp.eMatrixApplication0:
                    ((MatrixApplication0) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication1:
                    ((MatrixApplication1) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication2:
                    ((MatrixApplication2) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication3:
                    ((MatrixApplication3) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication4:
                    ((MatrixApplication4) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMatrixApplication5:
                    ((MatrixApplication5) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication0:
                    ((MosaicApplication0) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication1:
                    ((MosaicApplication1) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication2:
                    ((MosaicApplication2) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication3:
                    ((MosaicApplication3) mApp).Help.ShowHelp();
                    break;
                case Enumerations.EMatrixApp.eMosaicApplication4:
                    ((MosaicApplication4) mApp).Help.ShowHelp();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("app");
                case Enumerations.EMatrixApp.eNoApplication:
                    break;
            }
        }
		#endregion

		#region Templates

		#region Matrix - Slides and Well Plates
		/// <summary>
		/// Load 1 chamber Slide Template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "06.05.2010")]
        [IsTested]
        public static void MatrixLoad_LabTek_1Chamber_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			// Every branch below assigns this same description to the template.
			var description = "One chamber LabTek";

			// Five separate ifs, one per matrix application. matrixApp holds one value, so at most
			// one block runs; eMatrixApplication5, the mosaic values and eNoApplication leave the
			// template untouched and nothing is refreshed.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				// Redraw stays off while the many properties below change and is turned back on
				// just before the single Refresh, so the control is asked to repaint once, with
				// the finished layout, rather than after every property.
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// One well holding a 12 by 24 grid of scan fields, 288 fields in all; every branch
				// of this method uses the same field grid.
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 24;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				// Settings that a branch does not assign, such as ScanFieldShapeDesign here, keep
				// whatever value the template held before the call.
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				// No well labels are drawn for the one-chamber slide, while the two-, four- and
				// eight-chamber loaders turn DrawText and FlipText on.
				scanningTemplate.DrawText = false;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				// ApplicationType is the only value that differs between the first two branches;
				// all their other settings match.
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				// Redraw comes back on only after every property, ApplicationType included, has
				// its new value.
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Same layout as the block above, tagged for the multiple-matrices application.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 24;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = false;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// From this branch on, wells sit 13 apart instead of 16, and a selected well is
			// outlined in lime.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 24;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = false;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branches 3 and 4 also fix the drawn well size, 450 high by 200 wide, before the grid
			// values; apart from ApplicationType their other settings match branch 2.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Height 450 belongs to the one-chamber slide; the two-, four- and eight-chamber
				// loaders use 225 and 112, that is 450 / 2 and 450 / 4 = 112.5 written as 112.
				scanningTemplate.FixHeigthOfWell = 450;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 24;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = false;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Same settings as branch 3; only ApplicationType differs and selects mark-and-find.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 450;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 24;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = false;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 2 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "06.05.2010")]
        public static void MatrixLoad_LabTek_2Chamber_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			// Same branch structure as the one-chamber loader; the field and well counts, the
			// fixed well height and the label settings change.
			var description = "Two chamber LabTek";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// 12 by 13 fields per well in a 1 by 2 grid of wells, 2 × 156 = 312 fields in all.
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 13;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 2;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				// Well labels are drawn and flipped in every branch for this slide.
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 1 copies branch 0 apart from ApplicationType.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 13;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 2;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Wells move to spacing 13 here and a selected well gets the lime outline, as in the
			// one-chamber loader.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 13;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 2;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Half the one-chamber height, 450 / 2 = 225, so the heights of the two stacked
				// wells add up to the one-chamber value; the width stays 200.
				scanningTemplate.FixHeigthOfWell = 225;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 13;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 2;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Mark-and-find copy of branch 3, with the same fixed size 225 by 200.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 225;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 13;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 2;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 4 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "06.05.2010")]
        public static void MatrixLoad_LabTek_4Chamber_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			var description = "Four chamber LabTek";

			// Branch layout mirrors the two-chamber loader, with a taller stack of smaller wells.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// Four wells stacked in one column (1 by 4), each with 12 by 6 fields: 4 × 72 =
				// 288 fields, the same total as the one-chamber slide.
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Spacing 13 and the lime outline, as in branch 2 of the other chamber loaders.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Height 112, a quarter of 450 rounded down; the width stays 200 because the wells
				// still form a single column.
				scanningTemplate.FixHeigthOfWell = 112;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Mark-and-find copy of branch 3, with the same fixed size 112 by 200.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 112;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 8 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "06.05.2010")]
        public static void MatrixLoad_LabTek_8Chamber_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			var description = "Eight chamber LabTek";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// Eight wells as 2 columns by 4 rows, each with 6 by 6 fields: 8 × 36 = 288, once
				// again the one-chamber total.
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 2;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 2;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 16;
				scanningTemplate.WellsDistanceY = 16;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Spacing 13 with the lime outline for selected wells.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 2;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 112;
				// The width halves to 100 because two wells now share each row; the height stays
				// 112, as in the four-chamber case.
				scanningTemplate.FixWidthOfWell = 100;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 2;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Mark-and-find copy of branch 3, keeping the 112 by 100 well size.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 112;
				scanningTemplate.FixWidthOfWell = 100;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 2;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 14;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 1536 well plate Template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "06.05.2010")]
        [IsTested]
        public static void MatrixLoad_WellPlate1536_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			var description = "Wellplate with 1536 wells";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// One scan field per well and 48 × 32 = 1536 wells, matching the description.
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 48;
				scanningTemplate.CountOfWellsY = 32;
				scanningTemplate.ScanFieldDiameter = 6;
				scanningTemplate.ScanFieldDistanceX = 1;
				scanningTemplate.ScanFieldDistanceY = 1;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				// Unlike the chamber slide loaders, the well-plate loaders set the scan field
				// shape to a circle explicitly.
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				// Well spacing differs between the branches of this method: 7 in branch 0, 1 in
				// branches 1 to 3, and 13 in branch 4.
				scanningTemplate.WellsDistanceX = 7;
				scanningTemplate.WellsDistanceY = 7;
				// A 7-point regular font, smaller than the 12-point bold used by every other
				// loader, for labels on the densest grid.
				scanningTemplate.TextFont = new Font("Cambria", 7, FontStyle.Regular);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 1 matches branch 0 apart from the spacing of 1 and ApplicationType.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 48;
				scanningTemplate.CountOfWellsY = 32;
				scanningTemplate.ScanFieldDiameter = 6;
				scanningTemplate.ScanFieldDistanceX = 1;
				scanningTemplate.ScanFieldDistanceY = 1;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 1;
				scanningTemplate.WellsDistanceY = 1;
				scanningTemplate.TextFont = new Font("Cambria", 7, FontStyle.Regular);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 2 adds the lime outline for selected wells but keeps spacing 1, not the 13
			// used by branch 2 of the other loaders.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 48;
				scanningTemplate.CountOfWellsY = 32;
				scanningTemplate.ScanFieldDiameter = 6;
				scanningTemplate.ScanFieldDistanceX = 1;
				scanningTemplate.ScanFieldDistanceY = 1;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 1;
				scanningTemplate.WellsDistanceY = 1;
				scanningTemplate.TextFont = new Font("Cambria", 7, FontStyle.Regular);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Fixed well size 6 by 6, equal to the scan field diameter set below and to the
				// 1536-well mosaic loader.
				scanningTemplate.FixHeigthOfWell = 6;
				scanningTemplate.FixWidthOfWell = 6;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 48;
				scanningTemplate.CountOfWellsY = 32;
				scanningTemplate.ScanFieldDiameter = 6;
				scanningTemplate.ScanFieldDistanceX = 1;
				scanningTemplate.ScanFieldDistanceY = 1;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 1;
				scanningTemplate.WellsDistanceY = 1;
				scanningTemplate.TextFont = new Font("Cambria", 7, FontStyle.Regular);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 4 keeps branch 3's fixed 6 by 6 well size but spaces the wells 13 apart.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 6;
				scanningTemplate.FixWidthOfWell = 6;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 48;
				scanningTemplate.CountOfWellsY = 32;
				scanningTemplate.ScanFieldDiameter = 6;
				scanningTemplate.ScanFieldDistanceX = 1;
				scanningTemplate.ScanFieldDistanceY = 1;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Cambria", 7, FontStyle.Regular);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 384 well plate Template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "06.05.2010")]
        [IsTested]
        public static void MatrixLoad_WellPlate384_Template(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			var description = "Wellplate with 384 wells";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// 24 × 16 = 384 wells with one scan field each, of diameter 12 and spacing 2.
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 24;
				scanningTemplate.CountOfWellsY = 16;
				scanningTemplate.ScanFieldDiameter = 12;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 2;
				scanningTemplate.WellsDistanceY = 2;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				// Labels are drawn but not flipped on this plate.
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Same plate for the multiple-matrices application; only ApplicationType changes.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 24;
				scanningTemplate.CountOfWellsY = 16;
				scanningTemplate.ScanFieldDiameter = 12;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 2;
				scanningTemplate.WellsDistanceY = 2;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 24;
				scanningTemplate.CountOfWellsY = 16;
				scanningTemplate.ScanFieldDiameter = 12;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				// Only branch 2 widens the spacing to 13; branches 0, 1, 3 and 4 use 2.
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Fixed well size 25 by 25 for the sub-matrix and mark-and-find branches, the same
				// as the 384-well mosaic loader.
				scanningTemplate.FixHeigthOfWell = 25;
				scanningTemplate.FixWidthOfWell = 25;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 24;
				scanningTemplate.CountOfWellsY = 16;
				scanningTemplate.ScanFieldDiameter = 12;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 2;
				scanningTemplate.WellsDistanceY = 2;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 25;
				scanningTemplate.FixWidthOfWell = 25;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 1;
				scanningTemplate.CountOfScanFieldsY = 1;
				scanningTemplate.CountOfWellsX = 24;
				scanningTemplate.CountOfWellsY = 16;
				scanningTemplate.ScanFieldDiameter = 12;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 2;
				scanningTemplate.WellsDistanceY = 2;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 96 well plate Template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "06.05.2010")]
        [IsTested]
        public static void MatrixLoad_WellPlate96_Template(ref ScanningTemplate scanningTemplate, Enumerations.EMatrixApp matrixApp)
		{
			var description = "Wellplate with 96 wells";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// 12 × 8 = 96 wells, each with a 5 by 5 grid of 25 fields, so 96 × 25 = 2400
				// fields on the whole plate.
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfWellsX = 12;
				scanningTemplate.CountOfWellsY = 8;
				scanningTemplate.ScanFieldDiameter = 7;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 1 copies branch 0 apart from ApplicationType.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfWellsX = 12;
				scanningTemplate.CountOfWellsY = 8;
				scanningTemplate.ScanFieldDiameter = 7;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfWellsX = 12;
				scanningTemplate.CountOfWellsY = 8;
				scanningTemplate.ScanFieldDiameter = 7;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				// Branch 2 again uses spacing 13; the other branches of this method use 5.
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Fixed size 50 by 50, twice the 384-plate size and the same as the 96-well mosaic
				// loader.
				scanningTemplate.FixHeigthOfWell = 50;
				scanningTemplate.FixWidthOfWell = 50;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfWellsX = 12;
				scanningTemplate.CountOfWellsY = 8;
				scanningTemplate.ScanFieldDiameter = 7;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Mark-and-find copy of branch 3, keeping the 50 by 50 well size and spacing 5.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 50;
				scanningTemplate.FixWidthOfWell = 50;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfWellsX = 12;
				scanningTemplate.CountOfWellsY = 8;
				scanningTemplate.ScanFieldDiameter = 7;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Load 24 well plate Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "06.05.2010")]
        public static void MatrixLoad_WellPlate24_Template(ref ScanningTemplate scanningTemplate, Enumerations.EMatrixApp matrixApp)
		{
			var description = "Wellplate with 24 wells";

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				// 6 × 4 = 24 wells, each with 6 by 6 = 36 fields, 864 fields in all; this plate's
				// loader never sets ScanFieldShapeDesign, so the shape stays as it was.
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 6;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 13;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 1 copies branch 0 apart from ApplicationType.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 6;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 13;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			// Branch 2 again moves to spacing 13 with the lime outline.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 6;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 13;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Fixed size 100 by 100, double the 96-plate size and the same as the 24-well
				// mosaic loader.
				scanningTemplate.FixHeigthOfWell = 100;
				scanningTemplate.FixWidthOfWell = 100;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 6;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 13;
				scanningTemplate.ScanFieldDistanceX = 3;
				scanningTemplate.ScanFieldDistanceY = 3;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.FixHeigthOfWell = 100;
				scanningTemplate.FixWidthOfWell = 100;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 6;
				scanningTemplate.CountOfScanFieldsY = 6;
				scanningTemplate.CountOfWellsX = 6;
				scanningTemplate.CountOfWellsY = 4;
				scanningTemplate.ScanFieldDiameter = 13;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.WellsDistanceX = 5;
				scanningTemplate.WellsDistanceY = 5;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = true;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = description;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
		}

		/// <summary>
		/// Loads the Template depending on the active and selected Application
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "06.05.2010")]
        public static void MatrixStartTemplateDesign(ref ScanningTemplate scanningTemplate,
										 Enumerations.EMatrixApp matrixApp)
		{
			//Matrix - Definitions first Start
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication0)
			{
				// Start-up layout for each matrix application, with no vessel chosen: one well
				// with 12 by 8 scan fields of diameter 40 in branches 0 to 3, and 5 by 5 fields
				// with spacing 2 in branch 4. As in the vessel loaders, only the branch for the
				// given value runs.
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 40;
				scanningTemplate.ScanFieldDistanceX = 7;
				scanningTemplate.ScanFieldDistanceY = 7;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 1;
				scanningTemplate.WellsDistanceY = 1;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				// The start layout clears the description instead of naming a slide or plate.
				scanningTemplate.Description = string.Empty;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.Matrix;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}

			// Branch 1 matches branch 0 apart from ApplicationType.
			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication1)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 40;
				scanningTemplate.ScanFieldDistanceX = 7;
				scanningTemplate.ScanFieldDistanceY = 7;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 1;
				scanningTemplate.WellsDistanceY = 1;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = string.Empty;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMultipleMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication2)
			{
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 40;
				scanningTemplate.ScanFieldDistanceX = 7;
				scanningTemplate.ScanFieldDistanceY = 7;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				// Branches 2 to 4 space wells 13 apart and outline selected wells; branches 0 and
				// 1 use spacing 1.
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = string.Empty;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMatricesDifferentPositions;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication3)
			{
				// The sub-matrix branch here sets no fixed well size, unlike branch 3 of the
				// vessel loaders, so FixHeigthOfWell and FixWidthOfWell keep their earlier values.
				scanningTemplate.EnableControlRedraw = false;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfScanFieldsX = 12;
				scanningTemplate.CountOfScanFieldsY = 8;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 40;
				scanningTemplate.ScanFieldDistanceX = 7;
				scanningTemplate.ScanFieldDistanceY = 7;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = string.Empty;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixDifferentSubMatrices;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}

			if (matrixApp == Enumerations.EMatrixApp.eMatrixApplication4)
			{
				scanningTemplate.EnableControlRedraw = false;
				// Only the mark-and-find branch fixes a well size here, 200 by 200.
				scanningTemplate.FixHeigthOfWell = 200;
				scanningTemplate.FixWidthOfWell = 200;
				scanningTemplate.AgendaXPosition = 45;
				scanningTemplate.AgendaYPosition = 0;
				scanningTemplate.CountOfScanFieldsY = 5;
				scanningTemplate.CountOfScanFieldsX = 5;
				scanningTemplate.CountOfWellsX = 1;
				scanningTemplate.CountOfWellsY = 1;
				scanningTemplate.ScanFieldDiameter = 40;
				scanningTemplate.ScanFieldDistanceX = 2;
				scanningTemplate.ScanFieldDistanceY = 2;
				scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoGradient;
				scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldCircle;
				scanningTemplate.WellsDistanceX = 13;
				scanningTemplate.WellsDistanceY = 13;
				scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
				scanningTemplate.DrawText = true;
				scanningTemplate.FlipText = false;
                scanningTemplate.EnableDescription = true;
				scanningTemplate.Description = string.Empty;
				scanningTemplate.DrawWellOutlineIfSelected = true;
				scanningTemplate.ColorWellOutlineSelected = Color.Lime;
				scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MatrixMarkAndFind;
				scanningTemplate.EnableControlRedraw = true;
				scanningTemplate.Refresh();
			}
			//Matrix - Definitions first End
		}
		#endregion

		#region Mosaic - Slides and Well Plates
		/// <summary>
		/// Load 1 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_LabTek_1Chamber_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			// Layout writes run with redraw off. Unlike the matrix loaders, redraw is switched
			// back on without a Refresh call, and the calibration writes further down happen with
			// redraw already on.
			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.FixHeigthOfWell = 450;
			scanningTemplate.FixWidthOfWell = 200;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 1;
			// Mosaic loaders switch the scan field effect to a gradient, where the matrix loaders
			// use none; they leave the scan field counts, diameter, agenda position and
			// ApplicationType as they were.
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = false;
			scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "LabTek Slide with 1 Chamber";
			scanningTemplate.EnableControlRedraw = true;
			// The caller's flag is true while the calibration calls run and false after them; if
			// one of those calls throws, the method exits with the flag still true.
			isLoading = true;

			// Each calibration call passes 0 as its first argument and a value in meters as its
			// second. Start X and Y are 0, so each end value equals the matching width or height.
			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			// 100 µm × 1e-6 = 1e-4 m wide and 250 µm = 2.5e-4 m high for the single chamber.
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 250.0 * MicronsToMeter);
			// Tiles overlap by 10 µm, that is 1e-5 m, in both directions; every mosaic loader uses
			// this same overlap and a rotation of 0.
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 2 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_LabTek_2Chamber_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// Half the one-chamber well: drawn height 225 and, below, calibration height 125 µm,
			// half of 250.
			scanningTemplate.FixHeigthOfWell = 225;
			scanningTemplate.FixWidthOfWell = 200;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 2;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "LabTek Slide with 2 Chambers";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 100 * MicronsToMeter);
			// 125 µm × 1e-6 = 1.25e-4 m, so the two wells together match the one-chamber 250 µm.
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 125.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 125.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 4 chamber Slide Template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "04.05.2010")]
        [IsTested]
        public static void MosaicLoad_LabTek_4Chamber_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// Height 112 with a 62.5 µm calibration height, a quarter of the one-chamber values,
			// with the width unchanged.
			scanningTemplate.FixHeigthOfWell = 112;
			scanningTemplate.FixWidthOfWell = 200;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 4;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "LabTek Slide with 4 Chambers";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 100 * MicronsToMeter);
			// 62.5 × 1e-6 = 6.25e-5 m; the literal 62.5 keeps the quarter of 250 µm exact before
			// the double multiplication.
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 62.5 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 62.5 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 8 chamber Slide Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_LabTek_8Chamber_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.FixHeigthOfWell = 112;
			// The width drops to 100 and the grid becomes 2 by 4; the calibration width halves to
			// 50 µm while the height stays 62.5 µm.
			scanningTemplate.FixWidthOfWell = 100;
			scanningTemplate.CountOfWellsX = 2;
			scanningTemplate.CountOfWellsY = 4;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "LabTek Slide with 8 Chambers";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 62.5 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 62.5 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 1536 well plate Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_WellPlate1536_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// 6 by 6 wells in a 48 by 32 grid, with square 50 µm calibration images.
			scanningTemplate.FixHeigthOfWell = 6;
			scanningTemplate.FixWidthOfWell = 6;
			scanningTemplate.CountOfWellsX = 48;
			scanningTemplate.CountOfWellsY = 32;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 1;
			scanningTemplate.WellsDistanceY = 1;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			// Labels are drawn but not flipped; the font is the same 12-point bold as in the other
			// mosaic loaders, not the small font of the matrix 1536 loader.
			scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "Wellplate with 1536 wells";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 50 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 384 well plate Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_WellPlate384_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// 25 by 25 wells in a 24 by 16 grid, with square 100 µm calibration images.
			scanningTemplate.FixHeigthOfWell = 25;
			scanningTemplate.FixWidthOfWell = 25;
			scanningTemplate.CountOfWellsX = 24;
			scanningTemplate.CountOfWellsY = 16;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "Wellplate with 384 wells";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 100 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 24 well plate Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_WellPlate24_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// 100 by 100 wells with spacing 4, the only mosaic loader with a spacing other than 1
			// or 2, and square 250 µm calibration images.
			scanningTemplate.FixHeigthOfWell = 100;
			scanningTemplate.FixWidthOfWell = 100;
			scanningTemplate.CountOfWellsX = 6;
			scanningTemplate.CountOfWellsY = 4;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 4;
			scanningTemplate.WellsDistanceY = 4;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "Wellplate with 24 wells";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load 96 well plate Template
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "04.05.2010")]
        public static void MosaicLoad_WellPlate96_Template(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// 50 by 50 wells in a 12 by 8 grid, with square 200 µm calibration images, 2e-4 m per
			// side.
			scanningTemplate.FixHeigthOfWell = 50;
			scanningTemplate.FixWidthOfWell = 50;
			scanningTemplate.CountOfWellsX = 12;
			scanningTemplate.CountOfWellsY = 8;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "Wellplate with 96 wells";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 200.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 200.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 200.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 200.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}

		/// <summary>
		/// Load Mosaic starter template
		/// </summary>
		[Author("John Doe", Version = 1, Date = "04.05.2010")]
		[IsTested()]
		public static void MosaicStartTemplateDesign(ref ScanningTemplate scanningTemplate, ref bool isLoading)
		{
			scanningTemplate.EnableControlRedraw = false;
			// A single 600 by 400 well without labels and a 250 by 150 µm calibration image, the
			// mosaic starting layout.
			scanningTemplate.FixHeigthOfWell = 400;
			scanningTemplate.FixWidthOfWell = 600;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 1;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eGradient;
			scanningTemplate.WellsDistanceX = 2;
			scanningTemplate.WellsDistanceY = 2;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);
			scanningTemplate.DrawText = false;
			scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = "Single Mosaic Basistemplate";
			scanningTemplate.EnableControlRedraw = true;
			isLoading = true;

			scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0);
			scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 150.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 250.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 150.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10.0 * MicronsToMeter);
			scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);
			isLoading = false;
		}
		#endregion
		#endregion

		#region Additional Action Methods

		#region FileWatcher
		/// <summary>
		/// This method generates the updated file name from the meta tag, the timestamp and the original file name
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "30.08.2010")]
        public static string GenerateUpdateFileName(string currentSelectedScanningTemplateFile, string timeStamp, string metaTag)
		{
			// Builds directory + metaTag + timeStamp + "--" + base name. With the path
			// D:\data\PRE123--plate.xml, tag PRE and stamp 456, the name is PRE123--plate.xml,
			// removing the tag leaves 123--plate.xml, the part after the last -- is plate.xml, and
			// the result is D:\data\PRE456--plate.xml.
			string newFileName = Path.GetFileName(currentSelectedScanningTemplateFile);
			string tempFileDirectory = Path.GetDirectoryName(currentSelectedScanningTemplateFile);

			// Collapses each doubled backslash in the directory into one before a separator is
			// appended.
			tempFileDirectory = tempFileDirectory.Replace("\\\\", "\\");
			// Replace removes every occurrence of the tag, including any that appears inside the
			// base name itself.
			newFileName = newFileName.Replace(metaTag, string.Empty);
			// Regex.Split on the literal -- keeps only the last piece, so a name that has been
			// stamped many times carries a single stamp; a name without -- is kept whole.
			string[] valStrings = Regex.Split(newFileName, "--");
			newFileName = valStrings[valStrings.Length - 1];
			// The separator is a literal backslash joined by string concatenation rather than
			// through Path.Combine.
			return tempFileDirectory + "\\" + metaTag + timeStamp + "--" + newFileName;
		}

		/// <summary>
		/// This method generates a timestamp in the date and time format, e.g.: 20090821080808
		/// </summary>
		/// <returns>Created Timestamp</returns>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "30.08.2010")]
        public static string GetTimestamp(string dateTimeFormat)
		{
			// Uses local time and the current culture; a pattern such as yyyyMMddHHmmss yields 14
			// digits, which sort in time order when compared as plain text.
			return DateTime.Now.ToString(dateTimeFormat);
		}
		#endregion

		#region Tracking
		/// <summary>
		/// Select the Track Job from the last experiment
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "14.09.2010")]
        public static void SelectTrackingJobInComboBox(ref ComboBox comboBoxTrackingJob, ref ScanningTemplate scanningTemplate)
		{
			// The name stored in the template is matched against each item's text with an exact,
			// case-sensitive comparison.
			string tempTrackJobName = scanningTemplate.SelectedTrackJobName;

			// An empty combo box is left alone.
			for (int i = 0; i < comboBoxTrackingJob.Items.Count; i++)
			{
				// The loop selects each item in turn to read it, so SelectedIndex changes, and any
				// handler bound to that change runs, for every item up to the match; with no match
				// the last item stays selected.
				comboBoxTrackingJob.SelectedIndex = i;
				if (comboBoxTrackingJob.SelectedItem.ToString() == tempTrackJobName)
				{
					// After a match the same name is written to Text and the search stops at that
					// first match.
					comboBoxTrackingJob.Text = tempTrackJobName;
					break;
				}
			}
		}
		#endregion

		#region AF
		/// <summary>
		/// Select the AF Job from the last experiment
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "14.09.2010")]
        public static void SelectAFJobInComboBox(ref ComboBox comboBoxAFJob, ref ScanningTemplate scanningTemplate)
		{
			// Same search as the tracking helper, against the autofocus job name stored in the
			// template.
			var tempAFJobName = scanningTemplate.SelectedAutofocusJobName;
			for (int i = 0; i < comboBoxAFJob.Items.Count; i++)
			{
				// Each probe changes SelectedIndex; with no match the last item remains selected.
				comboBoxAFJob.SelectedIndex = i;
				if (comboBoxAFJob.SelectedItem.ToString() == tempAFJobName)
				{
					comboBoxAFJob.Text = tempAFJobName;
					break;
				}
			}
		}
		#endregion

		#region Jobs
        /// <summary>
        /// Applies the job selected in the list to the template and raises eScanJobSelected; the
        /// body is the same as OnJobSelected below.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "24.09.2010")]
        public static void OnMosaicJobSelected(ref ScanningTemplate scanningTemplate, ref ListBox jobListBox, ref CheckBox chkShowLiveJob, 
                                               ref Button btnTestAutoFocus, ref ComboBox comboBoxAFJob, ref NumericUpDown numAFScanRange)
        {
            // Live-image mode disables the autofocus test button, job box and scan range;
            // unchecking the box enables them again, even when no job is selected.
            btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
            comboBoxAFJob.Enabled = !chkShowLiveJob.Checked;
            numAFScanRange.Enabled = !chkShowLiveJob.Checked;

            // With nothing selected only the enabled states change and no action is raised.
            if (jobListBox.SelectedItems.Count > 0)
            {
                try
                {
                    // The selected entry must be a ComboItem; its ID is cast to uint and used as
                    // the job id. Any other item type throws InvalidCastException, which the
                    // ArgumentException handler below does not catch.
                    var jobId = (uint) ((ComboItem) jobListBox.SelectedItem).ID;
                    // Name, id and live flag are stored in the template before the action is
                    // raised, so the template already holds the new job when the action is
                    // handled.
                    scanningTemplate.SelectedScanJobName = jobListBox.SelectedItem.ToString();
                    scanningTemplate.SelectedScanJobID = jobId;
                    scanningTemplate.SelectedScanJobIsLiveImage = chkShowLiveJob.Checked;
                    // The action data repeats the live flag, list index, name and id for the
                    // eScanJobSelected action.
                    var mad = new FSMatrixActionData();
                    mad.OnScanJobSelected.ActivatedForLiveImage = chkShowLiveJob.Checked;
                    mad.OnScanJobSelected.SelectedListItem = jobListBox.SelectedIndex;
                    mad.OnScanJobSelected.JobName = jobListBox.SelectedItem.ToString();
                    mad.OnScanJobSelected.JobId = jobId;
                    scanningTemplate.OnMatrixActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eScanJobSelected, mad);
                }
                catch (ArgumentException)
                {
                }
            }
        }

		/// <summary>
		/// Select the last used Job in the Joblist
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "08.09.2010")]
        public static void SelectJobInList(ref ListBox jobListBox, string jobNameToSelect)
        {
            // Exact, case-sensitive match on the item text; the first match is selected and the
            // search stops, and with no match the current selection is kept.
            for (var i = 0; i < jobListBox.Items.Count; i++)
            {
                if (jobListBox.Items[i].ToString() == jobNameToSelect)
                {
                    jobListBox.SelectedIndex = i;
                    break;
                }
            }
        }

		/// <summary>
		/// Applies the job selected in the job list to the scanning template
		/// </summary>
		[Author("John Doe", Version = 4, Date = "24.09.2010")]
        [IsTested]
        public static void OnJobSelected(ref ScanningTemplate scanningTemplate, ref ListBox jobListBox, 
                                         ref CheckBox chkShowLiveJob, ref Button btnTestAutoFocus, 
                                         ref ComboBox comboBoxAFJob, ref NumericUpDown numAFScanRange)
        {
            // The live-image checkbox sets the enabled state of the autofocus controls before any
            // job is read.
            btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
            comboBoxAFJob.Enabled = !chkShowLiveJob.Checked;
            numAFScanRange.Enabled = !chkShowLiveJob.Checked;

            // A selected ComboItem is written to the template and announced with eScanJobSelected;
            // an ArgumentException from any step is swallowed, leaving whatever template fields
            // were already written.
            if (jobListBox.SelectedItems.Count > 0)
            {
                try
                {
                    var jobId = (uint) ((ComboItem) jobListBox.SelectedItem).ID;
                    scanningTemplate.SelectedScanJobName = jobListBox.SelectedItem.ToString();
                    scanningTemplate.SelectedScanJobID = jobId;
                    scanningTemplate.SelectedScanJobIsLiveImage = chkShowLiveJob.Checked;
                    var mad = new EvvaTra.ScanningTemplate.FSMatrixActionData();
                    mad.OnScanJobSelected.ActivatedForLiveImage = chkShowLiveJob.Checked;
                    mad.OnScanJobSelected.SelectedListItem = jobListBox.SelectedIndex;
                    mad.OnScanJobSelected.JobName = jobListBox.SelectedItem.ToString();
                    mad.OnScanJobSelected.JobId = jobId;
                    scanningTemplate.OnMatrixActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eScanJobSelected, mad);
                }
                catch (ArgumentException)
                {
                }
            }
        }

		/// <summary>
		/// This method selects the job with the given name in the job list and applies it to the scanning template.
		/// </summary>
		[IsTested]
        [Author("John Doe", Version = 1, Date = "08.02.2011")]
        public static void OnSelectJob(ref bool result, ref ScanningTemplate scanningTemplate, ref ListBox jobListBox,
                                       ref CheckBox chkShowLiveJob, ref Button btnTestAutoFocus, ref ComboBox comboBoxAFJob,
                                       ref NumericUpDown numAFScanRange, string jobName)
		{
			// The enabled states follow the live-image checkbox first, whatever happens in the
			// search below.
			btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
			comboBoxAFJob.Enabled = !chkShowLiveJob.Checked;
			numAFScanRange.Enabled = !chkShowLiveJob.Checked;

            // Index to fall back on when no entry matches the requested name.
            int origIndex = 0;
            // The outer try swallows any exception, so a failure leaves result with the value the
            // caller passed in.
            try
            {
                if (jobListBox != null)
                {
                    origIndex = jobListBox.SelectedIndex;
                    // The search runs only when something is already selected; otherwise no job is
                    // chosen, no action is raised and result keeps the caller's value.
                    if (jobListBox.SelectedItems.Count > 0)
                    {
                        int index = -1;

                        try
                        {
                            for (int i = 0; i < jobListBox.Items.Count; i++)
                            {
                                // Each item's text is lowered before the comparison, so jobName
                                // must be passed in lower case to match; ToLower follows the
                                // current culture.
                                string tmp = jobListBox.Items[i].ToString().ToLower();
                                // The loop does not stop at a match, so with duplicate names the
                                // last matching index wins.
                                if (tmp == jobName)
                                {
                                    index = i;
                                }
                            }
                        }
                        catch (ArgumentException)
                        {
                        }

                        try
                        {
                            // With no match the selection held on entry is restored, and that job
                            // is still announced below.
                            jobListBox.SelectedIndex = (index == -1) ? origIndex : index;

                            // As in OnJobSelected, the selected entry must be a ComboItem whose ID
                            // becomes the uint job id.
                            var jobId = (uint) ((ComboItem) jobListBox.SelectedItem).ID;
                            scanningTemplate.SelectedScanJobName = jobListBox.SelectedItem.ToString();
                            scanningTemplate.SelectedScanJobID = jobId;
                            scanningTemplate.SelectedScanJobIsLiveImage = chkShowLiveJob.Checked;
                            var mad = new FSMatrixActionData();
                            mad.OnScanJobSelected.ActivatedForLiveImage = chkShowLiveJob.Checked;
                            mad.OnScanJobSelected.SelectedListItem = jobListBox.SelectedIndex;
                            mad.OnScanJobSelected.JobName = jobListBox.SelectedItem.ToString();
                            mad.OnScanJobSelected.JobId = jobId;
                            scanningTemplate.OnMatrixActionEvent(EvvaTra.ScanningTemplate.EMatrixAction.eScanJobSelected, mad);

                            // result is true only when the name was found; falling back to the
                            // original selection still raises the action but reports false.
                            result = (index != -1);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
                else
                {
                    jobListBox.SelectedIndex = origIndex;
                    result = false;
                }
            }
            catch (Exception)
            {
                
            }
		}
		#endregion

        #region Monitor
        /// <summary>
        /// This method updates the data exporter button in the monitor
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "29.10.2010")]
        public static void UpdateMonitorSmartIcons(ref ScanningTemplate scanningTemplate, ref Monitor monitor,
                                                   bool rotatorIconAllowed)
        {
            // Both data-exporter flags are copied from the template's individual system data on
            // every call, so the monitor follows the template whether a flag turns on or off.
            monitor.ActivateDeleteAfterExport = scanningTemplate.IndividualSystemData.DataExporterDeleteImagesActive;
            monitor.ActivateDataExporter = scanningTemplate.IndividualSystemData.DataExporterModulActive;
            // Rotation can only be switched off here; when rotatorIconAllowed is true the
            // monitor's current rotation setting is left as it is.
            if (!rotatorIconAllowed)
            {
                monitor.ActivateMatrixRotation = false;
            }
        }
        #endregion

        #endregion
        #endregion
        #endregion
    }
}
