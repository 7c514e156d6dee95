using System;
using System.Runtime.InteropServices;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// Removes WinINet cache entries whose source URL starts with a prefix, using the ANSI entry
    /// points and a fixed 32-bit struct layout.
    /// </summary>
    public class LocalCacheController
    {
        /// <summary>
        /// Error code returned when there are no more cache entries.
        /// </summary>
        private const int ERROR_NO_MORE_ITEMS = 259;

        /// <summary>
        /// Returns a handle to the first entry in the Internet cache.
        /// </summary>
        /// <param name="lpszUrlSearchPattern">String containing the search pattern for which the cache is to be searched. IF this is NULL, it is equivalent to searching for the pattern. *.</param>
        /// <param name="lpFirstCacheEntryInfo">A pointer to a structure that contains information about the first cache entry.</param>
        /// <param name="lpdwFirstCacheEntryInfoBufferSize">A pointer to the size of the buffer that contains the first cache entry information.</param>
        /// <returns>Return value is the search identifier.</returns>
        [DllImport(@"wininet", EntryPoint = "FindFirstUrlCacheEntryA", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FindFirstUrlCacheEntry([MarshalAs(UnmanagedType.LPTStr)]
          string lpszUrlSearchPattern, IntPtr lpFirstCacheEntryInfo,
            ref int lpdwFirstCacheEntryInfoBufferSize);

        /// <summary>
        /// [
        ///  Retrieves the next entry in the Internet cache.
        /// ]
        /// </summary>
        /// <param name="hFind">Search handle returned by a previous call to the FindFirstUrlCacheEntry() function.</param>
        /// <param name="lpNextCacheEntryInfo">A pointer to an INTERNET_CACHE_ENTRY_INFO structure that contains information about the cache entry.</param>
        /// <param name="lpdwNextCacheEntryInfoBufferSize">A pointer to the size of the buffer that contains the cache entry information.</param>
        /// <returns>Return value is bool.</returns>
        [DllImport(@"wininet", EntryPoint = "FindNextUrlCacheEntryA", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool FindNextUrlCacheEntry(IntPtr hFind,
            IntPtr lpNextCacheEntryInfo, ref int lpdwNextCacheEntryInfoBufferSize);

        [DllImport(@"wininet", EntryPoint = "DeleteUrlCacheEntryA", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool DeleteUrlCacheEntry(IntPtr lpszUrlName);

        /// <summary>
        /// Explicit offsets match the 32-bit layout with 4-byte pointers, totalling 80 bytes; in a
        /// 64-bit process IntPtr is 8 bytes and these offsets no longer line up.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 80)]
        public struct INTERNET_CACHE_ENTRY_INFOA
        {
            [FieldOffset(0)]
            public uint dwStructSize;
            [FieldOffset(4)]
            public IntPtr lpszSourceUrlName;
            [FieldOffset(8)]
            public IntPtr lpszLocalFileName;
            [FieldOffset(12)]
            public uint CacheEntryType;
            [FieldOffset(16)]
            public uint dwUseCount;
            [FieldOffset(20)]
            public uint dwHitRate;
            [FieldOffset(24)]
            public uint dwSizeLow;
            [FieldOffset(28)]
            public uint dwSizeHigh;
            [FieldOffset(32)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;
            [FieldOffset(40)]
            public System.Runtime.InteropServices.ComTypes.FILETIME ExpireTime;
            [FieldOffset(48)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            [FieldOffset(56)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastSyncTime;
            [FieldOffset(64)]
            public IntPtr lpHeaderInfo;
            [FieldOffset(68)]
            public uint dwHeaderInfoSize;
            [FieldOffset(72)]
            public IntPtr lpszFileExtension;
            /// <summary>
            /// dwReserved and dwExemptDelta share offset 76, the same union member read under two
            /// names.
            /// </summary>
            [FieldOffset(76)]
            public uint dwReserved;
            [FieldOffset(76)]
            public uint dwExemptDelta;
        }

        /// <summary>
        /// Returns how many matching entries were deleted, or 0 when the cache has no entries. The
        /// prefix match is case- and culture-sensitive.
        /// </summary>
        public int DeleteAllLocalCacheEntry(String inStartsWithString)
        {
            int iCacheEntryInfoBufferSizeInitial = 0;
            int iCacheEntryInfoBufferSize = 0;
            IntPtr lpCacheEntryInfoBuffer = IntPtr.Zero;
            INTERNET_CACHE_ENTRY_INFOA internetCacheEntry;
            IntPtr hCacheDir = IntPtr.Zero;
            Boolean value = false;
            String url;
            int iret = 0;
            try
            {
                // first we must call FindFirstUrlCacheEntry() to obtain the search handle.
                hCacheDir = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref iCacheEntryInfoBufferSizeInitial);

                // If the handle is zero for any other error code, execution continues and
                // allocates with whatever size came back.
                if (hCacheDir == IntPtr.Zero
                     && (ERROR_NO_MORE_ITEMS == Marshal.GetLastWin32Error()))
                {
                    // no entries
                    return 0;
                }

                // allocate a buffer for reading the cache entry information.
                iCacheEntryInfoBufferSize = iCacheEntryInfoBufferSizeInitial;
                // iCacheEntryInfoBufferSize records the allocated size, while the Initial variable
                // is overwritten by every call with the size the API requests.
                lpCacheEntryInfoBuffer = Marshal.AllocHGlobal(iCacheEntryInfoBufferSize);
                // A second search is opened with a buffer, because the first call returned no
                // entry data.
                hCacheDir = FindFirstUrlCacheEntry(null, lpCacheEntryInfoBuffer, ref iCacheEntryInfoBufferSizeInitial);

                // The only exit is ERROR_NO_MORE_ITEMS from FindNextUrlCacheEntry, or an
                // exception.
                while (true)
                {
                    // Convert from  buffer to an INTERNET_CACHE_ENTRY_INFO struct.
                    internetCacheEntry = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(lpCacheEntryInfoBuffer, typeof(INTERNET_CACHE_ENTRY_INFOA));

                    // reset the requested size to the allocated buffer size
                    iCacheEntryInfoBufferSizeInitial = iCacheEntryInfoBufferSize;

                    // Entries can be removed while the search is running, since deletion goes
                    // through a separate call by URL.
                    url = Marshal.PtrToStringAnsi(internetCacheEntry.lpszSourceUrlName);
                    if (url.StartsWith(inStartsWithString))
                    {
                        if (DeleteCache(url))
                        {
                            iret++;
                        }
                    }
                    // Retrieve the next cache entry.
                    value = FindNextUrlCacheEntry(hCacheDir, lpCacheEntryInfoBuffer, ref iCacheEntryInfoBufferSizeInitial);

                    // The last error is read right after the failed call, before any other
                    // P/Invoke can overwrite it.
                    if (!value && ERROR_NO_MORE_ITEMS == Marshal.GetLastWin32Error()) { break; }

                    // A failure with a larger requested size means the entry did not fit, so the
                    // buffer grows and that same entry is read again.
                    if (!value && iCacheEntryInfoBufferSizeInitial > iCacheEntryInfoBufferSize)
                    {
                        // Reallocate buffer with correct size if previous value
                        // was too small.
                        iCacheEntryInfoBufferSize = iCacheEntryInfoBufferSizeInitial;
                        // ReAllocHGlobal may move the block, so the pointer is replaced with the
                        // returned one.
                        lpCacheEntryInfoBuffer = Marshal.ReAllocHGlobal(
                          lpCacheEntryInfoBuffer,
                          (IntPtr)iCacheEntryInfoBufferSize);

                        // Retrieve the next cache entry.
                        value = FindNextUrlCacheEntry(
                            hCacheDir,
                            lpCacheEntryInfoBuffer,
                            ref iCacheEntryInfoBufferSizeInitial);
                    }
                }
                // The search handle is never closed here, and only the buffer is released.
                Marshal.FreeHGlobal(lpCacheEntryInfoBuffer);
            }
            catch
            {
                // On an exception the buffer is still freed. If nothing was allocated, the pointer
                // is IntPtr.Zero.
                Marshal.FreeHGlobal(lpCacheEntryInfoBuffer);
            }
            return iret;
        }

        /// <summary>
        /// Returns the result of DeleteUrlCacheEntry, or false if marshaling throws.
        /// </summary>
        private Boolean DeleteCache(String inUrl)
        {
            Boolean value = false;
            try
            {
                // Delete the cache entry.
                IntPtr stringUrl = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(inUrl);
                value = DeleteUrlCacheEntry(stringUrl);
                // If the delete call throws, this free is skipped.
                Marshal.FreeHGlobal(stringUrl);
            }
            catch
            {
                value = false;
            }

            return value;
        }
    }
}
