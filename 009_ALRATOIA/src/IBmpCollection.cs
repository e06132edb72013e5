/*
 * Stores a list of IBitmap items and saves or loads them as one image stack file. Saving copies
 * each item's bitmap and meta info into an IDCList and writes it with BinaryFormatter. Loading
 * reads an IDCList back, through a binder that accepts only a fixed set of types, and wraps each
 * pair in an FSBitmap. The private field obj carries the result of Deserialize over to LoadObject,
 * so the two must run in that order.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ALRATO.IA
{
    /// <summary>
    /// this is the collection of IBitmap
    /// </summary>
    public class IBmpCollection:System.Collections.CollectionBase,IBitmap
    {
        /// <summary>
        /// serialisation serialObj
        /// </summary>
        private IDCList obj;
        
        /// <summary>
        /// Returns a 1x1 8bpp indexed bitmap when the list is empty or ItemIndex is at or past the
        /// end. Otherwise it asks the item for its bitmap and passes along the collection index.
        /// </summary>
        public System.Drawing.Bitmap GetBmp(int ItemIndex)
        {
            int countOfItems = InnerList.Count;
            Bitmap targetImage = new Bitmap(1,1,System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

            if (countOfItems==0)
            {
                return targetImage;
            }

            if (ItemIndex >= countOfItems)
            {
                return targetImage;
            }

            targetImage=((IBitmap)InnerList[ItemIndex]).GetBmp(ItemIndex);            
            return targetImage;
        }
        
        /// <summary>
        /// Follows the same pattern as GetBmp. A new, default ImageMetaInfo is returned when no
        /// item exists at ItemIndex.
        /// </summary>
        public ImageMetaInfo GetImi(int ItemIndex)
        {
            int countOfItems = InnerList.Count;
            ImageMetaInfo targetInfo = new ImageMetaInfo();;

            if (countOfItems==0)
            {
                return targetInfo ;
            }

            if (ItemIndex >= countOfItems)
            {
                return targetInfo;
            }

            targetInfo=((IBitmap)InnerList[ItemIndex]).GetImi(ItemIndex);
            return targetInfo;
        }

        public IBitmap this[int index]
        {
            get
            {
                return(IBitmap)InnerList[index];
            }
        }

        public int Count()
        {
            return InnerList.Count;
        }

        public void Add(IBitmap dataContainer)
        {
            InnerList.Add(dataContainer);
        }

        /// <summary>
        /// A missing file returns early and leaves the current items in place. Once the file
        /// exists, the list is cleared first, so a read that fails leaves the collection empty.
        /// </summary>
        public void LoadImageStack(string fileName)
        {
            FSFileSystem fS = new FSFileSystem();
            
            if (!fS.FileExists(fileName))
            {
                return;
            }

            InnerList.Clear();

            IDCList idcL=null;
            // LoadObject returns null when deserialization fails. In that case the cast is skipped
            // and the method returns with the list empty.
            Object ob = LoadObject(fileName);
            if (ob!=null)
            {
                idcL=(IDCList)ob;
            }

            if (idcL==null)
            {
                return;
            }

            int count =idcL.Count;

            for (int i=0;i<count;i++)
            {     
                // Each item is rebuilt from the IDCList entry at the same index. For example, a
                // stack of 3 gives FSBitmaps 0, 1 and 2 in file order.
                InnerList.Add(new ALRATO.IA.BitmapCollection.FSBitmap(idcL.GetIMI(i), idcL.GetBMP(i)));                  
            }
        }

        public void SaveImageStack(string fileName)
        {
            // The IDCList is sized to the current count, so slots 0 to Count()-1 are all filled by
            // the loop.
            IDCList obj = new IDCList(this.Count());                        

            for (int i=0;i<Count();i++)
            {
                obj.SetBMP(i,this.GetBmp(i));
                obj.SetIMI(i,this.GetImi(i));
            }

            SaveObject(fileName,obj);
        }//end *SaveImageStack*
        
        /// <summary>
        /// Load the serialisation obj
        /// </summary>
        /// <param name="fileName">Absolute path filename</param>
        /// <returns>Object</returns>
        public object LoadObject(string fileName)
        {
            // Deserialize stores its result in the obj field, and this method returns that field
            // only when the read succeeded.
            bool suc = Deserialize(fileName);
            if (suc)
            {
                return obj;
            }
            return null;
        }//end *LoadObject*
        /// <summary>
        /// Save the serialisation obj
        /// </summary>
        /// <param name="fileName">Absolute path filename</param>
        /// <param name="obj">serial object</param>
        public void SaveObject(string fileName, object obj)
        {
            Serialize(fileName,obj);
        }//end *SaveObject*

        /// <summary>
        /// Serialisation
        /// </summary>
        /// <param name="fileName">Absolute path filename</param>
        /// <param name="obj">serial object</param>
        public void Serialize(string fileName, object obj)
        {
            //------
            FSFileSystem fS = new FSFileSystem();
            // The folder is created when it does not exist, then checked again before the file is
            // opened. If creation failed, nothing is written.
            if (!fS.DirectoryExists(fS.GetPath(fileName)))
            {
                fS.CreateDirectory(fS.GetPath(fileName));
            }

            //------
            if (fS.DirectoryExists(fS.GetPath(fileName)))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // Assembly of its own assembly files
                    bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    // Any object that is not an IDCList causes an InvalidCastException here,
                    // before anything is written.
                    bf.Serialize(fs, (IDCList)obj);
                    fs.Close();
                }
            }
        }//end *Serialize*

        
        /// <summary>
        /// Deserialisation
        /// </summary>
        /// <param name="fileName">Absolute path filename</param>
        /// <returns>true if correct otherwise false</returns>
        public bool Deserialize(string fileName)
        {
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        // The binder is installed before Deserialize runs, so types outside its
                        // list stop the read.
                        bf.Binder = new ImageStackBinder();
                        obj = (IDCList)bf.Deserialize(fs);
                        fs.Close();
                        return true;
                    }
                    catch (Exception err)
                    {
                        // Errors are reported in a message box rather than thrown, and the caller
                        // gets false.
                        MessageBox.Show("Error = " + err.Message,"Error while De-Serialisation!");
                        fs.Close();
                        return false;
                    }                                        
                }
            }
            return false;
        }//end *Deserialize*        

        /// <summary>
        /// Binds only the types an image stack file holds; any other type is refused
        /// </summary>
        private sealed class ImageStackBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only IDCList, ImageMetaInfo, Bitmap and arrays of the last two are accepted.
                foreach (Type type in new Type[] { typeof(IDCList), typeof(ImageMetaInfo), typeof(ImageMetaInfo[]), typeof(Bitmap), typeof(Bitmap[]) })
                {
                    // Matches on the full type name plus the simple assembly name. For example,
                    // "System.Drawing.Bitmap" from "System.Drawing, Version=…" maps to
                    // typeof(Bitmap), because AssemblyName.Name drops the version.
                    if (type.FullName == typeName && type.Assembly.GetName().Name == new System.Reflection.AssemblyName(assemblyName).Name)
                    {
                        return type;
                    }
                }
                // The exception falls into the catch in Deserialize, which shows the type name and
                // returns false.
                throw new System.Runtime.Serialization.SerializationException("Type not allowed in an image stack: " + typeName);
            }
        }
    }
}
