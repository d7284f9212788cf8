/*
 * Builds and compares per-file version data for a build output folder. Each file is keyed by its
 * relative path and stored with an MD5 hash and byte size. Two such maps are diffed to find the
 * changed files. A second route reads binary version files of named data blocks through
 * BinaryStream and diffs them by raw bytes. Both diffs return only entries that are new or changed
 * in the newer set; entries that exist only in the old set are not returned.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using GalvaTra;
using System.Collections.Generic;

namespace GalvaTra
{
    public class VersionGenerator
    {
        public static VersionGenerator Instance = new VersionGenerator();

        MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();

        public AbFileVersionData GetFileVersionData(string filename)
        {
            FileStream file = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            AbFileVersionData fileData = new AbFileVersionData();
            fileData.md5 = md5Generator.ComputeHash(file);
            fileData.size = (uint)file.Length;
            file.Close();
            return fileData;
        }

        public Dictionary<string,AbFileVersionData> GetFileMD5InFolder(string foldername)
        {
            var newFileDictionary = new Dictionary<string, AbFileVersionData>();
            var firstResult = Directory.GetFiles(foldername, "*", SearchOption.AllDirectories);

            foreach (var file in firstResult)
            {
                // The match is a substring test on the whole path, so a file is also skipped when
                // any folder or file name in its path contains one of these strings.
                if (file.Contains(".meta") || file.Contains(".version") || file.Contains(".manifest"))
                {
                    continue;
                }
                AbFileVersionData fileData = GetFileVersionData(file);
                string abFileName = file.Substring(foldername.Length + 1);
                abFileName = abFileName.Replace('\\', '/');
                newFileDictionary.Add(abFileName, fileData);
            }
            return newFileDictionary;
        }

        public Dictionary<string, byte[]> GetVersionData(string versionFilename)
        {
            var newData = BinaryStream.GetFileBinaryData(versionFilename);
            int offset = 0;
            var retMap = new Dictionary<string, byte[]>();
            // The file is a run of blocks, each an int count followed by that many name and data
            // pairs, read until the bytes run out; a repeated name throws from Dictionary.Add.
            while (offset < newData.Length)
            {
                int blockNum = BinaryStream.ParseInt(newData, ref offset);
                for (int i = 0; i < blockNum; i++)
                {
                    string abFileName = BinaryStream.ParseString(newData, ref offset);
                    byte[] fileContent = BinaryStream.ParseData(newData, ref offset);
                    retMap.Add(abFileName, fileContent);
                }
            }
            return retMap;

        }

        public bool SameBytes(byte[] ABuffer1, byte[] ABuffer2)
        {
            if (ABuffer1.Length != ABuffer2.Length)
                return false;
            for (var i = 0; i < ABuffer1.Length; i++)
                if (ABuffer1[i] != ABuffer2[i])
                    return false;
            return true;
        }


        /// <summary>
        /// totalSize is added to, not reset, so a caller starting at 0 gets the summed size of the
        /// returned files.
        /// </summary>
        public Dictionary<string, AbFileVersionData> GetVersionDiff(AbVersion newVersionFile, AbVersion oldVersionFile, ref uint totalSize)
        {
            var retDiff = new Dictionary<string, AbFileVersionData>();
            var newData = newVersionFile.fileMD5DataList;
            var originalData = oldVersionFile.fileMD5DataList;
            foreach (var newVersion in newData)
            {
                if (originalData.ContainsKey(newVersion.Key))
                {
                    var value = originalData[newVersion.Key];
                    // A file counts as unchanged only if both its size and its MD5 match.
                    if (newVersion.Value.size == value.size && SameBytes(value.md5, newVersion.Value.md5))
                        continue;
                }
                retDiff.Add(newVersion.Key, newVersion.Value);
                totalSize += newVersion.Value.size;
            }
            return retDiff;
        }

        public Dictionary<string, byte[]> GetVersionDiff(string newVersionFile, string oldVersionFile)
        {
            var retDiff = new Dictionary<string, byte[]>();
            var newData = this.GetVersionData(newVersionFile);
            var originalData = this.GetVersionData(oldVersionFile);
            foreach (var newVersion in newData)
            {
                if (originalData.ContainsKey(newVersion.Key))
                {
                    var value = originalData[newVersion.Key];
                    if (this.SameBytes(value, newVersion.Value))
                        continue;
                }
                retDiff.Add(newVersion.Key, newVersion.Value);
            }
            return retDiff;
        }

    }

}
