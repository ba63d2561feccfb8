using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Utils;

using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Reads files that exist only inside a drag-and-drop or clipboard object, such as mail
    /// attachments, or images and links dragged from a browser: the object names them in a
    /// FileGroupDescriptor (or FileGroupDescriptorW) and carries each file's bytes as FileContents,
    /// one per index.
    /// </summary>
    public class VirtualDataObjectGetter
    {
        private const string FileGroupDescriptorW = "FileGroupDescriptorW";
        private const string FileGroupDescriptor = "FileGroupDescriptor";
        private const string FileContents = "FileContents";

        // FILEDESCRIPTOR: 72 bytes of flags, times, attributes and size, then cFileName[260].
        private const int FileNameOffset = 72;
        private const int MaxPath = 260;
        private const int FD_FILESIZE = 0x40;
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;

        private readonly IDataObject _data;

        public VirtualDataObjectGetter(IDataObject data)
        {
            _data = data;
        }

        public static bool GetDataPresent(IDataObject data)
        {
            return data != null
                && (data.GetDataPresent(FileGroupDescriptorW) || data.GetDataPresent(FileGroupDescriptor))
                && data.GetDataPresent(FileContents);
        }

        /// <summary>
        /// Writes each file into folder under its own name (made unique there) and returns the
        /// paths written. Folders named in the descriptor, and files that cannot be read, are left
        /// out.
        /// </summary>
        public string[] SaveAsFiles(string folder)
        {
            List<string> files = new List<string>();
            if (!GetDataPresent(_data))
                return files.ToArray();

            bool unicode = _data.GetDataPresent(FileGroupDescriptorW);
            byte[] descriptor = ReadAll(_data.GetData(unicode ? FileGroupDescriptorW : FileGroupDescriptor) as Stream);
            if (descriptor == null || descriptor.Length < 4)
                return files.ToArray();

            int nameBytes = unicode ? MaxPath * 2 : MaxPath;
            int descriptorSize = FileNameOffset + nameBytes;
            int count = BitConverter.ToInt32(descriptor, 0);
            for (int i = 0; i < count && 4 + (i + 1) * descriptorSize <= descriptor.Length; i++)
            {
                int offset = 4 + i * descriptorSize;
                int flags = BitConverter.ToInt32(descriptor, offset);
                int attributes = BitConverter.ToInt32(descriptor, offset + 36);
                if ((attributes & FILE_ATTRIBUTE_DIRECTORY) != 0)
                    continue;

                string name = unicode
                    ? Encoding.Unicode.GetString(descriptor, offset + FileNameOffset, nameBytes)
                    : Encoding.Default.GetString(descriptor, offset + FileNameOffset, nameBytes);
                name = name.Substring(0, (name + "\0").IndexOf('\0'));
                // Only the last part of the name is used, so a file cannot be placed outside folder.
                name = name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                foreach (char invalid in Path.GetInvalidFileNameChars())
                    name = name.Replace(invalid, '_');
                if (name.Trim('.', ' ').Length == 0)
                    continue;

                long size = -1;
                if ((flags & FD_FILESIZE) != 0)
                    size = ((long)BitConverter.ToUInt32(descriptor, offset + 64) << 32) | BitConverter.ToUInt32(descriptor, offset + 68);

                byte[] content = GetFileContents(i, count);
                if (content == null)
                    continue;
                // A memory block may be larger than the file it holds.
                if (size >= 0 && size < content.Length)
                    Array.Resize(ref content, (int)size);

                string path = FileUtils.GetUniqueFileName(Path.Combine(folder, name));
                File.WriteAllBytes(path, content);
                files.Add(path);
            }

            return files.ToArray();
        }

        /// <summary>
        /// FileContents for one index. The plain IDataObject gives only the first file; the others
        /// are asked for by index through the COM interface of the system's data object.
        /// </summary>
        private byte[] GetFileContents(int index, int count)
        {
            ComTypes.IDataObject comData = _data as ComTypes.IDataObject;
            if (comData != null)
            {
                try
                {
                    ComTypes.FORMATETC format = new ComTypes.FORMATETC
                    {
                        cfFormat = (short)DataFormats.GetFormat(FileContents).Id,
                        dwAspect = ComTypes.DVASPECT.DVASPECT_CONTENT,
                        lindex = index,
                        tymed = ComTypes.TYMED.TYMED_ISTREAM | ComTypes.TYMED.TYMED_HGLOBAL,
                    };
                    ComTypes.STGMEDIUM medium;
                    comData.GetData(ref format, out medium);
                    try
                    {
                        return ReadMedium(medium);
                    }
                    finally
                    {
                        ReleaseStgMedium(ref medium);
                    }
                }
                catch (Exception)
                {
                    // Not a system data object (Mono has none): only the first file can be read.
                }
            }

            return index == 0 && count == 1 ? ReadAll(_data.GetData(FileContents) as Stream) : null;
        }

        private static byte[] ReadMedium(ComTypes.STGMEDIUM medium)
        {
            if (medium.tymed == ComTypes.TYMED.TYMED_ISTREAM)
            {
                ComTypes.IStream stream = (ComTypes.IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                try
                {
                    MemoryStream content = new MemoryStream();
                    byte[] buffer = new byte[65536];
                    IntPtr read = Marshal.AllocHGlobal(sizeof(int));
                    try
                    {
                        while (true)
                        {
                            stream.Read(buffer, buffer.Length, read);
                            int n = Marshal.ReadInt32(read);
                            if (n <= 0)
                                break;
                            content.Write(buffer, 0, n);
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(read);
                    }
                    return content.ToArray();
                }
                finally
                {
                    Marshal.ReleaseComObject(stream);
                }
            }

            if (medium.tymed == ComTypes.TYMED.TYMED_HGLOBAL)
            {
                IntPtr pointer = GlobalLock(medium.unionmember);
                try
                {
                    byte[] content = new byte[GlobalSize(medium.unionmember).ToInt64()];
                    Marshal.Copy(pointer, content, 0, content.Length);
                    return content;
                }
                finally
                {
                    GlobalUnlock(medium.unionmember);
                }
            }

            return null;
        }

        private static byte[] ReadAll(Stream stream)
        {
            if (stream == null)
                return null;

            // The data object hands out the same stream on every request.
            if (stream.CanSeek)
                stream.Position = 0;
            MemoryStream content = new MemoryStream();
            stream.CopyTo(content);
            return content.ToArray();
        }

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref ComTypes.STGMEDIUM medium);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalSize(IntPtr hMem);
    }
}
