using System.Collections.Generic;

namespace DRASAFEN.NamedPipes
{
    /// <summary>
    /// Files to download: file name and its size.
    /// </summary>
    public class RxFileList : List<KeyValuePair<string, RxFileSizeInfo>>
    {
    }

    /// <summary>
    /// Size of a file on the logger, in bytes and in packets.
    /// </summary>
    public class RxFileSizeInfo
    {
        public string size;
        public string packetNum;

        public RxFileSizeInfo(string size, string packetNum)
        {
            this.size = size;
            this.packetNum = packetNum;
        }
    }
}
