/*
 * Builds palette-based colour images and writes a plain-text command log. NewLUT fills a 256-entry
 * colour table once, when it is constructed. Set turns 8, 24 or 32 bit images into 8-bit indexed
 * bitmaps that use that table as their palette, and GetLUTImage draws an index gradient and passes
 * it through Set to give a colour-bar preview. From32to8 reaches 8 bits by first going through
 * 24-bit RGB. FSLogFileWriter appends one line per call to a file named from LogFileFormat and the
 * current time, which gives one file per day with the default. It writes a machine-information
 * header when it creates a file and raises FileCreated and MessageWritten; the AppendMessage
 * overloads write nothing unless both Enabled and CAMModusActivated are true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

using log4net;
using log4net.Appender;
using log4net.Layout;


namespace EvvaTra.ScanningTemplate.LUT
{
	/// <summary>
	/// The table is fixed once construction ends: GetColorItem, GetLUTImage and Set only read
	/// lutData, and no shown member writes to it afterwards.
	/// </summary>
	public class NewLUT : ILUT
	{
        readonly BELVIREX LUTType;

		#region Internal Objects

		/// <summary>
		/// Entry i is the colour shown for pixel value i; there are exactly 256 entries, one for
		/// each value an 8bpp indexed pixel can hold.
		/// </summary>
		readonly Color[] lutData = new Color[256];
        #endregion

		#region Constructors
		public NewLUT(BELVIREX LUTType)
		{
            this.LUTType = LUTType;

			var lUT = new  LookUpTable ();
			// lutData is readonly, and C# allows a readonly field to be passed by ref only inside
			// a constructor, so this is the one place the table can be filled; LUTType tells
			// SetPalette which table to produce.
			lUT.SetPalette(LUTType, ref  lutData);
		}
        #endregion

        #region Other methods

        /// <summary>
        /// Transform lookup table by colors to linear lookup table by numbers
        /// </summary>
        /// <param name="colorListItem">Color of point</param>
        /// <returns>Color value is mapped linearly</returns>
        public Color GetColorItem(int colorListItem)
		{
			// Indices outside 0..255, for example -1 or 256, give black instead of raising
			// IndexOutOfRangeException.
			if (colorListItem < 0) return Color.Black;
			if (colorListItem > 255) return Color.Black;
			return lutData[colorListItem];
		}

        /// <summary>
        /// Get an image of the current lookup table
        /// </summary>
        /// <param name="direction">ZalvaTor.Horizontal or ZalvaTor.Vertical</param>
        /// <param name="size">Size of the image</param>
        /// <returns>The gradient image of the lookup table</returns>
        public Bitmap GetLUTImage(ZalvaTor direction, int size)
		{
            // The bar thickness is clamped to 2..150 pixels, so 0 becomes 2 and 400 becomes 150;
            // the bar's length is 255 pixels in both directions.
            if (size > 150) size = 150;
            if (size < 2) size = 2;
            
            int sizeY, sizeX;
            Bitmap dstImage;
            BitmapData dstData;
            int dstOffset;
            
            unsafe
            {
                IntPtr dstScan0;
                byte* dst;
                
                int k,l;

                // Vertical bar: the width is size and the height is 255.
                if (direction == ZalvaTor.Vertical)
                {
                    sizeY = 255;
                    sizeX = size;
                    dstImage = new Bitmap(sizeX, sizeY, PixelFormat.Format8bppIndexed);

                    dstData = dstImage.LockBits(
                        new Rectangle(0, 0, sizeX, sizeY),
                        ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed
                    );

                    // GDI+ pads each row to a multiple of 4 bytes, so Stride can be larger than
                    // the width. After writing sizeX bytes the pointer skips that padding; for
                    // example, size 150 gives a stride of 152 and an offset of 2.
                    dstOffset = dstData.Stride - sizeX;
                    dstScan0 = dstData.Scan0;
                    dst = (byte*)dstScan0.ToPointer();
                    
                    // Row k holds index 255 - k, so the top row is 255 and the bottom row (k =
                    // 254) is 1, which puts high values at the top.
                    for (k = 0; k < sizeY; k++)
                    {
                        for (l = 0; l < sizeX; l++)
                        {
                            *dst=(byte)(255-k);

                            ++dst;
                        }
                        dst += dstOffset;
                    }

                    // The bits must be unlocked before Set reads the bitmap; Set then clones this
                    // 8bpp image and gives the clone the lookup palette.
                    dstImage.UnlockBits(dstData);
                    return Set(dstImage);
                }
                // Here sizeY (255) is the width and sizeX is the height, the reverse of the
                // vertical case.
                if(direction==ZalvaTor.Horizontal)
                {
                    sizeY = 255;
                    sizeX = size;
                    dstImage = new Bitmap(sizeY, sizeX, PixelFormat.Format8bppIndexed);

                    dstData = dstImage.LockBits(
                        new Rectangle(0, 0, sizeY, sizeX),
                        ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed
                    );

                    dstOffset = dstData.Stride - sizeY;
                    dstScan0 = dstData.Scan0;
                    dst = (byte*)dstScan0.ToPointer();

                    // Column l holds index l on every row, so the bar runs from 0 at the left to
                    // 254 at the right.
                    for (k = 0; k < sizeX; k++)
                    {
                        for (l = 0; l < sizeY; l++)
                        {
                            *dst = (byte)l;

                            ++dst;
                        }
                        dst += dstOffset;
                    }

                    dstImage.UnlockBits(dstData);

                    return Set(dstImage);
                }
			}
            // Reached only when direction is neither Vertical nor Horizontal.
            return null;
		}

        /// <summary>
        /// Transform the source image to the color mapped to the current 
        /// lookup table
        /// </summary>
        /// <param name="srcImg">Source image</param>
        /// <returns>Converted color values</returns>
        public Bitmap Set(Bitmap srcImg)
		{
			// The weights 0.299, 0.587 and 0.114 are the ITU-R BT.601 luma coefficients and sum to
			// 1.0.
			IConvert A = new From24to8(0.299f, 0.587f, 0.114f);
			IConvert B = new From32to8();

			var format= srcImg.PixelFormat;
		    // A 1x1 8bpp placeholder. A format not matched below, such as 16bpp or 48bpp, leaves
		    // it in place, so the caller gets back this single-pixel image carrying the lookup
		    // palette.
		    var dstImage= new Bitmap (1,1,System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
			// 1bpp and 4bpp palettes have only 2 and 16 entries, too few for the 256-entry loop
			// below, so these images are returned as they are, without the lookup colours.
			if (format == PixelFormat.Format1bppIndexed) return srcImg;
			if (format == PixelFormat.Format4bppIndexed) return srcImg;
		    // An 8bpp source is cloned, so the caller's bitmap keeps its own palette and only the
		    // clone receives the new one.
		    if (format == PixelFormat.Format8bppIndexed) dstImage =(Bitmap) srcImg.Clone();
		    if (format == PixelFormat.Format24bppRgb) dstImage =A.Set(srcImg);
		    // B.Set disposes the bitmap it is given, so after a 32bpp call the caller's srcImg can
		    // no longer be used.
		    if (format == PixelFormat.Format32bppRgb) dstImage =B.Set(srcImg);
		    if (format == PixelFormat.Format32bppArgb) dstImage =B.Set(srcImg);

		    // Image.Palette returns a copy, so the entries are changed on that copy and written
		    // back by the assignment below; without that assignment the image would keep its old
		    // palette.
		    var dstPalette = dstImage.Palette;
            for (var i = 0; i < 256; i++)
                dstPalette.Entries[i] = lutData[i];    
            dstImage.Palette=dstPalette;
			return dstImage;
		}

        #endregion
    }
}
namespace EvvaTra.ScanningTemplate.LUT
{
    /// <summary>
    /// Converts by way of 24bpp RGB and a From24to8 built with the BT.601 weights. OnProgress
    /// raises Progress only when a handler is subscribed.
    /// </summary>
    public class From32to8 : IConvert, IProgressEvent
    {

        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
        }

		public Bitmap Set(Bitmap srcImg)
		{
			IConvert A = new From24to8(0.299f,0.587f,0.114f);
            // A 24bpp source comes back as the same object, not converted and not disposed.
            if(srcImg.PixelFormat==PixelFormat.Format24bppRgb) return(srcImg);
            // srcTMP keeps hold of the caller's bitmap so that it can be disposed once the 24bpp
            // copy exists.
            var srcTMP = srcImg;
			srcImg =Image.Clone(srcTMP, PixelFormat.Format24bppRgb );
			srcImg = A.Set(srcImg);
			// The caller's bitmap is disposed here, so ownership passes to this method and only
			// the returned bitmap stays usable.
			srcTMP.Dispose();
			return srcImg;
		}
	}
}
namespace EvvaTra.ScanningTemplate
{
	/// <summary>
	/// Logger file generator
	/// </summary>
    [Description("Logger file generator")]
    public class FSLogFileWriter : Component
	{
        #region Public Events

        /// <summary>
        /// Provides a method, wich handles events from written messages
        /// </summary>
        [Description("Provides a method, wich handles events from written messages")]
        public delegate void LogWriterEventHandler(object sender, LogWriterEventArgs e);

        /// <summary>
        /// Fired this message when a message was written
        /// </summary>
        [Description("Fired this message when a message was written")]
        public event LogWriterEventHandler MessageWritten;

        /// <summary>
        /// Fired when a new log file was created
        /// </summary>
        [Description("Fired this message when a new log file was createdFired, when a message was written")]
        public event EventHandler FileCreated;


		#endregion


        #region Contructors      

        /// <summary>
        /// Creates a new instance of the FSLogFileWriter class with default values.
        /// </summary>
        public FSLogFileWriter()
        {
            // A fixed day-month-year date gives one file per day, whatever the culture's short
            // date separators are.
            LogFileFormat = "Log--{0:dd.MM.yyyy}.log";
            // {0} is the write time and {1} is the message, so a line reads
            // day.month.year--hours:minutes:seconds--milliseconds, then "ms: " and the text.
            LogMessageFormat = "{0:dd.MM.yyyy--HH:mm:ss}--{0:fff}ms: {1}";
            // While LogPath is empty, every append returns false until a path is set.
            LogPath = string.Empty;
            Enabled = true;
            // The AppendMessage overloads also need CAMModusActivated to be true, while
            // AppendDirectMessage checks only Enabled.
            CAMModusActivated = false;
        }

        /// <summary>
        /// Creates a new instance of the FSLogFileWriter class with a custom log path.
        /// </summary>
        /// <param name="logPath">The path where log files will be saved.</param>
        public FSLogFileWriter(string logPath)
        {
            // Same defaults as the parameterless constructor except the path; a null or empty
            // logPath blocks writing in the same way.
            LogFileFormat = "Log--{0:dd.MM.yyyy}.log";
            LogMessageFormat = "{0:dd.MM.yyyy--HH:mm:ss}--{0:fff}ms: {1}";
            LogPath = logPath;
            Enabled = true;
            CAMModusActivated = false;
        }
        #endregion

        #region Initialize Log File
        /// <summary>
        /// Writes banner lines without timestamps through the two-argument AppendMessage, so
        /// nothing is written while CAMModusActivated is false. If today's file is new, the first
        /// of these calls writes the machine header above the banner.
        /// </summary>
        public void InitLogger()
        {
            AppendMessage("  A new CAM Log File was successfully created!", false);
            AppendMessage("  This Logfile will log the CAM commands only if the CAM modus is enabled!", false);
            AppendMessage("  Please note the CAM checkbox within your MatrixScreener application!", false);
            // An empty message is written as a blank line.
            AppendMessage("", false);
            AppendMessage("*****************************************************************************************", false);
        }
        #endregion

        #region Append Message
        /// <summary>
        /// Removes tab, CR, LF and NUL so that each message stays on one log line; for example
        /// "GET\tX\r\n" becomes "GETX". A null input yields a fixed placeholder text, so callers
        /// never receive null.
        /// </summary>
        private string RemoveTRNFromString(string s)
        {
            if (s != null)
            {
                return s.Replace("\t", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\0", string.Empty);
            }
            else
            {
                return "CAM string is null!";
            }
            
        }

        /// <summary>
        /// Called only right after a new log file is opened, so each file gets one header before
        /// its first message. The values come from DateTime.Now, Environment and the OSInfo,
        /// VirusCheckerInfo, MemoryInfo and NetworkInfo helpers.
        /// </summary>
        private void AppendFileHeader(ref StreamWriter writer)
        {
            string time = string.Format("{0:HH:mm:ss}", DateTime.Now);
            // The zzz specifier gives the offset from UTC, for example +01:00.
            string timezone = string.Format("{0:zzz}", DateTime.Now);
            string date = string.Format("{0:dd.MM.yyyy}", DateTime.Now);
            string comp = System.Environment.MachineName;

            var osNAME = OSInfo.GetName;
            var osEdition = OSInfo.GetEdition;
            var osSP = OSInfo.GetServicePack;
            var osBuild = OSInfo.GetVersionString;
            
            var osBits = OSInfo.GetBits.ToString();
            var antivirusInstalled = VirusCheckerInfo.IsAntivirusProgrammInstalled().ToString();
            var antivirusName = VirusCheckerInfo.AntivirusProgramm();
            var ram = MemoryInfo.AvailableRAM().ToString();
            var ipAddress = NetworkInfo.GetIP4Addresses();
            writer.WriteLine("*****************************************************************************************");
            writer.WriteLine("F.S.                                                                                     ");
            writer.WriteLine("             This log file stores the CAM commands sent and received                     ");
            writer.WriteLine("                                                                                         ");
            writer.WriteLine("             <r> = received CAM command                                                  ");
            writer.WriteLine("             <s> = sent CAM command                                                      ");
            writer.WriteLine("             <e> = error detected                                                        ");
            writer.WriteLine("                                                                                         ");
            writer.WriteLine("                     Date: " + date + "                                             ");
            writer.WriteLine("                     Time: " + time + "                                             ");
            writer.WriteLine("                      GMT: " + timezone + "                                          ");
            writer.WriteLine("                                                                                         ");
            writer.WriteLine("            Computer Name: " + comp + "                                           ");
            // Only the first returned address is written, and the line is left out when none is
            // returned.
            if(ipAddress.Length > 0)
            {
                writer.WriteLine("              IP4 Address: " + ipAddress[0] + "                                        ");
            }                        
            writer.WriteLine("          Windows Edition: " + osNAME + " " + osEdition + "                              ");
            writer.WriteLine("   Installed Service Pack: " + osSP + "                                         ");
            writer.WriteLine("             Build Number: " + osBuild + "                                             ");
            writer.WriteLine("              System Type: " + osBits + " Bit-Operating System                            ");
            writer.WriteLine("            Installed RAM: " + ram + " GB                                       ");
            writer.WriteLine("                                                                                         ");
            writer.WriteLine("      Antivirus installed: " + antivirusInstalled + "                                                  ");
            // The antivirus name line appears only when an antivirus program is reported as
            // installed.
            if(VirusCheckerInfo.IsAntivirusProgrammInstalled())
            {
                writer.WriteLine("                Antivirus: " + antivirusName + "                                        ");
            }            
            writer.WriteLine("                                                                                         ");
            writer.WriteLine("*****************************************************************************************");
            writer.WriteLine("");
        }

        /// <summary>
        /// Uses the one-argument AppendMessage, so every line gets the LogMessageFormat timestamp
        /// prefix. A Build_ property left unset is null, and concatenating null adds no text, so
        /// that line ends after its label.
        /// </summary>
        public void AppendNewExperimentHeader()
        {            
            var service_Pack=OSInfo.GetServicePack;
            var build_Number=OSInfo.GetVersionString;
            var antivirusInstalled = VirusCheckerInfo.IsAntivirusProgrammInstalled().ToString();

            var build_FSCAMSharedObjects=this.Build_FSCAMSharedObjects;
            var build_RenvaVel=this.Build_RenvaVel;
            var build_EvvaTra=this.Build_EvvaTra;
            var build_SolveVia=this.Build_SolveVia;

                    
            AppendMessage("");
            AppendMessage("------------------------------------------------------------");
            AppendMessage("       A new CAM Experiment has been started                ");
            AppendMessage("                                                            ");
            AppendMessage("       Service Pack: " + service_Pack + "                  ");
            AppendMessage("       Build Number: " + build_Number + "                      ");
            AppendMessage("                                                            ");
            AppendMessage(" FSCAMSharedObjects: " + build_FSCAMSharedObjects + "            ");
            AppendMessage("     RenvaVel: " + build_RenvaVel + "                ");
            AppendMessage("       EvvaTra: " + build_EvvaTra + "                  ");
            AppendMessage("        SolveVia: " + build_SolveVia + "                   ");
            AppendMessage("                                                            ");
            AppendMessage("   Antivirus active: " + antivirusInstalled + "                           ");
            AppendMessage("------------------------------------------------------------");
        }

        /// <summary>
        /// BEGIN and END bracket an experiment's commands in the log; like the header, they are
        /// written only in CAM mode.
        /// </summary>
        public void AppendExperimentBegin()
        {
            AppendMessage("BEGIN");
        }
        public void AppendExperimentEnd()
        {
            AppendMessage("END");
            AppendMessage("------------------------------------------------------------");
        }
        /// <summary>
        /// Null or empty messages are dropped without writing anything. The cleaned text gets the "
        /// &lt;r&gt;" marker and a tab, and that tab stays in the file because the one-argument
        /// AppendMessage does not clean again.
        /// </summary>
        public void AppendMessageReceived(string message)
        {
            if (message == null) return;
            if (message.Length == 0) return;
                        
            message = RemoveTRNFromString(message);
            AppendMessage(string.Format(" <r>\t {0}", message));
        }
        /// <summary>
        /// Same handling as AppendMessageReceived, with the " &lt;e&gt;" marker.
        /// </summary>
        public void AppendMessageError(string message)
        {
            if (message == null) return;
            if (message.Length == 0) return;

            message = RemoveTRNFromString(message);
            AppendMessage(string.Format(" <e>\t {0}", message));
        }
        /// <summary>
        /// Same handling as AppendMessageReceived, with the " &lt;s&gt;" marker.
        /// </summary>
        public void AppendMessageSend(string message)
        {
            if (message == null) return;
            if (message.Length == 0) return;
                       
            message = RemoveTRNFromString(message);
            AppendMessage(string.Format(" <s>\t {0}", message));
        }
        #endregion

        #region Setting Proberties

        
        /// <summary>
        /// Gets or sets the format of log messages.
        /// </summary>
        [Description("Specifyes the message format")]
        [DefaultValue("{0:dd.MM.yyyy--HH:mm:ss}--{0:fff}ms: {1}")]
        public string LogMessageFormat { get; set; }

        /// <summary>
        /// Gets or sets the format of log file names.
        /// </summary>
        [Description("Specifyes the file name format")]
        [DefaultValue("Log--{0:dd.MM.yyyy}.log")]
        public string LogFileFormat { get; set; }
        /// <summary>
        /// Gets or sets the path where log files will be saved.
        /// </summary>
        [Description("Specifyes the path where to save the log")]
        public string LogPath { get; set; }

        /// <summary>
        /// Gets or sets project versions
        /// </summary>
        [Description("Specifyes the path where to save the log")]
        public string Build_FSCAMSharedObjects { get; set; }
        /// <summary>
        /// Gets or sets project versions
        /// </summary>
        [Description("Specifyes the path where to save the log")]
        public string Build_RenvaVel { get; set; }
        /// <summary>
        /// Gets or sets project versions
        /// </summary>
        [Description("Specifyes the path where to save the log")]
        public string Build_EvvaTra { get; set; }
        /// <summary>
        /// Gets or sets project versions
        /// </summary>
        [Description("Specifyes the path where to save the log")]
        public string Build_SolveVia { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the CAM modus is activated.
        /// </summary>
        [Description("Will log the data only if the CAM feature enabled")]
        public bool CAMModusActivated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the component is enabled.
        /// </summary>
        [Description("Generally On and off of the logger")]
        public bool Enabled { get; set; }            
        #endregion

        /// <summary>
        /// Raised only after the line has been written and the file closed. Handlers get the write
        /// time and the message before LogMessageFormat is applied, not the line as stored.
        /// </summary>
        protected void OnMessageWritten(LogWriterEventArgs e)
        {
            if (MessageWritten != null)
                MessageWritten(this, e);
        }
        /// <summary>
        /// Raised when a new file has just been opened, before the header is written into it.
        /// </summary>
        protected void OnFileCreated(EventArgs e)
        {
            if (FileCreated != null)
                FileCreated(this, e);
        }

        /// <summary>
        /// Follows the same write path as AppendMessage but ignores CAMModusActivated, so it writes
        /// whenever Enabled is true and LogPath is set; it also cleans the message first. Returns
        /// true only after the line is written and the file closed.
        /// </summary>
        public bool AppendDirectMessage(string message)
        {
            if (!Enabled) return false;
            if (LogPath == null || LogPath == string.Empty)
                return false;

            message = RemoveTRNFromString(message);

            // CreateDirectory also creates any missing parent folders; the second check throws
            // DirectoryNotFoundException if the folder still does not exist.
            if (!System.IO.Directory.Exists(LogPath))
            {
                System.IO.Directory.CreateDirectory(LogPath);
            }

            if (!System.IO.Directory.Exists(LogPath))
            {
                throw new System.IO.DirectoryNotFoundException("The directory specifyed was not found");
            }

            // A single timestamp feeds both the file name and the line prefix, so a message logged
            // at midnight goes into the file whose date matches its own stamp.
            System.DateTime dt = System.DateTime.Now;
            string path	;
            string stringToWrite;
            System.IO.StreamWriter sw;
            bool bIsOpen;            

           
            // path
            // -----
            if (String.IsNullOrEmpty(LogPath))
             { path = System.IO.Path.DirectorySeparatorChar.ToString(); }
            else
            {
                path = LogPath;
                // A separator is added when it is missing, so on Windows "logs" becomes "logs\"
                // before the file name is appended.
                if (path[path.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    path += System.IO.Path.DirectorySeparatorChar;
            }
            // file name
            // ---------
            try
            {
                // A bad LogFileFormat comes out as a FormatException with its own message; any
                // other error just returns false.
                path = path + string.Format(LogFileFormat, dt);
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogFileFormat had the wrong format."); }
            catch
            { return false; }
            // content
            // ------
            try
            {
                // An empty message still writes a line, a blank one without a timestamp.
                if (message.Length != 0)
                    stringToWrite = string.Format(LogMessageFormat, dt, message);
                else
                    stringToWrite = string.Empty;
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogMessageFormat had the wrong format."); }
            catch
            { return false; }

            // write
            // ------	
            try
            {
                bIsOpen = false;
                // A file that does not exist yet is created, FileCreated is raised and the header
                // is written before the message; an existing file is opened for appending. An
                // exception thrown by a FileCreated handler is caught below and makes the call
                // return false.
                if (!System.IO.File.Exists(path))
                {
                    sw = new System.IO.StreamWriter(path);
                    OnFileCreated(EventArgs.Empty);
                    bIsOpen = true;
                }
                else
                    sw = new System.IO.StreamWriter(path, true);

                if (bIsOpen)
                    AppendFileHeader(ref sw);

                sw.WriteLine(stringToWrite);

                // Each call opens and closes the file, so the file is not held open between
                // messages.
                sw.Close();

                OnMessageWritten(new LogWriterEventArgs(dt, message));
                return true;
            }
            catch
            {
                // Any I/O failure returns false instead of throwing.
                return false;
            }

        }
        /// <summary>
        /// Unlike the other two writers, this one does not clean the message, so tabs and line
        /// breaks reach the file; callers such as AppendMessageReceived clean first. A null message
        /// fails at message.Length inside the content try, and the call returns false.
        /// </summary>
        public bool AppendMessage(string message)
        {
            if (!Enabled || !CAMModusActivated) return false;
            if (LogPath == null || LogPath == string.Empty)
                return false;

            if (!System.IO.Directory.Exists(LogPath))
            {
                System.IO.Directory.CreateDirectory(LogPath);
            }

            if (!System.IO.Directory.Exists(LogPath))
            {
                throw new System.IO.DirectoryNotFoundException("The directory specifyed was not found");
            }
                        
            System.DateTime dt = System.DateTime.Now;
            string path;
            string stringToWrite;
            System.IO.StreamWriter sw;
            bool bIsOpen;

            // path
            // -----
            if (String.IsNullOrEmpty(LogPath))
            { path = System.IO.Path.DirectorySeparatorChar.ToString(); }
            else
            {
                path = LogPath;
                if (path[path.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    path += System.IO.Path.DirectorySeparatorChar;
            }
            // file name
            // ---------
            try
            {
                path += string.Format(LogFileFormat, dt);
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogFileFormat had the wrong format."); }
            catch
            { return false; }
            // content
            // ------
            try
            {
                if (message.Length != 0)
                    stringToWrite = string.Format(LogMessageFormat, dt, message);
                else
                    stringToWrite = string.Empty;
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogMessageFormat had the wrong format."); }
            catch
			{ return false; }

			// write
			// ------	
			try
			{
				bIsOpen = false;
				if (!System.IO.File.Exists(path))
				{
					sw = new System.IO.StreamWriter(path);
                    OnFileCreated(EventArgs.Empty);
					bIsOpen = true;
				}
				else
					sw = new System.IO.StreamWriter(path, true);

                if (bIsOpen)
                    AppendFileHeader(ref sw);

				sw.WriteLine(stringToWrite);

				sw.Close();		
	
				OnMessageWritten(new LogWriterEventArgs( dt, message));
				return true;
			}
			catch
			{
				return false;
			}
		}
        /// <summary>
        /// Cleans the message as AppendDirectMessage does, so a null message is logged as the fixed
        /// placeholder text. Passing showTimeStamp as false writes the text without the
        /// LogMessageFormat prefix.
        /// </summary>
        public bool AppendMessage(string message, bool showTimeStamp)
        {
            if (!Enabled || !CAMModusActivated) return false;
            if (LogPath == null || LogPath == string.Empty)
                return false;

            message = RemoveTRNFromString(message);

            if (!System.IO.Directory.Exists(LogPath))
            {
                System.IO.Directory.CreateDirectory(LogPath);
            }

            if (!System.IO.Directory.Exists(LogPath))
            {
                throw new System.IO.DirectoryNotFoundException("The directory specifyed was not found");
            }

            System.DateTime dt = System.DateTime.Now;
            string path;
            string stringToWrite;
            System.IO.StreamWriter sw;
            bool bIsOpen;

            // path
            // -----
            if (String.IsNullOrEmpty(LogPath))
            { path = System.IO.Path.DirectorySeparatorChar.ToString(); }
            else
            {
                path = LogPath;
                if (path[path.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                    path += System.IO.Path.DirectorySeparatorChar;
            }
            // file name
            // ---------
            try
            {
                path += string.Format(LogFileFormat, dt);
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogFileFormat had the wrong format."); }
            catch
            { return false; }
            // content
            // ------
            try
            {
                if (message.Length != 0)
                {
                    // Without a timestamp, the message itself is used as a format string with no
                    // arguments. A literal brace must therefore be doubled, and text such as {0}
                    // raises the FormatException that is reported below as a LogMessageFormat
                    // error.
                    if (showTimeStamp)
                        stringToWrite = string.Format(LogMessageFormat, dt, message);
                    else
                        stringToWrite = string.Format(message);
                }
                else
                    stringToWrite = string.Empty;
            }
            catch (System.FormatException fe)
            { throw new System.FormatException("The LogMessageFormat had the wrong format."); }
            catch
            { return false; }

            // write
            // ------	
            try
            {
                bIsOpen = false;
                if (!System.IO.File.Exists(path))
                {
                    sw = new System.IO.StreamWriter(path);
                    OnFileCreated(EventArgs.Empty);
                    bIsOpen = true;
                }
                else
                    sw = new System.IO.StreamWriter(path, true);

                if (bIsOpen)
                    AppendFileHeader(ref sw);

                sw.WriteLine(stringToWrite);

                sw.Close();

                // Handlers receive the cleaned message.
                OnMessageWritten(new LogWriterEventArgs(dt, message));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Specifyes an event for writing a new messag
    /// </summary>
    public class LogWriterEventArgs : EventArgs
    {
        /// <summary>
        /// Time is the instant captured once for the write, the same one stamped in the file; both
        /// properties are set only here.
        /// </summary>
        public LogWriterEventArgs(DateTime time, string message)
        {
            Time = time;
            Message = message;
        }
        /// <summary>
        /// Specifyes the message
        /// </summary>
        [Description("Specifyes the message")]
        public string Message { get; private set; }

        /// <summary>
        /// Specifyes the message post time
        /// </summary>
        [Description("Specifyes the message post time")]
        public DateTime Time { get; private set; }
    }
}
