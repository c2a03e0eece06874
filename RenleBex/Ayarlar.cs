/*
 * Holds application-wide static state shared by every caller: the scan-template table persisted as
 * TaramaSablonlari.xml beside the executable, other typed data tables, folder paths, and the
 * signed-in user's name, password, id and permission flags. readSettingXML loads or seeds the
 * templates and should run before they are read; writeSettingXML saves them back together with
 * Settings.Default. The rest are helpers: SHA-256 hex hashing, GZip compression wrapped in Base64,
 * and TripleDES string encryption whose key is the MD5 hash of a password.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using RenleBex.DataSet1TableAdapters;
using System.Security.Cryptography;

using RenleBex.Properties;
using System.IO.Compression;
using System.Data;
using System.Security.AccessControl;
using System.Security.Principal;
namespace RenleBex
{
    class Ayarlar
    {
        /// <summary>
        /// Filled and saved only through readSettingXML and writeSettingXML, always at AppFolder +
        /// "\TaramaSablonlari.xml".
        /// </summary>
        public static DataSet1.TaramaSablonuDataTable TaramaSablonlariTable = new DataSet1.TaramaSablonuDataTable();
        public static DataSet1.SablonDataTable evrakSablonTable = new DataSet1.SablonDataTable();
        public static Dictionary<int, DataSet1.saoDataTable> evrakSaOTables = new Dictionary<int, DataSet1.saoDataTable>();

        /// <summary>
        /// Directory of the running executable, so every path below depends on where the program is
        /// installed rather than on the working directory.
        /// </summary>
        public static string AppFolder = 
            System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        /// <summary>
        /// These folder paths end with a separator, so a caller can append a file name by plain
        /// concatenation, e.g. MemoryImageFolder + "a.png".
        /// </summary>
        public static string MemoryImageFolder = Path.Combine(Ayarlar.AppFolder, "Memory") + Path.DirectorySeparatorChar;
        public static string TessdataFolder = Path.Combine(Ayarlar.AppFolder, "tessdata") + Path.DirectorySeparatorChar;
        public static string ScannerImageFolder = Path.Combine(Ayarlar.AppFolder, "Images") + Path.DirectorySeparatorChar;
        public static DataSet1.silimListesiDataTable dt = new DataSet1.silimListesiDataTable();
        /// <summary>
        /// Static, so a single user identity and permission set is held for the whole process.
        /// </summary>
        public static string Xpassword { get; set; }
        public static string Xusername { get; set; }
        public static int userID { get; set; }
        public static bool userPermEnt1 { get; set; }
        public static bool userPermIns1 { get; set; }
        public static bool userPermEdt1 { get; set; }
        public static bool userPermDel1 { get; set; }

        public static void kullaniciGuncelle()
        {
        }

        /// <summary>
        /// Errors while reading are shown in a message box and not rethrown, so callers cannot tell
        /// a failed load from a successful one.
        /// </summary>
        public static void readSettingXML()
        {
            if (File.Exists(AppFolder + "\\TaramaSablonlari.xml"))
            {
                try
                {
                    // ReadXml adds rows to what the table already holds, so clearing first keeps a
                    // second call from duplicating templates.
                    TaramaSablonlariTable.Clear();
                    TaramaSablonlariTable.ReadXml(AppFolder + "\\TaramaSablonlari.xml");

                    // A present but empty file is given the one default template and rewritten, so
                    // the table always holds at least one row after a successful read.
                    if (TaramaSablonlariTable.Count == 0)
                    {
                        TaramaSablonlariTable.AddTaramaSablonuRow(
                            1, "Baskılı Metin", 300, 0, "Siyah-Beyaz", false, true, 0, "Default");
                        TaramaSablonlariTable.WriteXml(AppFolder + "\\TaramaSablonlari.xml");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hata: [TaramaSablonlari.xml] Dosya okunamadı. Sistem yöneticinizi arayınız: >> " + ex.Message);
                }
            }
            else
            {
                // Missing file: the default row is added without clearing and written out,
                // creating the file; this write sits outside any try, so a failure here reaches
                // the caller.
                TaramaSablonlariTable.AddTaramaSablonuRow(
                            1, "Baskılı Metin", 300, 0, "Siyah-Beyaz", false, true, 0, "Default");
                TaramaSablonlariTable.WriteXml(AppFolder + "\\TaramaSablonlari.xml");
            }
        }
        public static bool writeSettingXML()
        {
            bool ok = true;
            try
            {
                TaramaSablonlariTable.WriteXml(AppFolder + "\\TaramaSablonlari.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata: [TaramaSablonlari.xml] Dosya yazılamadı >> " + ex.Message);
                ok = false;
            }
            // Runs even when the XML write failed, so the returned false refers only to the
            // template file.
            Settings.Default.Save();
            return ok;
        }
        public static string Str2SHA256(string sValue)
        {
            using (HashAlgorithm oHash = SHA256.Create())
            {
                // Hashes the bytes of code page 28599 rather than UTF-8, so the same text hashed
                // under another encoding gives a different result.
                byte[] HashInBytes = oHash.ComputeHash(Encoding.GetEncoding(28599).GetBytes(sValue));
                oHash.Clear();
                string sHash = "";
                foreach (byte bByte in HashInBytes)
                {
                    // Two lowercase hex digits per byte, e.g. 10 becomes "0a", so the 32-byte
                    // digest always yields 64 characters.
                    sHash += string.Format("{0:x2}", bByte);
                }

                return sHash;
            }
        }
        #region String / Byte Array Compression

        public static string CompressString(string text)
        {
            return Convert.ToBase64String(
                CompressByteArray(Encoding.UTF8.GetBytes(text)));
        }

        public static byte[] CompressByteArray(byte[] bytes)
        {
            byte[] result = null;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // leaveOpen is true so memoryStream survives disposing zipStream; the GZip trailer
                // is written only on that dispose, which is why ToArray comes after the inner
                // block.
                using (GZipStream zipStream = new GZipStream(
                    memoryStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(bytes, 0, bytes.Length);
                }

                result = memoryStream.ToArray();

            }

            return result;
        }

        public static string DecompressString(string compressedText)
        {
            return Encoding.UTF8.GetString(
                DecompressByteArray(Convert.FromBase64String(compressedText)));
        }

        /// <summary>
        /// Reverses CompressByteArray; input that is not GZip data makes the GZipStream read throw.
        /// </summary>
        public static byte[] DecompressByteArray(byte[] compressedBytes)
        {
            byte[] result = null;

            using (MemoryStream memoryStream =
                new MemoryStream(compressedBytes))
            {
                memoryStream.Seek(0, SeekOrigin.Begin);

                using (GZipStream zipStream =
                    new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    using (MemoryStream outputStream = new MemoryStream())
                    {
                        outputStream.Seek(0, SeekOrigin.Begin);

                        int chunkSize = 0;
                        byte[] buffer = new byte[1024];
                        // Copies 1024 bytes at a time until Read returns 0, so output of any
                        // length is handled.
                        while ((chunkSize = zipStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            outputStream.Write(buffer, 0, chunkSize);
                        }

                        result = outputStream.ToArray();
                    }
                }
            }

            return result;
        }
        #endregion
        /// <summary>
        /// Inverse of EncryptString: the same password must be given, since the key is rebuilt from
        /// it the same way.
        /// </summary>
        public static string DecryptString(String Message, String _pwd)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            byte[] TDESKey;

            using (MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider())
            {
                // MD5 yields 16 bytes, which TripleDES accepts as a two-part key; any password
                // length maps to this fixed size.
                TDESKey = hashMD5.ComputeHash(UTF8.GetBytes(_pwd));

                using (TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider())
                {
                    TDESAlgorithm.Key = TDESKey;
                    TDESAlgorithm.Mode = CipherMode.ECB;
                    TDESAlgorithm.Padding = PaddingMode.PKCS7;

                    // Decoded before the try, so non-Base64 input throws FormatException before
                    // any decryption.
                    byte[] DataToDecrypt = Convert.FromBase64String(Message);

                    try
                    {
                        ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                        // A wrong password or altered ciphertext can throw CryptographicException
                        // when the PKCS7 padding does not check out.
                        Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
                    }
                    finally
                    {
                        TDESAlgorithm.Clear();
                        hashMD5.Clear();
                    }
                }
                return UTF8.GetString(Results);
            }
        }
        /// <summary>
        /// Output length follows from 8-byte blocks with PKCS7: a 5-byte message becomes 8 bytes
        /// (12 Base64 characters), and an 8-byte one becomes 16, because a full padding block is
        /// added.
        /// </summary>
        public static string EncryptString(String Message, String _pwd)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            byte[] TDESKey;

            using (MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider())
            {
                TDESKey = hashMD5.ComputeHash(UTF8.GetBytes(_pwd));

                using (TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider())
                {
                    TDESAlgorithm.Key = TDESKey;
                    TDESAlgorithm.Mode = CipherMode.ECB;
                    TDESAlgorithm.Padding = PaddingMode.PKCS7;

                    // ECB encrypts each block alone, so equal inputs under the same password
                    // always give equal output.
                    byte[] DataToEncrypt = UTF8.GetBytes(Message);

                    try
                    {
                        ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                        Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
                    }
                    finally
                    {
                        TDESAlgorithm.Clear();
                        hashMD5.Clear();
                    }
                }
                return Convert.ToBase64String(Results);
            }
        }
        /// <summary>
        /// The password mixes in the machine and user names, so text encrypted here decrypts with
        /// the one-argument overload only under that same machine and user name.
        /// </summary>
        public static string EncryptString(String Message) {
            return Ayarlar.EncryptString(Message, "ENCRYPTION_KEY_PLACEHOLDER" +
                System.Environment.MachineName + System.Environment.UserName);
        }
        public static string DecryptString(String Message) {
            return Ayarlar.DecryptString(Message, "ENCRYPTION_KEY_PLACEHOLDER" +
                System.Environment.MachineName + System.Environment.UserName);
        }
    }

}
