/*
 * Maps error codes to display text through a fixed table. GetMessage searches the table linearly
 * and formats the first matching entry as the code in hexadecimal, followed by its text; a code
 * with no entry yields "UNKNOWN".
 */
using System;

namespace ErrorMessages
{
    internal class ErrorCatalog
    {
        /// <summary>
        /// Linear scan, so if a code appeared twice only its first entry would ever be returned.
        /// </summary>
        public static string GetMessage(ErrorCode type)
        {
            foreach (ErrorEntry x in _errors)
            {
                if (x.Code == type)
                    return ToString(x);
            }
            return "UNKNOWN";
        }

        #region HELPERS

        public struct ErrorEntry
        {
            public ErrorCode Code;
            public string Text;

            public ErrorEntry(ErrorCode ErrorType, string message)
            {
                Code = ErrorType;
                Text = message;
            }
        }

        #endregion HELPERS

        /// <summary>
        /// Each of the five enum members has exactly one entry here.
        /// </summary>
        private static ErrorEntry[] _errors = new ErrorEntry[]{
            new ErrorEntry(ErrorCode.UnknownError, "Unknown error" ),
            new ErrorEntry(ErrorCode.TreeItemFailed, "Cannot add item to tree"),
            new ErrorEntry(ErrorCode.ListItemFailed, "Cannot add item to list"),
            new ErrorEntry(ErrorCode.FileNotFound, "File has not been found"),
            new ErrorEntry(ErrorCode.NoProductInfo, "No REX product information!")
        };

        public enum ErrorCode : int
        {
            UnknownError = 0x00000000,
            TreeItemFailed = 0x000003E8,
            ListItemFailed = 0x000003E9,
            FileNotFound = 0x000007D0,
            NoProductInfo = 0x00000BB8
        }

        /// <summary>
        /// `{0:X}` prints uppercase hex with no zero padding. For example, UnknownError becomes "0
        /// : Unknown error" and FileNotFound becomes "7D0 : File has not been found".
        /// </summary>
        private static string ToString(ErrorEntry argerror)
        {
            return String.Format("{0:X} : ", (int)argerror.Code) + argerror.Text;
        }
    }
}
