/*
 * Static settings plus instance helpers that act on cached license objects looked up by product
 * code. IsFreeVersion and WantedAccessOption are process-wide static values. Every instance method
 * first fetches the cached license for a product code. It then either asks whether that license is
 * valid, or uses it to encrypt or decrypt a byte buffer in place with an encryption code and a
 * CRC. Encrypt fills in the CRC that Decrypt takes later. CreateDemoLicense and ReadDemoLicense
 * share one file layout: a UInt32 CRC, an Int32 byte count, then the encrypted bytes.
 */
using System;
using SoftwarePatterns;
using System.Security;
using CodeMeter;

namespace CommonDataStructures.License
{
	/// <summary>
	/// Class that  contains functions for accessing Licenses.
	/// </summary>
	public class LicenseHelper
	{
        /// <summary>
		/// Dtermines whether we are running the final version or a demo version: Test this, so we
		/// can decide whether we want to allow importing license-free data-files or not.
		/// </summary>
		public static bool IsFreeVersion
		{
			get { return s_IsFreeVersion; }
			set { s_IsFreeVersion = value; }
		}

		public static CmAccessOption WantedAccessOption
		{
			get { return s_WantedAccessOption; }
			set { s_WantedAccessOption = value; }
		}

		/// <summary>
		/// Used until a caller assigns WantedAccessOption; being static, one assignment affects
		/// every user in the process.
		/// </summary>
		private static CmAccessOption s_WantedAccessOption = CmAccessOption.GlobalMaxUnits;
		private static bool s_IsFreeVersion = false; 
    
        
        /// <summary>
		/// Default Constructor. 
		/// </summary>
        public LicenseHelper()
		{
		}

		/// <summary>
		/// Encrypts a UTF-8 copy of strTest, traces source bytes, encrypted bytes and CRC, then
		/// decrypts the same buffer in place and traces the text again, so the two text lines can
		/// be compared by eye.
		/// </summary>
		public void TracePair( string strTest, uint productCode, uint EncryptionCode )
		{
			DebugTracer oTracer = new DebugTracer();
			oTracer.WriteLine( "Trace Pair for " + strTest );
			oTracer.WriteLine( "Product: {0} Encription {1} ", productCode.ToString(), EncryptionCode.ToString() );

			byte [] bufSource = System.Text.Encoding.UTF8.GetBytes( strTest );
			// Encryption rewrites its buffer, so it runs on a copy and bufSource stays readable
			// for the trace lines.
			byte [] bufDest = new byte [ bufSource.Length ];
			Array.Copy( bufSource, bufDest, bufSource.Length );
			oTracer.WriteAsArray( "BufferSource", bufSource );

			LMSLicense lic = LMSLicense.GetCachedLicense( productCode );

			// Starts at zero and is set by Encrypt through ref; Decrypt needs exactly that value.
			UInt32 CRC = 0; 

			lic.Encrypt( EncryptionCode, bufDest, ref CRC );

			oTracer.WriteLine( "  Text to encrypt: \"{0}\"", System.Text.Encoding.UTF8.GetString( bufSource ) );
			oTracer.WriteAsArray( "BufferDest", bufDest );
			oTracer.WriteLine( "CheckSum: {0}", CRC.ToString() );
			

			lic.Decrypt( EncryptionCode, bufDest, CRC );
            
            oTracer.WriteLine( "  Decrypted Text:  \"{0}\"", System.Text.Encoding.UTF8.GetString( bufDest ) );
			oTracer.Trace();
		}
		
		/// <summary>
		/// Reads the layout CreateDemoLicense writes, in the same order: CRC, byte count, then that
		/// many bytes. It decrypts them in place and returns them decoded as UTF-8. If the file
		/// holds fewer bytes than the stored count, ReadBytes returns only those present.
		/// </summary>
		public string ReadDemoLicense ( string FileName, uint productCode, uint EncryptionCode)
		{
			System.IO.FileStream hFile = new System.IO.FileStream( FileName, System.IO.FileMode.Open );
			System.IO.BinaryReader Reader = new System.IO.BinaryReader( hFile );
			UInt32 CRC = Reader.ReadUInt32();
			Int32 dataSize = Reader.ReadInt32();

			byte [] bufDest = Reader.ReadBytes( dataSize );

			LMSLicense lic = LMSLicense.GetCachedLicense(productCode);
			lic.Decrypt(EncryptionCode, bufDest, CRC);

			DebugTracer oTracer = new DebugTracer();
			oTracer.WriteLine( "  Decrypted Text:  \"{0}\"", System.Text.Encoding.UTF8.GetString( bufDest ) );
			oTracer.Trace();
			
			Reader.Close();
			hFile.Close();
			return (System.Text.Encoding.UTF8.GetString( bufDest ));
		}
		

		/// <summary>
		/// Encrypts strTest like TracePair but saves the result to "Dummy.key" in the current
		/// directory, replacing any existing file, in the layout ReadDemoLicense reads.
		/// </summary>
		public void CreateDemoLicense( string strTest, uint productCode, uint EncryptionCode )
		{
			DebugTracer oTracer = new DebugTracer();
			oTracer.WriteLine( "Trace Pair for " + strTest );
			oTracer.WriteLine( "Product: {0} Encription {1} ", productCode.ToString(), EncryptionCode.ToString() );

			byte [] bufSource = System.Text.Encoding.UTF8.GetBytes( strTest );
			byte [] bufDest = new byte [ bufSource.Length ];
			Array.Copy( bufSource, bufDest, bufSource.Length );
			oTracer.WriteAsArray( "BufferSource", bufSource );

			LMSLicense lic = LMSLicense.GetCachedLicense( productCode );

			UInt32 CRC = 0; 

			lic.Encrypt( EncryptionCode, bufDest, ref CRC );

			oTracer.WriteLine( "  Text to encrypt: \"{0}\"", System.Text.Encoding.UTF8.GetString( bufSource ) );

			System.IO.FileStream hFile = new System.IO.FileStream( "Dummy.key", System.IO.FileMode.Create, System.IO.FileAccess.Write );
			System.IO.BinaryWriter Writer = new System.IO.BinaryWriter( hFile );

			// Write order must match the reads in ReadDemoLicense: 4-byte CRC, 4-byte length, raw
			// bytes with no prefix; e.g. a 5-byte UTF-8 text gives a 13-byte file.
			Writer.Write(CRC);
			Writer.Write(bufDest.Length);
			Writer.Write(bufDest);

			Writer.Close();
			hFile.Close();

			oTracer.Trace();

			oTracer.WriteAsArray( "BufferDest", bufDest );
			oTracer.WriteLine( "CheckSum: {0}", CRC.ToString() );

			// Decrypts the buffer only after it has been saved, so the file keeps the encrypted
			// bytes.
			lic.Decrypt( EncryptionCode, bufDest, CRC );
            
			oTracer.WriteLine( "  Decrypted Text:  \"{0}\"", System.Text.Encoding.UTF8.GetString( bufDest ) );
		}


		private string ConvertToString(ushort[] StrArray)
		{
			char [] to_be_trimmed = new char[1];
			to_be_trimmed[0] = (char)0;

			char [] temp_chars = new char[StrArray.Length];

			Array.Copy(StrArray, temp_chars, StrArray.Length);
			return new string(temp_chars).Trim(to_be_trimmed);
		}
 
		/// <summary>
		/// True when the cached license for productCode reports itself valid; the two methods below
		/// do the same check for fixed codes 10200 and 10210.
		/// </summary>
		public bool CheckProductCodeAvailable(uint productCode)
		{
			LMSLicense lic = LMSLicense.GetCachedLicense(productCode);
			bool fva = lic.IsValid();

			return fva;
		}

		public bool CheckProductCodeAvailableELF()
		{
			LMSLicense lic = LMSLicense.GetCachedLicense(10200);
			bool fva = lic.IsValid();

			return fva;
		}

		public bool CheckProductCodeAvailableUpgradeELF()
		{
			LMSLicense lic = LMSLicense.GetCachedLicense(10210);
			bool fva = lic.IsValid();

			return fva;
		}

		/// <summary>
		/// Pass-through: DataBuffer is changed in place, CRC is set through ref, and the license's
		/// own result is returned.
		/// </summary>
		public bool  Encrypt(uint productCode, uint	EncryptionCode, byte [] DataBuffer,    ref uint CRC)
		{
			LMSLicense lic = LMSLicense.GetCachedLicense(productCode);
			
			bool fva = lic.Encrypt(EncryptionCode, DataBuffer, ref CRC );

			return fva;
		}
		

		/// <summary>
		/// Counterpart of Encrypt; CRC must be the value Encrypt produced for the same buffer.
		/// </summary>
		public bool  Decrypt( uint productCode, uint EncryptionCode, byte [] DataBuffer,  uint CRC)
		{
			LMSLicense lic = LMSLicense.GetCachedLicense(productCode);
			bool fva = lic.Decrypt(EncryptionCode,DataBuffer,CRC);

			return fva;
		}
	}
}
