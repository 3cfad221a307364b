namespace Errors
{
    /// <summary>
    /// English: Error and status code definitions and error message text mapping
    /// Hungarian: Hiba- és állapotkód megnevezések és hibaüzenet-szöveg rendelés
    /// </summary>
    internal class ErrorMessages
    {
        #region Hibaüzenetek és hibakódok szövegesítésének táblázata | Error messages and error code to text mapping table
        
        /// <summary>
        /// English: Error message structure containing error code and message text
        /// Hungarian: Hibaüzenet struktúra, tartalmazza a hibakódot és a hibaüzenet szövegét
        /// </summary>
        public struct ErrorEntry
        {
            /// <summary>
            /// English: Constructor with error code and message
            /// Hungarian: Konstruktor hibakóddal és üzenettel
            /// </summary>
            public ErrorEntry(ErrorCode e, string m)
            {
                // Both fields are public and the struct is copied by value, so changing an entry
                // read from the table never alters the table.
                Code = e;
                Message = m;
            }

            /// <summary>
            /// GetMessage compares this field against the requested code, so it must hold a value
            /// declared in ErrorCode.
            /// </summary>
            public ErrorCode Code;	// Hibakód | Error code
            public string Message;				// Hibakódhoz tartozó loghoz megadható üzenet | Message that can be provided for logging error code
        }

        /// <summary>
        /// English: Table mapping error codes to their English log messages
        /// Hungarian: Tábla, ami a hibakódokkal szövegesíti az angol logot
        /// </summary>
        private static ErrorEntry[] messageTable = new ErrorEntry[]
        {
            //	Hibakód					Mit ír ki logba hibakódhoz (enkapszulálva)
            //	Error code					Message to write to log for error code (encapsulated)
            //  ---------------------------------------------------------------------------------------------------------
			new ErrorEntry(ErrorCode.None			, "Unknown error"),
            new ErrorEntry(ErrorCode.TreeAddFailed		, "Cannot add item to tree"),
            new ErrorEntry(ErrorCode.ListAddFailed			, "Cannot add item to list"),
 			new ErrorEntry(ErrorCode.FileNotFound          , "File has not been found"),
            new ErrorEntry(ErrorCode.ProductInfoMissing                 , "No REX product information!"),
        };

        #endregion

        #region Saját hibakódok | Custom error codes
        
        /// <summary>
        /// English: Enumeration of custom error codes used in the application
        /// Hungarian: Alkalmazásban használt egyéni hibakódok enumerációja
        /// </summary>
        public enum ErrorCode
        {
            //	Hibakód neve                        Mi a hibakód szövegese
            //  -------------------------------------------------------------------------
			None                               = 0,                        // Unknown                    
            /// <summary>
            /// Values are grouped by thousands, 1000 for tree and list additions, 2000 for files
            /// and 3000 for product information, so a new code belongs in the block of its kind.
            /// </summary>
            TreeAddFailed                               = 1000,
            ListAddFailed                               = 1001,
            FileNotFound                               = 2000,
            ProductInfoMissing                                      = 3000,
        }

        #endregion

        #region Konstans string eredmények lekérése | Retrieve constant string results

        /// <summary>
        /// English: Get the English log message for a given error code
        /// Hungarian: Adott hibakódhoz tartozó angol log üzenet lekérése
        /// </summary>
        public static string GetMessage(ErrorCode a)
        {
            // Linear scan in table order, so the first entry with a matching code wins; a
            // duplicated code would hide any later entry.
            foreach (ErrorEntry m in messageTable)
                if (m.Code == a) return FormatMessage(m);
            // A code with no table entry yields this text without the hex prefix, unlike every
            // mapped code.
            return "UNKNOWN";
		}

        /// <summary>
        /// English: Format error code and message for log output
        /// Hungarian: Hibakód és üzenet formázása loghoz történő kiíráshoz
        /// </summary>
        private static string FormatMessage(ErrorEntry a)
        {
            // The code is written in uppercase hex, with no prefix or padding: FileNotFound (2000)
            // gives "7D0 : File has not been found", and None gives "0 : Unknown error".
            return string.Format("{0:X} : ", (int)a.Code) + a.Message;
        }

        #endregion
    }
}
