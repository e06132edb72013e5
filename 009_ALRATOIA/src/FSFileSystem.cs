using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Text;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;

namespace ALRATO.IA
{
    /// <summary>
    /// Helpers for paths, folders and files; several of them report errors by message box instead
    /// of throwing.
    /// </summary>
    [Serializable]
    public class FSFileSystem
    {
        //SHFileOperation constants
        private const int FO_DELETE = 3;
        /// <summary>
        /// Lets the shell delete to the recycle bin instead of removing permanently.
        /// </summary>
        private const int FOF_ALLOWUNDO = 0x40;
        /// <summary>
        /// Suppresses the shell confirmation dialog.
        /// </summary>
        private const int FOF_NOCONFIRMATION = 0x0010;

        #region SHFileOperation structure
        /// <summary>
        /// Marshalled layout must match the native SHFILEOPSTRUCT field order exactly; Auto charset
        /// picks the wide form on current Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public int wFunc;
            public string pFrom;
            public string pTo;
            public short fFlags;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }
        #endregion
        #region File-Comparison Method enum
        ///<summary>
        ///Determins how special files will be compared
        ///</summary>
        ///<remarks>
        ///Files compared by date will be assumed to be the 
        ///same if their last write date is the same.
        ///
        ///Files compared byte content will be assumed to be the
        ///same if their content is identical.
        ///
        ///Files compared by both date and content will be assumed to be the
        ///same if their last write date is the same
        ///AND
        ///if their content is identical.
        /// </remarks>
        public enum FileCompareMethod
        {
            Date = 0,
            Content = 1,
            DateAndContent = 2
        }
        #endregion
        #region DLL imports
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern uint GetWindowsDirectory(StringBuilder lpBuffer, uint uSize);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern int SHFileOperation(ref SHFILEOPSTRUCT fileOp);
        #endregion

        // Returns the current applications executable-filename
        public String GetApplicationFilename()
        {
            // GetEntryAssembly returns null when called from unmanaged entry points, which makes
            // this throw.
            FileInfo fiFileinfo = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fiFileinfo.Name;
        }

        // Returns the current applications executable-version
        public FileVersionInfo GetApplicationVersion()
        {
            // The file name is combined with the application folder, so the lookup does not
            // depend on the current working directory.
            return GetFileVersion(Path.Combine(GetApplicationFolderName(), GetApplicationFilename()));
        }

        // Returns the current applications executable path
        public String GetApplicationFolderName()
        {
            FileInfo fiFileinfo = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fiFileinfo.DirectoryName;
        }

        // Returns the current library executable filename
        public String GetLibraryFilename()
        {
            FileInfo fiFileinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            return fiFileinfo.Name;
        }

        // Returns the current library executable path
        public String GetLibraryFolderName()
        {
            FileInfo fiFileinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            return fiFileinfo.DirectoryName;
        }

        // Returns the temp path
        public String GetTempPath()
        {
            return Path.GetTempPath();
        }

        // Returns the folder-name of the Windows-directory
        public String GetWindowsDirectoryName()
        {
            // The buffer of 261 characters covers MAX_PATH (260) plus the terminating null.
            StringBuilder sbPath = new StringBuilder(261);
            // GetWindowsDirectory returns 0 on failure; the Win32 error is then read via
            // SetLastError.
            if (GetWindowsDirectory(sbPath, 261) > 0)
            {
                return sbPath.ToString(); ;
            }
            else
            {
                throw new Exception("Windows-Error: " + Marshal.GetLastWin32Error() + " while searching the Windows Folder!");
            }
        }

        public String GetWindowsSystemDirectoryName()
        {
            return Environment.SystemDirectory;
        }

        public String GetProgramDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        public String GetDesktopDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        public String GetCommonApplicationDataDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// Uses the roaming ApplicationData folder, the same as GetApplicationDataDirectoryName.
        /// </summary>
        public String GetLocalApplicationDataDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public String GetApplicationDataDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public String GetFavoritesDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
        }

        public String GetRecentDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        }

        //Changes the extension of the fileName to the value of the variable newExtension.
        public string FileChangeExtension(string filename, string newExtension)
        {
            FileInfo fiFilename = new FileInfo(filename);
            // Replaces only the extension at the end of the full path; a file without extension
            // gets newExtension appended.
            return fiFilename.FullName.Substring(0, fiFilename.FullName.Length - fiFilename.Extension.Length) + newExtension;
        }
        //Returns true if the folder with name foldername exists
        public bool DirectoryExists(string folderName)
        {
            return Directory.Exists(folderName);
        }

        //Creates a new folder with name foldername if it does not exist
        //If an exception occurs during the process, it is catched and an error-messagebox
        //is displayed
        public void CreateDirectory(string folderName)
        {
            try
            {
                Directory.CreateDirectory(folderName);
            }
            catch (Exception Ex)
            {
                //Folder couldn't be created => show error-messagebox
                MessageBox.Show("Error creating folder with name '" + folderName + "': " + Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Copies a folder and all of its subfolders and its content to destnationFolder.
        //The copied folder and subfolders have the same name as sourceFolder.
        public void CopyFolder(string sourceFolderName, string destFolderName)
        {

            DirectoryInfo diSourceDirectory = new DirectoryInfo(sourceFolderName);

            // Refuses to merge into an existing folder; the copy always starts from a new target.
            if (Directory.Exists(destFolderName))
            {
                throw new IOException("Targetfolder '" + destFolderName + "' already exists");
            }

            Directory.CreateDirectory(destFolderName);

            //Start copying folder by copying the source-folder and calling the same-named
            //recursive function.
            CopySubFoldersAndFiles(diSourceDirectory, diSourceDirectory.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), destFolderName);
        }

        //Copies a folder and all of its subfolders and its content to destnationFolder.
        //The copied folder and subfolders have the same name as sourceFolder.
        private void CopySubFoldersAndFiles(DirectoryInfo folder, string sourceFolderName, string destFolderName)
        {
            //For each subfolder in the directory do a recursive call for trough all their
            //subdirectories

            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                // Target paths are built by swapping the full source prefix for the destination
                // folder name.
                String sTargetPath = destFolderName + subFolder.FullName.Substring(sourceFolderName.Length);

                //Create target subfolder
                Directory.CreateDirectory(sTargetPath);

                // Subfolders are created before recursing so that the later File.Copy calls find
                // their target folder.
                CopySubFoldersAndFiles(subFolder, sourceFolderName, destFolderName);

            }

            //Iterate all files in current source folder and copy them to destnationfolder
            //The destnation folder must exist when a destination file-path is specified
            foreach (FileInfo file in folder.GetFiles())
            {
                String sTarget = destFolderName + file.FullName.Substring(sourceFolderName.Length);
                // Without an overwrite flag this throws if a target file already exists.
                File.Copy(file.FullName, sTarget);
            }
        }

        //Returns the size of the folder with name foldername in bytes
        public long GetFolderSize(string folderName)
        {
            // Throws if the folder does not exist or a subfolder is not readable; there is no
            // catch here.
            return SumFolderSize(new DirectoryInfo(folderName));
        }

        //Recursive function to summarize the size of all files inside a certen folder.
        //All subfolders are observed as well
        private long SumFolderSize(DirectoryInfo folder)
        {
            long lSize = 0;

            //Iterate all files in current folder and get their size
            foreach (FileInfo file in folder.GetFiles())
            {
                lSize += file.Length;
            }

            //Recursive call of the function for each subfolder in current folder
            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                lSize += SumFolderSize(subFolder);
            }

            return lSize;
        }

        // Returns true if the file does exit
        public bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }
        //Copies the file from sourceFileName to destFileName and returns true if the copying was
        //successful, otherwise returns false
        public bool CopyFile(string sourceFileName, string destFileName)
        {
            //ask user to overritte destnationfile if it exists already
            if (File.Exists(destFileName))
            {
                // Asks before overwriting; answering No returns false without copying.
                if (MessageBox.Show("The file '" + destFileName + "' already exists.\r\n" +
                                   "\r\n" +
                                   "Would you like to override the destination file?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }
            try
            {
                // Overwrite is allowed here because the user has already agreed above.
                File.Copy(sourceFileName, destFileName, true);
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("The file '" + sourceFileName + "' can not copied. Error : " + Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        //Deletes the file with name fileName from the file system.
        public bool DeleteFile(string fileName)
        {
            try
            {
                // File.Delete does not throw for a missing file, so a nonexistent name still
                // returns true.
                File.Delete(fileName);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Unable to delete '" + fileName + " ! " + Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        //Compares two files and returns true if they are equal, otherwise false.
        //The comparison is based on the comparison-method given by compareMethod
        //Date: the assumption is made that two files are identical if they have the same last write date
        //Content: the assumption is made that two files are identical if they have the same content
        //DateAndContent: the assumption is made that two files are identical if they have the same last write date
        //                AND if they have the same content.
        public bool CompareFiles(string fileName1, string fileName2, FileCompareMethod compareMethod)
        {
            //If the files to be compared are the same then return true as they are the same
            if (fileName1 == fileName2)
            {
                return true;
            }

            // Date is checked first and can end the comparison before any file is opened.
            if ((compareMethod == FileCompareMethod.DateAndContent) || (compareMethod == FileCompareMethod.Date))
            {
                FileInfo fiFile1 = new FileInfo(fileName1);
                FileInfo fiFile2 = new FileInfo(fileName2);

                // Equality of the names is purely textual; two spellings of one path are compared
                // as different files.
                if (fiFile1.LastWriteTime != fiFile2.LastWriteTime)
                {
                    return false;
                }
            }
            if ((compareMethod == FileCompareMethod.DateAndContent) || (compareMethod == FileCompareMethod.Content))
            {
                // Both files are opened read-only with shared access; an exception while reading
                // leaves the streams open.
                FileStream fsFile1 = new FileStream(fileName1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                FileStream fsFile2d = new FileStream(fileName2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Different lengths decide the result without reading any content.
                if (fsFile1.Length != fsFile2d.Length)
                {
                    fsFile1.Close();
                    fsFile2d.Close();
                    return false;
                }

                int iByte1, iByte2;
                //Compare each byte of the streams until streamend is reached or until a byte-mismatch occured
                do
                {
                    iByte1 = fsFile1.ReadByte();
                    iByte2 = fsFile2d.ReadByte();
                } while ((iByte1 == iByte2) && (iByte1 != -1));

                //Close filestreams
                fsFile1.Close();
                fsFile2d.Close();

                return iByte1 == iByte2;
            }
            return true;
        }

        //Compares the content of two folders.
        //The comparison is based on the content of the directories given by folderName1 and folderName2
        //The compareFileContent value is used to declare if just the folder structure should be compared or if the
        //folder structure AND its filecontent is compared
        //If compareFileContent = True then Content is used as comparison-method otherwise Date will be
        //used as comparison method
        public bool CompareFolders(string folderName1, string folderName2, bool compareFileContent)
        {
            //If directoryname not ends with '\' this char will be added
            if (!folderName1.EndsWith(@"\"))
            {
                // A trailing backslash is appended to both paths before the recursive comparison.
                folderName1 += @"\";
            }
            if (!folderName2.EndsWith(@"\"))
            {
                folderName2 += @"\";
            }

            DirectoryInfo folder1 = new DirectoryInfo(folderName1);
            DirectoryInfo folder2 = new DirectoryInfo(folderName2);

            return CompareFolderContent(folder1, folder2, compareFileContent);

        }

        //Recursive function to compare the content of two folders and their subfolders
        private bool CompareFolderContent(DirectoryInfo folder1, DirectoryInfo folder2, bool compareFileContent)
        {
            //Iterate all files in current folder and compare the content with the files
            //in current compare-folder
            FileInfo[] fiInfo1 = folder1.GetFiles();
            FileInfo[] fiInfo2 = folder2.GetFiles();

            //A file in folder1 was deleted in folder2 or a file in folder2 has been created,
            //because the count of files in folder1 and folder2 are not equal.
            //Therefore we can return false. (Mismatch found)
            if (fiInfo1.Length != fiInfo2.Length)
            {
                return false;
            }

            //Compare the content of every file in source-folder with its correspondent counterpart in
            //the destination-folder.
            //If a mismatch is found or a file was not found, return false. (Mismatch found)
            foreach (FileInfo fiFile1 in fiInfo1)
            {
                string sFile2 = Path.Combine(folder2.FullName, fiFile1.Name);
                if (File.Exists(sFile2))
                {
                    FileCompareMethod compareMethod;
                    if (compareFileContent)
                    {
                        compareMethod = FileCompareMethod.Content;
                    }
                    else
                    {
                        compareMethod = FileCompareMethod.Date;
                    }
                    // Content mode compares bytes only, Date mode compares only last write times.
                    if (!CompareFiles(fiFile1.FullName, sFile2, compareMethod))
                    {
                        return false;
                    }
                }
                else
                {
                    //the file of folder1 doesn't exist in folder2 => mismatch found => return false
                    return false;
                }
            }

            //Compare the count of subdirectories in current folder (source) and current folder2 (dest)
            DirectoryInfo[] diSubsFolder1 = folder1.GetDirectories();
            DirectoryInfo[] diSubsFolder2 = folder2.GetDirectories();

            //Count of subdirectories in folder1 not equal count of subdirectories in folder2
            //=> mistach found => return false;
            if (diSubsFolder1.Length != diSubsFolder2.Length)
            {
                return false;
            }

            //iterate all subdirectories of current folder and do a recursive check
            foreach (DirectoryInfo diSubFolder1 in diSubsFolder1)
            {
                string sPath = Path.Combine(folder2.FullName, diSubFolder1.Name);

                DirectoryInfo folder = new DirectoryInfo(sPath);
                if (folder.Exists)
                {
                    if (!CompareFolderContent(diSubFolder1, folder, compareFileContent))
                    {
                        return false;
                    }
                }
                else
                {
                    //a subdirectory from source folder (folder1) is not existing in dest folder (folder2) 
                    //=> mistach found => return false
                    return false;
                }
            }


            return true;
        }

        //Returns the filesize of the file with name fileName, in bytes
        public long GetFileSize(string fileName)
        {
            // -1 signals failure; only IOException is caught, so a missing file's
            // FileNotFoundException is caught too, but other exception types escape.
            long lSize = -1;
            try
            {
                FileInfo fiFile = new FileInfo(fileName);
                lSize = fiFile.Length;
            }
            catch (IOException Ex)
            {
                MessageBox.Show("Error while determining the size of file '" + fileName + " ! " + Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            return lSize;
        }

        //Returns File version info if a version resource is present in the file with name fileName,
        //otherwise return null
        public FileVersionInfo GetFileVersion(string fileName)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(fileName);
            }
            catch
            {
                // Any failure, including a missing file, yields null instead of an exception.
                return null;
            }
        }

        // Es muss eine Datei in den Papierkorb geschoben werden.
        //
        // The CopyFile, CreateFile, CreateFileEx, DeleteFile, MoveFile, MoveFileEx, and RemoveDirectory 
        //             functions support shortened paths (paths containing 8.3 components or abbreviations). 
        //             You can use either a shortened path, or a long path in your calls to these functions. 
        //             The Shell function SHFileOperation does not support shortened paths; 
        //             therefore, you must use long paths in calls to this function.
        
        public bool MoveFileToTrash(string path)
        {
            SHFILEOPSTRUCT lpFileOp = new SHFILEOPSTRUCT();
            // pFrom is a list of null-terminated strings ended by an extra null, hence the two
            // appended nulls.
            lpFileOp.pFrom = path + "\0\0";
            lpFileOp.fFlags = (short)(FOF_ALLOWUNDO | FOF_NOCONFIRMATION);
            lpFileOp.wFunc = FO_DELETE;
            int iResult = SHFileOperation(ref lpFileOp);
            // SHFileOperation returns 0 on success; a user abort is not checked here.
            return iResult == 0;

        }
        //limits the given char count by replacing the parts which are to long by dots.
        public string LimitString(string source, int maxCharCount)
        {
            // The result starts empty and each added word is prefixed with a space, so a shortened
            // result begins with a space.
            string result = "";

            char[] SplitChars = new char[1];
            SplitChars[0] = ' ';

            string[] source_array = source.Split(SplitChars);

            // Text that already fits is returned unchanged.
            if (source.Length <= maxCharCount)
            {
                return source;
            }
            else if ((source_array.Length > 0) && (source_array[0].Length + 5 > maxCharCount))
            {
                // A first word that does not fit with " ..." is cut to maxCharCount minus 4
                // characters plus " ..."; e.g. limit 10 gives 6 characters and 4 more, 10 in total.
                // A limit below 4 makes Substring throw.
                return source_array[0].Substring(0, maxCharCount - 4) + " ...";
            }
            else
            {
                for (int i = 0; i < source_array.Length; i++)
                {
                    // The 5 reserves room for the space before the word and the " ..." ending.
                    if ((result.Length + source_array[i].Length + 5) > maxCharCount)
                    {
                        return result + " ...";
                    }
                    else
                    {
                        result += ' ' + source_array[i];
                    }
                }
            }
            return source;
        }

        /// <summary>
        /// Liefert den DOS-Pfad ohne Dateinamen
        /// </summary>
        /// <param name="completeFileName">Vollständiger Dateiname</param>
        /// <returns></returns>
        public string GetPath(string completeFileName)
        {
            // A trailing separator (a backslash on Windows) is always appended, so the result can
            // be joined directly with a file name.
            string path = Path.GetDirectoryName(completeFileName) + Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>
        /// Liefert den Dateinamen mit der Extension
        /// </summary>
        /// <param name="completeFileName">Vollständiger Dateiname</param>
        /// <returns></returns>
        public string GetFileName(string completeFileName)
        {
            return Path.GetFileName(completeFileName);
        }


    }// class
}// namespace
