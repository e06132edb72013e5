/*
 * Keeps a one-well clipboard of scan fields. CopyAll clones the field grid of one selected well
 * from a ScanMatrixData into a jagged buffer. The Paste methods then write chosen groups of
 * properties from that buffer back into the matrix, either into the selected well or into every
 * well in the given ranges. The buffer, its X and Y field counts and the bufferContainsData flag
 * are shared state, and every paste method returns without writing until that flag is true. Pastes
 * match fields by their i, j indices and write only where both indices fall inside the buffer's
 * counts, so wells of different sizes receive the overlapping corner. Every public method catches
 * any exception and writes it to the console instead of rethrowing.
 */
namespace EvvaTra.ScanningTemplate
{
	using System;
	using EvvaTra.Common;

	/// <summary>
	/// Each instance holds its own buffer, so a paste reads whatever the last CopyAll on the same
	/// instance stored. Copy and paste must therefore go through one shared object.
	/// </summary>
	public class MatrixCopyPaste
	{
		#region private data members

		/// <summary>
		/// Set to true by CopyAll once a grid has been buffered, and read first by every paste
		/// method. This class never assigns it false; only the property setter can clear it, which
		/// disables all pastes.
		/// </summary>
		private bool bufferContainsData;

		/// <summary>
		/// Number of buffered fields along the first index i, taken from the copied well's
		/// XCountOfFields. It is 0 until the first copy, and while it is 0 every paste writes
		/// nothing.
		/// </summary>
		private int countBufferScanFieldsX;

		/// <summary>
		/// Number of buffered fields along the second index j, taken from the copied well's
		/// YCountOfFields. Each paste compares j against this value before reading a buffered
		/// field.
		/// </summary>
		private int countBufferScanFieldsY;

		/// <summary>
		/// Starts as an array with one row whose entry is null, and InitScanFieldArray replaces it.
		/// It is indexed [i][j], with the same meaning as the last two indices of matrix.Data.
		/// </summary>
		private ScanField[][] scanFieldArray = new ScanField[1][];

		#endregion private data members

		#region c'tor

		/// <summary>
		/// Does no work. The buffer starts in the state set by the field initializers: the flag is
		/// false and both counts are 0.
		/// </summary>
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		[IsTested]
		public MatrixCopyPaste()
		{
		}

		#endregion c'tor

		#region public methods

		/// <summary>
		/// Discards the old buffer and allocates countOfFieldsX rows, each holding countOfFieldsY
		/// null slots, which CopyAll then fills. For example, (3, 2) gives three rows of two nulls.
		/// If countOfFieldsY is 0 the inner loop never runs and every row stays null. A negative
		/// countOfFieldsX makes the array allocation throw an OverflowException.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void InitScanFieldArray(int countOfFieldsX, int countOfFieldsY)
		{
			// Only the outer dimension is sized here; each row is created inside the loops below.
			this.scanFieldArray = new ScanField[countOfFieldsX][];
			for (int i = 0; i < countOfFieldsX; i++)
			{
				for (int j = 0; j < countOfFieldsY; ++j)
				{
					// Each pass of j gives row i a fresh array, so the row that remains is the one
					// from the last pass. Its length is always countOfFieldsY.
					this.scanFieldArray[i] = new ScanField[countOfFieldsY];
				}
			}
		}

		/// <summary>
		/// Buffers the field grid of the well at (wellXSelected, wellYSelected). The s, x and y
		/// loops visit all countS × countWX × countWY positions, but work happens only where x and
		/// y equal the selection. If the selection lies outside 0..countWX-1 or 0..countWY-1, or
		/// countS is 0, nothing is copied and the flag keeps its value. For each s the buffer is
		/// reallocated and refilled, so when the loops end it holds the fields of s = countS - 1.
		/// </summary>
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		[IsTested]
		public void CopyAll(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			try
			{
				// The s loop repeats the copy once per layer. Each pass overwrites the previous
				// one, as described above.
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							// Only the selected position passes this test; every other x and y is
							// skipped.
							if (x == wellXSelected && y == wellYSelected)
							{
								// The field counts are read from Well[0] for every s. They are
								// kept in the count fields because every paste method uses them as
								// its bounds.
								this.countBufferScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								this.countBufferScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;
								// Reallocating here drops anything an earlier copy or an earlier s
								// left in the buffer.
								this.InitScanFieldArray(this.countBufferScanFieldsX, this.countBufferScanFieldsY);
								// Loops over the well's full field grid. It needs
								// matrix.Data[s][x][y] to have at least this many rows, each at
								// least countBufferScanFieldsY long, or an index exception ends
								// the copy.
								for (int i = 0; i < this.countBufferScanFieldsX; i++)
								{
									for (int j = 0; j < this.countBufferScanFieldsY; j++)
									{
										// The slot holds whatever Clone returns. The assignments
										// that follow set each listed property from the source
										// field, so these properties match the source whatever
										// Clone itself copies.
										this.scanFieldArray[i][j] = (ScanField)matrix.Data[s][x][y][i][j].Clone();
										// These seventeen properties are exactly the set that
										// PasteAllValues and PasteAllValuesToAllWells write back.
										// Each narrower paste writes a subset of them.
										this.scanFieldArray[i][j].IsAutofocusScanField = matrix.Data[s][x][y][i][j].IsAutofocusScanField;
										this.scanFieldArray[i][j].IsDriftCompensationField = matrix.Data[s][x][y][i][j].IsDriftCompensationField;
										this.scanFieldArray[i][j].IsIndividualAutofocusScanField = matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField;
										this.scanFieldArray[i][j].IsMosaicCalibrationField = matrix.Data[s][x][y][i][j].IsMosaicCalibrationField;
										this.scanFieldArray[i][j].IsPumpScanField = matrix.Data[s][x][y][i][j].IsPumpScanField;
										this.scanFieldArray[i][j].IsTrackingField = matrix.Data[s][x][y][i][j].IsTrackingField;
										this.scanFieldArray[i][j].IsVisible = matrix.Data[s][x][y][i][j].IsVisible;
										this.scanFieldArray[i][j].Enabled = matrix.Data[s][x][y][i][j].Enabled;
										this.scanFieldArray[i][j].FieldXCoordinate = matrix.Data[s][x][y][i][j].FieldXCoordinate;
										this.scanFieldArray[i][j].FieldYCoordinate = matrix.Data[s][x][y][i][j].FieldYCoordinate;
										this.scanFieldArray[i][j].FieldZCoordinate = matrix.Data[s][x][y][i][j].FieldZCoordinate;
										this.scanFieldArray[i][j].FieldRotation = matrix.Data[s][x][y][i][j].FieldRotation;
										this.scanFieldArray[i][j].JobAssigned = matrix.Data[s][x][y][i][j].JobAssigned;
										this.scanFieldArray[i][j].JobName = matrix.Data[s][x][y][i][j].JobName;
										this.scanFieldArray[i][j].JobId = matrix.Data[s][x][y][i][j].JobId;
										this.scanFieldArray[i][j].Description = matrix.Data[s][x][y][i][j].Description;
										this.scanFieldArray[i][j].State = matrix.Data[s][x][y][i][j].State;
									}
								}

								// Reached only after a whole grid has been copied without an
								// exception. From then on the paste methods are active.
								this.bufferContainsData = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, for example an index beyond Well or Data, is only written to the
				// console, and the method returns normally. A caller can check BufferContainsData,
				// but the flag stays true if an earlier copy had set it.
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsIndividualAutofocusScanField from the buffer into the selected well, once
		/// for each s in 0..countS-1. Every other property of the target fields is left as it is.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteIndividualAFAttributesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			// Without a completed CopyAll there is nothing to paste, so the matrix is left
			// untouched.
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							// Uses the same selection test as CopyAll. Every s layer of the
							// selected well receives the same buffered values.
							if (x == wellXSelected && y == wellYSelected)
							{
								// The target well's own field counts drive the loops, and these
								// may differ from the buffer's counts.
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										// Only index pairs inside both grids are written. Example:
										// a buffer of 3 × 2 and a target of 4 × 4 run i and j over
										// 0..3, but only the six pairs with i ≤ 2 and j ≤ 1 are
										// assigned. The other ten target fields keep their values.
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											// The target field object stays in place; only this
											// one property on it changes.
											matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception stops the paste part way through. Fields written before it keep
				// their new values, and later ones are not visited.
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Works like PasteIndividualAFAttributesOnly, including the bounds and the error handling,
		/// but writes only IsTrackingField.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteTrackingAttributesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								// The counts come from Well[0] for every s, so every layer is
								// walked with the grid size of that first entry.
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only Enabled into the selected well for each s, and leaves the other properties
		/// unchanged.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteEnabledAttributesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsDriftCompensationField into the selected well for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteDriftAttributesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsPumpScanField into the selected well for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PastePumpAttributesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes the eight flag properties (the autofocus, drift, individual autofocus, mosaic
		/// calibration, pump and tracking flags, plus IsVisible and Enabled) into the selected
		/// well. Coordinates, rotation, job data, Description and State are not touched.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllAttributes(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										// Inside the overlap, all eight flags are set together, so
										// a target field never gets only some of them from this
										// method unless an exception interrupts it.
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].IsAutofocusScanField = this.scanFieldArray[i][j].IsAutofocusScanField;
											matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
											matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
											matrix.Data[s][x][y][i][j].IsMosaicCalibrationField = this.scanFieldArray[i][j].IsMosaicCalibrationField;
											matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
											matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
											matrix.Data[s][x][y][i][j].IsVisible = this.scanFieldArray[i][j].IsVisible;
											matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes FieldXCoordinate, FieldYCoordinate, FieldZCoordinate and FieldRotation into the
		/// selected well. The single-value pastes below split this group: X, Y and Z map to the
		/// three coordinates and A maps to FieldRotation.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllXYZAValues(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
											matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
											matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
											matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldXCoordinate from the buffer into the selected well, for each s and
		/// inside the overlapping index range.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteXValuesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldYCoordinate into the selected well.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteYValuesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldZCoordinate into the selected well.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteZValuesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldRotation into the selected well; this is the A value in
		/// PasteAllXYZAValues.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAValuesOnly(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes JobAssigned, JobName and JobId together into the selected well, so the three job
		/// properties of a target field come from the same buffered field.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllJobValues(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].JobAssigned = this.scanFieldArray[i][j].JobAssigned;
											matrix.Data[s][x][y][i][j].JobName = this.scanFieldArray[i][j].JobName;
											matrix.Data[s][x][y][i][j].JobId = this.scanFieldArray[i][j].JobId;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes all seventeen properties that CopyAll set explicitly into the selected well: the
		/// eight flags, the three coordinates, rotation, the three job properties, Description and
		/// State. The target fields are not replaced by the buffered objects; only their properties
		/// are assigned.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllValues(ref ScanMatrixData matrix, int wellXSelected, int wellYSelected, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							if (x == wellXSelected && y == wellYSelected)
							{
								int countOfScanFieldsX = matrix.Well[0][wellXSelected][wellYSelected].XCountOfFields;
								int countOfScanFieldsY = matrix.Well[0][wellXSelected][wellYSelected].YCountOfFields;

								for (int i = 0; i < countOfScanFieldsX; i++)
								{
									for (int j = 0; j < countOfScanFieldsY; j++)
									{
										if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
										{
											matrix.Data[s][x][y][i][j].IsAutofocusScanField = this.scanFieldArray[i][j].IsAutofocusScanField;
											matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
											matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
											matrix.Data[s][x][y][i][j].IsMosaicCalibrationField = this.scanFieldArray[i][j].IsMosaicCalibrationField;
											matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
											matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
											matrix.Data[s][x][y][i][j].IsVisible = this.scanFieldArray[i][j].IsVisible;
											matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
											matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
											matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
											matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
											matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
											matrix.Data[s][x][y][i][j].JobAssigned = this.scanFieldArray[i][j].JobAssigned;
											matrix.Data[s][x][y][i][j].JobName = this.scanFieldArray[i][j].JobName;
											matrix.Data[s][x][y][i][j].JobId = this.scanFieldArray[i][j].JobId;
											matrix.Data[s][x][y][i][j].Description = this.scanFieldArray[i][j].Description;
											matrix.Data[s][x][y][i][j].State = this.scanFieldArray[i][j].State;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// The ToAllWells variants drop the selection test and apply the copy to every well with x
		/// &lt; countWX and y &lt; countWY, for each s. This includes the well the buffer came
		/// from. Each well is bounded by its own counts and by the buffer's. Example: with a 3 × 2
		/// buffer, a 2 × 2 well gets 4 fields written and a 5 × 5 well gets 6. This variant writes
		/// the same eight flags as PasteAllAttributes.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							// The counts come from Well[0][x][y] for the well being visited, not
							// from the selected well, so each well keeps its own grid size.
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									// Fields beyond the buffer's counts keep their values, so a
									// larger well is only partly overwritten.
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsAutofocusScanField = this.scanFieldArray[i][j].IsAutofocusScanField;
										matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
										matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
										matrix.Data[s][x][y][i][j].IsMosaicCalibrationField = this.scanFieldArray[i][j].IsMosaicCalibrationField;
										matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
										matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
										matrix.Data[s][x][y][i][j].IsVisible = this.scanFieldArray[i][j].IsVisible;
										matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception in one well ends the whole pass. Wells visited earlier keep the
				// pasted values, and later wells, including later s layers, stay unchanged.
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes the three coordinates and FieldRotation into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllXYZAValuesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
										matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
										matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
										matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes all seventeen buffered properties into every well in range, for each s. It is the
		/// all-wells form of PasteAllValues.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllValuesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsAutofocusScanField = this.scanFieldArray[i][j].IsAutofocusScanField;
										matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
										matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
										matrix.Data[s][x][y][i][j].IsMosaicCalibrationField = this.scanFieldArray[i][j].IsMosaicCalibrationField;
										matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
										matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
										matrix.Data[s][x][y][i][j].IsVisible = this.scanFieldArray[i][j].IsVisible;
										matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
										matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
										matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
										matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
										matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
										matrix.Data[s][x][y][i][j].JobAssigned = this.scanFieldArray[i][j].JobAssigned;
										matrix.Data[s][x][y][i][j].JobName = this.scanFieldArray[i][j].JobName;
										matrix.Data[s][x][y][i][j].JobId = this.scanFieldArray[i][j].JobId;
										matrix.Data[s][x][y][i][j].Description = this.scanFieldArray[i][j].Description;
										matrix.Data[s][x][y][i][j].State = this.scanFieldArray[i][j].State;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes JobAssigned, JobName and JobId into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAllJobsToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].JobAssigned = this.scanFieldArray[i][j].JobAssigned;
										matrix.Data[s][x][y][i][j].JobName = this.scanFieldArray[i][j].JobName;
										matrix.Data[s][x][y][i][j].JobId = this.scanFieldArray[i][j].JobId;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsIndividualAutofocusScanField into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteIndividualAFAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsIndividualAutofocusScanField = this.scanFieldArray[i][j].IsIndividualAutofocusScanField;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsTrackingField into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteTrackingAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsTrackingField = this.scanFieldArray[i][j].IsTrackingField;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only Enabled into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteEnabledAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].Enabled = this.scanFieldArray[i][j].Enabled;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsDriftCompensationField into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteDriftAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsDriftCompensationField = this.scanFieldArray[i][j].IsDriftCompensationField;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only IsPumpScanField into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PastePumpAttributesToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].IsPumpScanField = this.scanFieldArray[i][j].IsPumpScanField;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldXCoordinate into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteXValuesOnlyToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].FieldXCoordinate = this.scanFieldArray[i][j].FieldXCoordinate;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldYCoordinate into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteYValuesOnlyToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].FieldYCoordinate = this.scanFieldArray[i][j].FieldYCoordinate;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldZCoordinate into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteZValuesOnlyToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].FieldZCoordinate = this.scanFieldArray[i][j].FieldZCoordinate;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Writes only FieldRotation into every well in range, for each s.
		/// </summary>
		[IsTested]
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		public void PasteAValuesOnlyToAllWells(ref ScanMatrixData matrix, int countS, int countWX, int countWY)
		{
			if (!this.bufferContainsData)
			{
				return;
			}

			try
			{
				for (int s = 0; s < countS; s++)
				{
					for (int x = 0; x < countWX; x++)
					{
						for (int y = 0; y < countWY; y++)
						{
							int countOfScanFieldsX = matrix.Well[0][x][y].XCountOfFields;
							int countOfScanFieldsY = matrix.Well[0][x][y].YCountOfFields;

							for (int i = 0; i < countOfScanFieldsX; i++)
							{
								for (int j = 0; j < countOfScanFieldsY; j++)
								{
									if (i < this.countBufferScanFieldsX && j < this.countBufferScanFieldsY)
									{
										matrix.Data[s][x][y][i][j].FieldRotation = this.scanFieldArray[i][j].FieldRotation;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		#endregion public methods

		#region properties

		/// <summary>
		/// Exposes the flag that gates every paste, for reading and for writing. Setting it to
		/// false disables all pastes until the next CopyAll. Setting it to true before any copy has
		/// no effect on the matrix, because both buffer counts are still 0 and no index passes the
		/// bounds test.
		/// </summary>
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		[IsTested]
		public bool BufferContainsData
		{
			get
			{
				return this.bufferContainsData;
			}

			set
			{
				this.bufferContainsData = value;
			}
		}

		/// <summary>
		/// Returns the buffer array itself, so changes made through the returned reference reach
		/// later pastes. Assigning a new array does not update the stored counts, so later pastes
		/// still use the counts from the last CopyAll. An array smaller than those counts causes an
		/// index exception, which the paste catches after a partial write.
		/// </summary>
		[Author("Alex Writer", Version = 1, Date = "23.06.2011")]
		[IsTested]
		public ScanField[][] ScanFieldArray
		{
			get
			{
				return this.scanFieldArray;
			}

			set
			{
				this.scanFieldArray = value;
			}
		}

		#endregion properties
	}
}
