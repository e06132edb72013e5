/*
 * Keeps the scan-point ListView and the selected well's scan-field grid in step. Points enter the
 * list from random generators, from a well's enabled fields or from stage and pixel values, and
 * they leave it by being written into the well grid. Each row stores its index and its X, Y and Z
 * as micron text with one decimal, plus the angle, and carries a ScanField in meters as its Tag;
 * the methods that write the grid parse the text, not the Tag. Grid writes go to both Matrix.Data
 * and Matrix.CacheData and walk the cells row by row with x fastest, so list order becomes grid
 * order. Appends go through the ref overload of AddScanFieldDataToList, which caps the list and
 * then calls CheckClippingCapability to update the controls. AddRandomizedFieldsToList reads the
 * sizes in clipDataRect or clipDataCircle, so those must hold the intended area first;
 * CalculateRectangleClipArea fills clipDataRect from the first two rows.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

using RenvaVel.Common.Enumerations;


using RenvaVel;
using EvvaTra;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MatrixApp4
{
	public partial class MatrixApplication4 : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Rebuilds the selected well's grid from the selected list rows. The well is first
		/// disabled as a whole. Every cell is then given the first selected row's position as a
		/// baseline, and a second pass writes the selected rows one per cell in row-major order and
		/// enables only those cells. Example: a 3 by 2 grid with four selected rows fills (0,0),
		/// (1,0), (2,0) and (0,1), while (1,1) and (2,1) keep the baseline and are not enabled
		/// here. The grid size comes from the template, not from the row count.
		/// </summary>
		public void AssignSelectedScanPositions ()
		{
			// assign the randomized list data to ALL !! scan field positions in the well

			try 
			{
				// WellX and WellY are 1-based, so subtracting one gives grid indices. A well
				// number of 0 makes an index negative, and the guards below then return without
				// changing anything.
				int tS = scanningTemplate.CurrentSelectedScanWell.SlideNo;
				int tX = scanningTemplate.CurrentSelectedScanWell.WellX-1;
				int tY = scanningTemplate.CurrentSelectedScanWell.WellY-1;
				int tCodeX = scanningTemplate.CountOfScanFieldsX;
				int tCodeY = scanningTemplate.CountOfScanFieldsY;
					
				// A negative slide number returns. Slide 0 is turned into 1 below, so the index
				// handed to EnableAllScanFieldsInWell is never negative; the grid writes
				// themselves always use slide index 0.
				if (tS < 0)
				{
					return;
				}
				if (tX < 0)
				{
					return;
				}
				if (tY < 0)
				{
					return;
				}
				
				// hack
				if (tS-1 < 0)
					tS = 1;

				// disable ALL scan fields in the well
				scanningTemplate.EnableAllScanFieldsInWell (tS-1, tX, tY, false);
				scanningTemplate.Refresh ();

			
				string tPosX =  "";
				string tPosY =  "";
				string tPosZ =  "";  
				string tAngle = "";
				double tX0 =  0;
				double tY0 =  0;
				double tZ0 =  0;
				double tA0 =  0;
				
				// Only the first selected row in list order is read here. With no selection the
				// values stay 0, so every cell ends up at coordinates 0 and the second pass writes
				// nothing.
				foreach (ListViewItem lvi in listOfScanPoints.Items)
				{
					if (lvi.Selected == true)
					{
						tPosX = lvi.SubItems[1].Text; // X
						tPosY = lvi.SubItems[2].Text; // Y
						tPosZ = lvi.SubItems[3].Text; // Z
						tAngle = lvi.SubItems[4].Text; // Angle

						tX0 = Convert.ToDouble (tPosX);
						tY0 = Convert.ToDouble (tPosY);
						tZ0 = Convert.ToDouble (tPosZ);
						tA0 = Convert.ToDouble (tAngle);
						break;
					}
				}
				
				// set ALL scan fields in the well ...
				for (int y = 0; y < tCodeY; y++)
				{
					for (int x = 0; x < tCodeX; x++)
					{
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldXCoordinate = tX0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldYCoordinate = tY0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldZCoordinate = tZ0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldRotation = tA0;
						
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldXCoordinate = tX0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldYCoordinate = tY0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldZCoordinate = tZ0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldRotation = tA0;
					}
				}

				// tItemIdx advances for every cell, filled or not, so it equals y * tCodeX + x and
				// selected row k lands in cell (k % tCodeX, k / tCodeX). Rows beyond tCodeX *
				// tCodeY are not written.
				int tItemIdx = 0;
				// now set the randomized data in the correct order !!
				for (int y = 0; y < tCodeY; y++)
				{
					for (int x = 0; x < tCodeX; x++)
					{
						if (tItemIdx < listOfScanPoints.SelectedItems.Count)
						{
						ListViewItem lvi = listOfScanPoints.SelectedItems [tItemIdx];

						tPosX = lvi.SubItems[1].Text; // X
						tPosY = lvi.SubItems[2].Text; // Y
						tPosZ = lvi.SubItems[3].Text; // Z
						tAngle = lvi.SubItems[4].Text; // Angle

						tX0 = Convert.ToDouble (tPosX);
						tY0 = Convert.ToDouble (tPosY);
						tZ0 = Convert.ToDouble (tPosZ);
						tA0 = Convert.ToDouble (tAngle);
						
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldXCoordinate = tX0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldYCoordinate = tY0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldZCoordinate = tZ0 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].FieldRotation = tA0;
						scanningTemplate.Matrix.Data [0][tX][tY][x][y].Enabled = true;

						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldXCoordinate = tX0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldYCoordinate = tY0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldZCoordinate = tZ0 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].FieldRotation = tA0;
						scanningTemplate.Matrix.CacheData [0][tX][tY][x][y].Enabled = true;

						} // end if select each item ...


						tItemIdx++;
					}
				}
				
				
				// The start-point controls show the well's first cell and the grid's overall first
				// cell back in microns. A NumericUpDown throws if the value lies outside its
				// Minimum and Maximum, which ends the method before the final Refresh.
				numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX][tY][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX][tY][0][0].FieldYCoordinate * MeterToMicrons);
			
				numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldYCoordinate * MeterToMicrons);
			
				scanningTemplate.Refresh ();
				
			}
			catch (System.Exception exc){
				// Any failure is only written to the console; cells changed before the failure
				// keep their new values.
				Console.WriteLine (exc);
			}				
								
		}

		/// <summary>
		/// Replaces the list with the points returned by MoveRandomizedCircleDataToNewPosition or
		/// MoveRandomizedRectDataToNewPosition, using a target point offset from the selected
		/// well's first cell. The two radio checks are separate ifs, and each one clears the list
		/// before it adds. Points arrive in microns and are stored in meters, with Z taken from
		/// numCurrentZPos and angle 0.
		/// </summary>
		public void AddRandomizedFieldsToList ()
		{
			try 
			{
				int tX = scanningTemplate.CurrentSelectedScanWell.WellX;
				int tY = scanningTemplate.CurrentSelectedScanWell.WellY;
				
				double uX1 = scanningTemplate.Matrix.Data[0][tX-1][tY-1][0][0].FieldXCoordinate * MeterToMicrons;
				double uY1 = scanningTemplate.Matrix.Data[0][tX-1][tY-1][0][0].FieldYCoordinate * MeterToMicrons;

				if (rdoClippingAreaIsCircle.Checked == true)
				{
				   // The circle's radius divided by the square root of 2 is added to both axes.
				   // Example: Radius 100 gives about 70.71, so a first cell at (500, 300) yields a
				   // target of about (570.71, 370.71).
				   double radius = clipDataCircle.Radius / Math.Sqrt (2);
				   XYPoint cp = new XYPoint (uX1+radius,uY1+radius);
				   
				   ArrayList candidatesInCircle = MoveRandomizedCircleDataToNewPosition (cp);

				    
				    // at last : accept the changes ...
				    DeleteScanPointDataList ();
					{
						// AddScanFieldDataToList drops candidates past the list cap of
						// CountOfScanFieldsX times CountOfScanFieldsY without notice.
						foreach (XYPoint anElement in candidatesInCircle) 
						{
							double uX = MicronsToMeter * anElement.X;
							double uY = MicronsToMeter * anElement.Y;
							double uZ = MicronsToMeter * (double)numCurrentZPos.Value;
							double angle = 0;
							AddScanFieldDataToList (uX,uY,uZ,angle);
						}
					}
						

				}
				
				if (rdoClippingAreaIsSquare.Checked == true)
				{
				   // create a point that is shifted in the middle of the clipping area ...
				   double w = clipDataRect.Width / 2;
				   // Half the width and half the height are added to the first cell's position.
				   // Example: a 200 by 100 rectangle with the first cell at (500, 300) gives (600,
				   // 350).
				   double h = clipDataRect.Height / 2;
				   XYPoint cp = new XYPoint (uX1+w,uY1+h);
				    ArrayList candidatesInClippingArea = MoveRandomizedRectDataToNewPosition (cp);

				    // at last : accept the changes ...
				    DeleteScanPointDataList ();
					{
						foreach (XYPoint anElement in candidatesInClippingArea) 
						{
							double uX = MicronsToMeter * anElement.X;
							double uY = MicronsToMeter * anElement.Y;
							double uZ = MicronsToMeter * (double)numCurrentZPos.Value;
							double angle = 0;
							AddScanFieldDataToList (uX,uY,uZ,angle);
						}
					}
						

				}

			}
				catch (System.Exception exc){
				// If a failure comes after DeleteScanPointDataList, the list stays empty or partly
				// filled.
				Console.WriteLine (exc);
			}				
								
		}



		/// <summary>
		/// Clearing does not call CheckClippingCapability, so the control states keep matching the
		/// earlier row count until the next row is added.
		/// </summary>
		public void DeleteScanPointDataList ()
		{
			listOfScanPoints.Items.Clear ();
		}


	
		/// <summary>
		/// Replaces the list with countOfItems random points. They fall inside a square of side
		/// diameter, or inside a circle of that diameter, and both shapes have their lower-left
		/// bounding corner at (xStart, yStart) in microns. Coordinates step by 0.1 micron. There is
		/// no exception handling here, so a failure reaches the caller.
		/// </summary>
		public void AddRandomizedDataToList (int countOfItems, double xStart, double yStart, double zStart, double diameter, bool clippingAreaIsCircle) 
		{
			DeleteScanPointDataList ();
			
			Random random = new System.Random();
					
			if (clippingAreaIsCircle == false)
			{
				for (int i=0; i<countOfItems; i++)
				{
					// The casts apply before the multiplication, so the bounds are whole microns
					// times ten, and Random.Next excludes its upper bound. Example: xStart 12.7
					// and diameter 50 give Next(120, 620), so X lies between 12.0 and 61.9.
					// Random.Next throws if the lower bound exceeds the upper one, which a
					// negative diameter causes.
					double clippingX = (random.Next ((int) xStart*10,(int) (xStart+diameter)*10)) / 10.0;
					double clippingY = (random.Next ((int) yStart*10,(int) (yStart+diameter)*10)) / 10.0;
					double clippingZ = zStart;
				
					double px = MicronsToMeter * clippingX;
					double py = MicronsToMeter * clippingY;
					double pz = MicronsToMeter * clippingZ;
					double angle = 0;
				
					AddScanFieldDataToList (px,py,pz,angle);
				}
			}
			
			if (clippingAreaIsCircle == true)
			{
				int n=0;
				// Candidates are drawn in a square with half-width r and kept only if they lie
				// no farther than r from the origin. The loop ends only after countOfItems points
				// have been accepted.
				while (n < countOfItems)
				{
					double r = diameter/2;
					// Example: r 25.5 gives Next(-250, 250), so offsets run from -25.0 to 24.9. A
					// candidate such as (20.0, 18.0) lies about 26.9 from the origin and is
					// rejected.
					double clippingX = (random.Next (-(int) r*10,(int) r*10)) / 10.0;
					double clippingY = (random.Next (-(int) r*10,(int) r*10)) / 10.0;
					double clippingZ = zStart;
					double dist = Math.Sqrt ( Math.Pow (clippingX,2) + Math.Pow (clippingY,2));
					if (dist <= r)
					{
						// Shifting by xStart + r and yStart + r centres the circle at (xStart + r,
						// yStart + r). n counts accepted candidates even when the list cap makes
						// AddScanFieldDataToList skip the add, so the loop still ends.
						double px = MicronsToMeter * (clippingX + xStart + r);
						double py = MicronsToMeter * (clippingY + yStart + r);
						double pz = MicronsToMeter * clippingZ;
						double angle = 0;
				
						AddScanFieldDataToList (px,py,pz,angle);
						n++;
					}
				}
			}
			
			// DrawRandomScanFields is cleared after every call, for both shapes.
			scanningTemplate.DrawRandomScanFields = false;
			
		}

		/// <summary>
		/// Gathers the arguments from the form. The start is the selected well's first cell
		/// converted to microns, and Z is numCurrentZPos. The value of numClippingAreaCircleRadius,
		/// truncated to a whole number, is passed as diameter, so the circle branch uses half of it
		/// as r.
		/// </summary>
		public void AddRandomizedDataToList ()
		{
			int tX = scanningTemplate.CurrentSelectedScanWell.WellX;
			int tY = scanningTemplate.CurrentSelectedScanWell.WellY;
			bool useCircle = rdoClippingAreaIsCircle.Checked;
			int countOfItems = (int)numClippingAreaScanFieldCount.Value;
			double diameter = (int) numClippingAreaCircleRadius.Value;
			double xStart = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldXCoordinate * MeterToMicrons;
			double yStart = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldYCoordinate * MeterToMicrons;
			double zStart = (double)numCurrentZPos.Value;
			
			AddRandomizedDataToList (countOfItems,xStart,yStart,zStart,diameter,useCircle);
		}



		/// <summary>
		/// Replaces the list with every enabled cell of the given well. It walks slides 0 through
		/// SlideNo inclusive and, within each slide, rows then columns, so list order matches the
		/// row-major order the assign methods use. Values are read in meters and shown in microns,
		/// and cells past the list cap are dropped.
		/// </summary>
		public void AddWellScanFieldsToList (EvvaTra.ScanningTemplate.ScanWell scanWell)
		{
			try 
			{
				// first delete list ...
				DeleteScanPointDataList ();
				
				
				int tS = scanWell.SlideNo;
				int tX = scanWell.WellX-1;
				int tY = scanWell.WellY-1;
						
				// X-Koordinate entspricht horizontal (ist x)
				// Y-Koordinate entspricht vertikal (ist y)
				for (int z=0; z<= tS; z++)
				{
					for (int y=0; y<scanWell.YCountOfFields; y++)
					{
						
						for (int x=0; x<scanWell.XCountOfFields; x++)
						{
							if (scanningTemplate.Matrix.Data[z][tX][tY][x][y].Enabled == true)
							{
							// scan fields are enabled, extract the (x,y) coordinates ...
							
							double px =  scanningTemplate.Matrix.Data[z][tX][tY][x][y].FieldXCoordinate;
							double py =  scanningTemplate.Matrix.Data[z][tX][tY][x][y].FieldYCoordinate;
							double pz =  scanningTemplate.Matrix.Data[z][tX][tY][x][y].FieldZCoordinate;
							double angle = scanningTemplate.Matrix.Data[z][tX][tY][x][y].FieldRotation;
							
							AddScanFieldDataToList (px,py,pz,angle);
							}
							
						} // end x

					} // end y 
					
				}//end z

			}
			catch (System.Exception exc) {
				Console.WriteLine (exc);
			}
			
		}
		
		
		/// <summary>
		/// Sets control states from the row count. With one row or none, everything is off. With
		/// two rows, the rectangle controls are on and the circle controls off. With three or more,
		/// both blocks run and the later one switches everything on. In the two- and three-row
		/// cases the merge buttons go off again unless WellX times WellY is 1, which for positive
		/// well numbers means only well (1, 1).
		/// </summary>
		public void CheckClippingCapability ()
		{
			
		    int nPoints = listOfScanPoints.Items.Count;
		    int tX = scanningTemplate.CurrentSelectedScanWell.WellX;
			int tY = scanningTemplate.CurrentSelectedScanWell.WellY;
			
		    if (nPoints <= 1)
		    {
			    btnCreateRandomizedScanPoints.Enabled = false;
				btnAssignRandomPointsToWell.Enabled = false;
					
				rdoClippingAreaIsCircle.Enabled = false;
				rdoClippingAreaIsSquare.Enabled = false;
				btnCalculateRectangle.Enabled = false;
				btnMergeCircleToWell.Enabled = false;
				btnMergeRectToWell.Enabled = false;
				btnCalculateCircle.Enabled = false;
			} // end less 1 ...
			
			
			if (nPoints >= 2)
		    {
			    btnCreateRandomizedScanPoints.Enabled = true;
				btnAssignRandomPointsToWell.Enabled = true;
					
				rdoClippingAreaIsCircle.Enabled = false;
				rdoClippingAreaIsSquare.Enabled = true;
				btnCalculateRectangle.Enabled = true;
				btnMergeCircleToWell.Enabled = false;
				btnMergeRectToWell.Enabled = true;
				btnCalculateCircle.Enabled = false;
				
				
				// multiple scan field not supported, disable merging data ...
				if ((tX*tY) != 1)
				{
					btnMergeCircleToWell.Enabled=false;
					btnMergeRectToWell.Enabled=false;
				}
			} // end >= 2 ...
			
			if (nPoints >= 3)
		    {
			    btnCreateRandomizedScanPoints.Enabled = true;
				btnAssignRandomPointsToWell.Enabled = true;
					
				rdoClippingAreaIsCircle.Enabled = true;
				rdoClippingAreaIsSquare.Enabled = true;
				btnCalculateRectangle.Enabled = true;
				btnMergeCircleToWell.Enabled = true;
				btnMergeRectToWell.Enabled = true;
				btnCalculateCircle.Enabled = true;
				
				
				// multiple scan field not supported, disable merging data ...
				if ((tX*tY) != 1)
				{
					btnMergeCircleToWell.Enabled=false;
					btnMergeRectToWell.Enabled=false;
				}
			} // end >= 3 ...
		}


		/// <summary>
		/// Builds a point from a stage position plus a pixel offset. X is curStagePosX plus px
		/// times pxSizeX converted by MicronsToMeter, Y is built the same way from py and pxSizeY,
		/// and Z comes from numCurrentZPos. Example: px 100 and pxSizeX 0.5 add 50 microns,
		/// converted, to curStagePosX. With chkOverrideSelected unchecked the point is appended;
		/// otherwise it replaces the text of the first selected row.
		/// </summary>
		public void AddScanFieldDataToList (double pxSizeX, double pxSizeY, double curStagePosX, double curStagePosY, double px, double py, double pz, double angle)
		{
			int n = listOfScanPoints.Items.Count;
			
			double newX = curStagePosX + (px)*(pxSizeX)* MicronsToMeter;
			double newY = curStagePosY + ((py)*(pxSizeY))*MicronsToMeter;
			double newZ = (double) numCurrentZPos.Value * MicronsToMeter;
			double newR = angle;
			
			
			if (chkOverrideSelected.Checked == false)
			{
				AddScanFieldDataToList (ref listOfScanPoints, n, EUnit.eMeter, newX, newY, newZ,  newR) ;
			}
			else
			{
				try
				{
    				string pos_x  = String.Format ("{0:#0.0}",(newX*MeterToMicrons));
					string pos_y  = String.Format ("{0:#0.0}",(newY*MeterToMicrons));
					string pos_z  = String.Format ("{0:#0.0}",(newZ*MeterToMicrons)); 
					string angle1 = String.Format ("{0:#0.0}",(newR));
					
					// Only the text columns change; the row's Tag keeps the ScanField it got when
					// added, and the assign methods read the text. With no selected row,
					// SelectedItems[0] throws and the error goes to the console and to the
					// template's log.
					listOfScanPoints.SelectedItems[0].SubItems[1].Text = pos_x;
					listOfScanPoints.SelectedItems[0].SubItems[2].Text = pos_y;
					listOfScanPoints.SelectedItems[0].SubItems[3].Text = pos_z;
					listOfScanPoints.SelectedItems[0].SubItems[4].Text = angle1;
				}
				catch (System.Exception exc) {
					Console.WriteLine (exc);
					scanningTemplate.OnLogDetailsEvent (EvvaTra.ScanningTemplate.ELogLevel.eError, "AddScanFieldDataToList",exc,new StackTrace(0,true));
				}
			}

		}

		/// <summary>
		/// Appends a point given in meters and numbers it with the current row count, so indices
		/// run 0, 1, 2 as long as the list is only appended to and cleared.
		/// </summary>
		public void AddScanFieldDataToList (double px,double py,double pz, double angle)
		{
			int n = listOfScanPoints.Items.Count;
			AddScanFieldDataToList (ref listOfScanPoints, n, EUnit.eMeter, px, py, pz, angle) ;
		}
		
		/// <summary>
		/// Adds one row to listView and attaches a ScanField in meters as its Tag. eUnknown is
		/// ignored. eMeter values are shown multiplied by MeterToMicrons, and eMicron values are
		/// shown as given and stored multiplied by MicronsToMeter. Any other unit gives a row of
		/// 0.0 text and a ScanField with its default coordinates.
		/// </summary>
		public void AddScanFieldDataToList (ref ListView listView, int listItem, EUnit unit, double px, double py, double pz, double angle)
		{
			if (unit == EUnit.eUnknown)
			{
				return;
			}
			
			
			// The cap counts listOfScanPoints, which is the list every caller above passes. Once
			// the list holds CountOfScanFieldsX times CountOfScanFieldsY rows, further points
			// return without being added, so a 3 by 3 template holds at most 9 rows.
			int maxItem2 = scanningTemplate.CountOfScanFieldsX*scanningTemplate.CountOfScanFieldsY;
			if (GetCountOfListItems() >= maxItem2)
			{
				return;
			}
			
			string pos_x = "0.0";
			string pos_y = "0.0";
			string pos_z = "0.0"; 
			string angle1 = "0.0";
			
			// in Micron ...
			if (unit == EUnit.eMeter)
			{
    			// The format keeps one decimal and at least one integer digit, so 1234.56 becomes
    			// 1234.6 and 0.04 becomes 0.0. The assign methods parse this text, so grid values
    			// are rounded to 0.1 micron while the Tag keeps full precision.
    			pos_x = String.Format ("{0:#0.0}",(px*MeterToMicrons));
				pos_y = String.Format ("{0:#0.0}",(py*MeterToMicrons));
				pos_z = String.Format ("{0:#0.0}",(pz*MeterToMicrons)); 
				angle1 = String.Format ("{0:#0.0}",(angle));
			}
			// in Micron ..
			if (unit == EUnit.eMicron)
			{
    			pos_x = String.Format ("{0:#0.0}",(px));
				pos_y = String.Format ("{0:#0.0}",(py));
				pos_z = String.Format ("{0:#0.0}",(pz)); 
				angle1 = String.Format ("{0:#0.0}",(angle));
			}
				
			ListViewItem point = new ListViewItem (new String[]{listItem.ToString (), pos_x, pos_y, pos_z, angle1}, -1);
			
			EvvaTra.ScanningTemplate.ScanField scanField = new EvvaTra.ScanningTemplate.ScanField ();
			scanField.Item = listItem;
			
			// Meter to save/store/process the data ...

			if (unit == EUnit.eMeter)
			{
				scanField.FieldXCoordinate = px;
				scanField.FieldYCoordinate = py;
				scanField.FieldZCoordinate = pz;
				scanField.FieldRotation = angle;
			}
			
			if (unit == EUnit.eMicron)
			{
				scanField.FieldXCoordinate = px*MicronsToMeter;
				scanField.FieldYCoordinate = py*MicronsToMeter;
				scanField.FieldZCoordinate = pz*MicronsToMeter;
				scanField.FieldRotation = angle;
			}
			
			point.Tag = scanField;
			listView.Items.Add (point);
			CheckClippingCapability ();
		}
		
		
		/// <summary>
		/// Writes all list rows, selected or not, into the selected well. The grid side is the
		/// square root of the row count plus 0.49, passed to Math.Round: 5 rows give 3, 4 rows give
		/// 2, 2 rows give 2, and 0 rows give 0. That size is applied through ResizeScanFieldCount
		/// only when EnableIndividualWellScanFieldCount is set. Otherwise the template's counts are
		/// used, and rows beyond them are not written.
		/// </summary>
		public void AssignScanFieldsToWell ()
		{

			try 
			{
				int tX = scanningTemplate.CurrentSelectedScanWell.WellX;
				int tY = scanningTemplate.CurrentSelectedScanWell.WellY;
				
				
				int nItem = GetCountOfListItems ();
				double nSqrt = Math.Sqrt ((double) nItem);
				int tCodeX = (int) Math.Round (nSqrt + 0.49);
				int tCodeY = tCodeX;
				
			
				if (scanningTemplate.EnableIndividualWellScanFieldCount) 
				{
					this.scanningTemplate.ResizeScanFieldCount (tCodeX, tCodeY);
					this.scanningTemplate.Refresh ();
				} 
				else 
				{
					tCodeX = this.scanningTemplate.CountOfScanFieldsX;
					tCodeY = this.scanningTemplate.CountOfScanFieldsY;
				}
			
				
				// item advances for every cell, so row k goes to cell (k % tCodeX, k / tCodeX).
				int item = 0;
				// X-Koordinate entspricht horizontal (ist x)
				// Y-Koordinate entspricht vertikal (ist y)
				for (int y=0; y < tCodeY; y++)
				{
					
					for (int x=0; x < tCodeX; x++)
					{
						// fill in listOfScanPoints .. if any available
						if (item < nItem)
						{
						ListViewItem lvi = listOfScanPoints.Items [item];
						
						string pos_x = lvi.SubItems[1].Text;
						string pos_y = lvi.SubItems[2].Text;
						string pos_z = lvi.SubItems[3].Text;
						string angle = lvi.SubItems[4].Text;
								
								
				 		double px2 = Convert.ToDouble (pos_x);
						double py2 = Convert.ToDouble (pos_y);
						double pz2 = Convert.ToDouble (pos_z);
						double angle2 = Convert.ToDouble (angle);
						
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldXCoordinate = px2 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldYCoordinate = py2 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldRotation =angle2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].Enabled = true;
						
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldXCoordinate = px2 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldYCoordinate = py2 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldRotation =angle2;
						}
						else
						{
						// process the data from currently selected scan field ...
						double px2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldXCoordinate;
						// Cells without a row copy cell (0, 0) and are disabled. Cell (0, 0) is
						// visited first, so when at least one row exists it already holds the
						// first row's values; with no rows and the template's counts, every cell
						// copies the earlier (0, 0) values.
						double py2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldYCoordinate;
						double pz2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldZCoordinate;
						double angle2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldRotation;
						
						
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldXCoordinate = px2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldYCoordinate = py2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldRotation = angle2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].Enabled = false;
						
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldXCoordinate = px2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldYCoordinate = py2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldRotation = angle2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].Enabled = false;
						
						}// end if else
						
						// more scanfields to handle ?
						item++;
						
					} // end for x
				} // end for y
					
				// A start-point value outside a control's range throws here and is caught below,
				// skipping the final Refresh.
				numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldYCoordinate * MeterToMicrons);
			
				numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldYCoordinate * MeterToMicrons);
			
				scanningTemplate.Refresh ();
			}
			catch (System.Exception exc){
				Console.WriteLine (exc);
			}				
			
		}
		

		public int GetCountOfListItems ()
		{
			return this.listOfScanPoints.Items.Count;
		}
		
		/// <summary>
		/// Changing Selected alters SelectedItems, which AssignSelectedScanPositions and
		/// AssignSelectedScanFieldsToWell read.
		/// </summary>
		public void SelectAllListItems (bool status)
		{
			foreach (ListViewItem lvi in this.listOfScanPoints.Items)
			{
				lvi.Selected = status;
			}
		}

	
		/// <summary>
		/// Applies the selected rows to every well. All fields are enabled first, then each well is
		/// selected in turn and AssignSelectedScanFieldsToWell writes into it. A negative slide
		/// number returns after the enabling but before any well is written.
		/// </summary>
		public void AddListDataToAllWells ()
		{
			try 
			{
				int maxX = this.scanningTemplate.CountOfWellsX;
				int maxY = this.scanningTemplate.CountOfWellsY;
				int currSlide = this.scanningTemplate.CurrentSelectedScanWell.SlideNo;
			
								
				// enable ALL scan fields
				scanningTemplate.EnableAllScanFields (true);
			
				// hack
				if (currSlide < 0)
					return;
				
				for (int y=0; y < maxY; y++)
					{
						
						for (int x=0; x < maxX; x++)
						{
							// SelectWell gets 0-based positions, while the assign method reads the
							// 1-based WellX and WellY from CurrentSelectedScanWell, so this loop
							// depends on SelectWell updating that selection.
							scanningTemplate.SelectWell (x,y);
							
							scanningTemplate.Refresh ();
							
							// ignoreActionEvents is true only while one well is written.
							// AssignSelectedScanFieldsToWell catches its own exceptions, so the
							// flag is always reset.
							ignoreActionEvents = true;
							AssignSelectedScanFieldsToWell ();
							ignoreActionEvents = false;
														
						} // end x

					} // end y 

			}
			catch (System.Exception exc) {
				Console.WriteLine (exc);
			}
			
		}

		/// <summary>
		/// Works like AssignScanFieldsToWell but fills cells only from selected rows, while the
		/// grid side is still derived from the total row count. Example: 10 rows with 3 selected
		/// give a side of 4 under individual counts, so there are 16 cells, of which 3 are filled
		/// and enabled. With nothing selected, every cell copies cell (0, 0) and is disabled.
		/// </summary>
		public void AssignSelectedScanFieldsToWell ()
		{

			try 
			{
				int tX = scanningTemplate.CurrentSelectedScanWell.WellX;
				int tY = scanningTemplate.CurrentSelectedScanWell.WellY;
				
				
				int nItem = GetCountOfListItems ();
				double nSqrt = Math.Sqrt ((double) nItem);
				int tCodeX = (int) Math.Round (nSqrt + 0.49);
				int tCodeY = tCodeX;
				
			
				if (scanningTemplate.EnableIndividualWellScanFieldCount) 
				{
					this.scanningTemplate.ResizeScanFieldCount (tCodeX, tCodeY);
					this.scanningTemplate.Refresh ();
				} 
				else 
				{
					tCodeX = this.scanningTemplate.CountOfScanFieldsX;
					tCodeY = this.scanningTemplate.CountOfScanFieldsY;
				}
			
				
				int item = 0;
				// X-Koordinate entspricht horizontal (ist x)
				// Y-Koordinate entspricht vertikal (ist y)
				int maxItem = listOfScanPoints.SelectedItems.Count;
				for (int y=0; y < tCodeY; y++)
				{
					
					for (int x=0; x < tCodeX; x++)
					{
						// fill in listOfScanPoints .. if any available
						if (item < maxItem)
						{
						ListViewItem lvi = listOfScanPoints.SelectedItems [item];
						
						string pos_x = lvi.SubItems[1].Text;
						string pos_y = lvi.SubItems[2].Text;
						string pos_z = lvi.SubItems[3].Text;
						string angle = lvi.SubItems[4].Text;
								
								
				 		double px2 = Convert.ToDouble (pos_x);
						double py2 = Convert.ToDouble (pos_y);
						double pz2 = Convert.ToDouble (pos_z);
						double angle2 = Convert.ToDouble (angle);
						
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldXCoordinate = px2 * MicronsToMeter ;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldYCoordinate = py2 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2 * MicronsToMeter;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldRotation =angle2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].Enabled = true;
						
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldXCoordinate = px2 * MicronsToMeter ;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldYCoordinate = py2 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2 * MicronsToMeter;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldRotation =angle2;
						
						}
						else
						{
						// process the data from currently selected scan field ...
						double px2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldXCoordinate;
						double py2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldYCoordinate;
						double pz2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldZCoordinate;
						double angle2 = scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldRotation;
						
						
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldXCoordinate = px2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldYCoordinate = py2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].FieldRotation = angle2;
						scanningTemplate.Matrix.Data [0][tX-1][tY-1][x][y].Enabled = false;
						
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldXCoordinate = px2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldYCoordinate = py2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldZCoordinate = pz2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].FieldRotation = angle2;
						scanningTemplate.Matrix.CacheData [0][tX-1][tY-1][x][y].Enabled = false;
						
						}// end if else
						
						// more scanfields to handle ?
						item++;
						
					} // end for x
				} // end for y
					
				numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Data [0][tX-1][tY-1][0][0].FieldYCoordinate * MeterToMicrons);
			
				numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Data [0][0][0][0][0].FieldYCoordinate * MeterToMicrons);
			
				scanningTemplate.Refresh ();
			}
			catch (System.Exception exc){
				Console.WriteLine (exc);
			}				
			
		}


		/// <summary>
		/// Derives the rectangle spanned by the X and Y of the first two rows, in microns. Width
		/// and height are the absolute differences, and the centre is their midpoint. Example: (10,
		/// 20) and (40, 5) give width 30, height 15, centre (25, 12.5) and area 450. With fewer
		/// than two rows nothing changes.
		/// </summary>
		public void CalculateRectangleClipArea ()
		{
			if (listOfScanPoints.Items.Count < 2)
			{
				return;
			}
		    
			try 
			{
				XYPoint p0 = new XYPoint (0,0);
				XYPoint p1 = new XYPoint (0,0);
				XYPoint center = new XYPoint (0,0);
								
                // Area A = width * height
				double area = 0;

				clipDataRect.Reset ();
				
			    
				
				// A parse error, or a width or height beyond the NumericUpDown range, ends in the
				// empty catch and leaves clipDataRect as Reset left it.
				double x0 = Convert.ToDouble (listOfScanPoints.Items[0].SubItems[1].Text);
				double y0 = Convert.ToDouble (listOfScanPoints.Items[0].SubItems[2].Text);
				
			    double x1 = Convert.ToDouble (listOfScanPoints.Items[1].SubItems[1].Text);
				double y1 = Convert.ToDouble (listOfScanPoints.Items[1].SubItems[2].Text);
				
				// find max / min values in (x,y)
				double width = 0;
				double height = 0;
				
				
				
				// Equal coordinates match neither comparison, so width or height stays 0 and that
				// centre coordinate is 0; the area is then 0 and the rectangle is marked invalid.
				if (x0 > x1) { width = x0-x1;   p0.X = x0; p1.X = x1; }
				if (x0 < x1) { width = x1-x0;   p0.X = x1; p1.X = x0; }

				if (y0 > y1) { height = y0-y1;  p0.Y = y0; p1.Y = y1; }
				if (y0 < y1) { height = y1-y0;  p0.Y = y1; p1.Y = y0; }
				
				center.X = 0;
				if (x0 > x1) { center.X = x1 + width/2;   }
				if (x0 < x1) { center.X = x0 + width/2;   }

				center.Y = 0;
				if (y0 > y1) { center.Y = y1 + height/2;   }
				if (y0 < y1) { center.Y = y0 + height/2;   }
				
				

				// rectangle area
				area = width * height;
				
				// print width and height ...
				numClippingAreaRectWidth.Value = (decimal) width;
				numClippingAreaRectHeight.Value = (decimal) height;
			
				
				lblClippingCenterRectX.Text =  String.Format ("{0:#0.0}",center.X);
				lblClippingCenterRectY.Text =  String.Format ("{0:#0.0}",center.Y);
				lblClippingRectArea.Text = String.Format ("{0:#0.0}",area);
			
				// A zero area disables the random and assign buttons, shows the warning label,
				// hides the rectangle merge button and marks clipDataRect invalid, leaving its
				// other fields as Reset left them.
				if (area == 0)
				{
					btnCreateRandomizedScanPoints.Enabled = false;
					btnAssignRandomPointsToWell.Enabled = false;
					rdoClippingAreaIsSquare.Enabled = false;
					lblClippingAreaNotValid2.Visible = true;
					btnMergeRectToWell.Visible = false;
					
					clipDataRect.IsValid = false;
					
				} // end area == 0 
				else
				{
					btnCreateRandomizedScanPoints.Enabled = true;
					btnAssignRandomPointsToWell.Enabled = true;
					rdoClippingAreaIsSquare.Enabled = true;
					lblClippingAreaNotValid2.Visible = false;
					btnMergeRectToWell.Visible = true;
					
					clipDataRect.IsValid = true;
					clipDataRect.Center.X = center.X;
					clipDataRect.Center.Y = center.Y;
					clipDataRect.Width = width;
					clipDataRect.Height = height;
					clipDataRect.Area = area;
				} // end if else 
				
			}
			catch (System.Exception){
			
			}
			
		}
		


	}
}
