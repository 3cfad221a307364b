/*
 * Maps error codes to messages through a table built once in the static constructor. GetMessage
 * scans that table and returns the code in hexadecimal followed by its message, or "UNKNOWN" when
 * the code is not listed.
 */
namespace Errors
{
    internal class ErrorCatalog
    {
        public enum ErrorCode
        {
            Unknown = 0,
            TreeAddFailed = 1000,
            ListAddFailed = 1001,
            FileNotFound = 2000,
            ProductInfoMissing = 3000,
        }

        public struct ErrorEntry
        {
            public ErrorCode Code;

            public string Message;

            public ErrorEntry(ErrorCode code, string message)
            {
                this.Code = code;
                this.Message = message;
            }
        }

        /// <summary>
        /// Filled by the static constructor before any GetMessage call can run.
        /// </summary>
        private static ErrorEntry[] entries;

        static ErrorCatalog()
        {
            ErrorEntry[] list = new ErrorEntry[5];

            list[0] = new ErrorEntry(ErrorCode.Unknown, "Unknown error");
            list[1] = new ErrorEntry(ErrorCode.TreeAddFailed, "Cannot add item to tree");
            list[2] = new ErrorEntry(ErrorCode.ListAddFailed, "Cannot add item to list");
            list[3] = new ErrorEntry(ErrorCode.FileNotFound, "File has not been found");
            list[4] = new ErrorEntry(ErrorCode.ProductInfoMissing, "No REX product information!");
            entries = list;
        }

        public static string GetMessage(ErrorCode code)
        {
            // Linear scan in which the first matching entry wins, so entry order only matters if
            // codes repeat.
            foreach (ErrorEntry entry in entries)
            {
                if (entry.Code == code)
                {
                    return FormatEntry(entry);
                }
            }

            // Returned for codes with no entry, such as an int cast to ErrorCode. Unknown (0)
            // itself is listed and yields "0 : Unknown error".
            return "UNKNOWN";
        }

        private static string FormatEntry(ErrorEntry entry)
        {
            // Formats the code as uppercase hex. For example, TreeAddFailed (1000) gives "3E8 :
            // Cannot add item to tree".
            return string.Format("{0:X} : ", (int)entry.Code) + entry.Message;
        }
    }
}
