/*
 * Holds a folder's full path and its name. Both are empty strings after construction or clearData,
 * and setData sets them together.
 */
using System.Xml.Serialization;

namespace RenleBex
{
    class sFolder
    {
        public string folderFullPath { get; set; }
        public string folderName { get; set; }

        public sFolder()
        {
            folderFullPath = "";
            folderName = "";
        }

        public void clearData()
        {
            folderFullPath = "";
            folderName = "";
        }


        public void setData(string folderFullPath,string folderName)
        {
            this.folderFullPath = folderFullPath;
            this.folderName = folderName;
        }

    }
}
