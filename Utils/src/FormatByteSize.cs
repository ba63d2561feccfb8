/*
 * Turns a byte count into a short, readable size string through the Windows shell formatting
 * function.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Utils
{
    public static class FormatByteSize
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        private static extern long StrFormatByteSize(
            long qdw,
[MarshalAs(UnmanagedType.LPTStr)]
            StringBuilder buffer,
            uint bufferSize);    

        private const int MaxStringSize = 128;    // this is only needed in this class

        public static string Format(long sizeValue)
        {
            StringBuilder sb = new StringBuilder (MaxStringSize);
  

            // At most MaxStringSize characters are written into sb, whose text is returned; the
            // call's own return value is not used.
            StrFormatByteSize(sizeValue, sb, MaxStringSize); 
            return sb.ToString();
        }

    }
}
