/*
 * Holds a binary version manifest: resource and code version numbers, an app size and, per file
 * name, an MD5, size and downloaded flag. It is loaded from a file or byte array at construction
 * and edited through ReCalcMD5 and UpdateFileVersion. Flush writes it back in the same field order
 * that Parese reads, so its output parses back. The comparison operators look only at
 * ResourceVersion.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using Debug = UnityEngine.Debug;

namespace GalvaTra
{
    public class AbVersion
    {
        public uint ResourceVersion = 0;
        public uint CodeVersion = 0;
        public uint APPSize = 0;
        //file ,md5
        public Dictionary<string, AbFileVersionData> fileMD5DataList = new Dictionary<string, AbFileVersionData>();
        /// <summary>
        /// Read cursor into allData, advanced by each BinaryStream parse call; it starts at 0 and
        /// is not reset.
        /// </summary>
        int index = 0;
        public byte[] allData = null;
        string filePath = string.Empty;

        /// <summary>
        /// A missing file leaves the list empty but keeps the path, so Flush can create that file
        /// later.
        /// </summary>
        public AbVersion(string file)
        {
            filePath = file;
            if (File.Exists(filePath))
            {
                allData = BinaryStream.GetFileBinaryData(filePath);
                Parese();
            }
        }

        public AbVersion()
        {
        }

        public AbVersion(byte[] data)
        {
            allData = data;
            Parese();
        }

        void Parese()
        {
            // Records repeat until the data runs out. Each later header overwrites the three
            // numbers and adds its entries, and Dictionary.Add throws on a file name already seen.
            while (true)
            {
                if (index >= allData.Length)
                {
                    break;
                }
                ResourceVersion = BinaryStream.ParseUInt(allData, ref index);
                CodeVersion = BinaryStream.ParseUInt(allData, ref index);
                APPSize= BinaryStream.ParseUInt(allData,ref index);
                var num=BinaryStream.ParseInt(allData,ref index);
                for (int i=0;i<num;i++)
                {
                    string filename = BinaryStream.ParseString(allData, ref index);
                    var version = new AbFileVersionData();
                    version.md5 = BinaryStream.ParseData(allData, ref index);
                    version.size = BinaryStream.ParseUInt(allData, ref index);
                    version.downloaded = BinaryStream.ParseByte(allData, ref index);
                    fileMD5DataList.Add(filename, version);
                }
            }
        }

        /// <summary>
        /// Rehashes the file at the writable path plus strPath, and only for names already listed.
        /// Bytes are compared over the new hash's length, and a stored hash shorter than that
        /// counts as changed.
        /// </summary>
        public void ReCalcMD5(string strPath)
        {
            if (fileMD5DataList.ContainsKey(strPath))
            {
                MD5 md5 = MD5.Create();
                string strFilePath = ResourcesManager.Instance.WriteablePath + strPath;
                if (System.IO.File.Exists(strFilePath))
                {
                    byte[] data = BinaryStream.GetFileBinaryData(strFilePath);
                    if (data != null)
                    {
                        byte[] md5Bytes= (byte[])md5.ComputeHash(data);
                        var oldMd5 = fileMD5DataList[strPath].md5;
                        bool changed = false;
                        for (int i=0;i<md5Bytes.Length;i++)
                        {

                            if (i >= oldMd5.Length || oldMd5[i] != md5Bytes[i])
                            {
                                changed = true;
                                break;
                            }
                        }
                        if (changed)
                        {
                            fileMD5DataList[strPath].md5= md5Bytes;
							//将资源版本号置0以便强制参与下载逻辑以触发安装
							ResourceVersion = 0;
                        }
                    }
                }
            }
        }

        public void UpdateFileVersion(string key, AbFileVersionData value)
        {
            if (fileMD5DataList.ContainsKey(key))
            {
                fileMD5DataList[key] = value;
            }
            else
            {
                fileMD5DataList.Add(key, value);
            }
        }

        /// <summary>
        /// A null or empty path falls back to the constructor's path; with neither, nothing is
        /// written. FileMode.Create replaces any existing file.
        /// </summary>
        public void Flush(string path="")
        {
            if(path==string.Empty||path==null)
            {
                path = filePath;
            }
            if (path == string.Empty)
            {
                return;
            }
            FileStream fs = new FileStream(path, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs);
            BinaryStream.WriteUIntToBinary(writer, ResourceVersion);
            BinaryStream.WriteUIntToBinary(writer, CodeVersion);
            BinaryStream.WriteUIntToBinary(writer, APPSize);
            BinaryStream.WriteIntToBinary(writer, fileMD5DataList.Count);
            // Entries are written in dictionary enumeration order, each as name, hash, size, then
            // flag.
            var iter = fileMD5DataList.GetEnumerator();
            while (iter.MoveNext())
            {
                var item = iter.Current;
                BinaryStream.WriteStringToBinary(writer, item.Key);
                BinaryStream.WriteDataToBinary(writer, item.Value.md5);
                BinaryStream.WriteUIntToBinary(writer, item.Value.size);
                BinaryStream.WriteByteToBinary(writer, item.Value.downloaded);
            }
            fs.Flush();
            fs.Close();
            writer.Close();
        }

        /// <summary>
        /// Compares only ResourceVersion: a manifest reset to 0 by ReCalcMD5 is less than any
        /// manifest with a nonzero version, for example 0 &lt; 5.
        /// </summary>
        public static bool operator >(AbVersion verA, AbVersion verB) 
        {

            return verA.ResourceVersion > verB.ResourceVersion;
        }
        public static bool operator <(AbVersion verA, AbVersion verB)
        {
            uint a = verA.ResourceVersion;
            uint b = verB.ResourceVersion;
            return a < b;
        }
    }
}
