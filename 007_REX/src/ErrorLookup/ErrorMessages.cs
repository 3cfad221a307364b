/*
 * Maps each error code to a fixed message by scanning a static table in order and prefixing the
 * code's value in hexadecimal.
 */
namespace ErrorLookup
{
using System;

internal class ErrorMessages
{
#region Типы
public enum ErrorCode
{
Unknown = 0, // Unknown error
TreeAddFailed = 1000, // Cannot add item to tree
ListAddFailed = 1001, // Cannot add item to list
FileNotFound = 2000, // File has not been found
ProductInfoMissing = 3000, // No REX product information!
}

public struct ErrorEntry
{
public ErrorMessages.ErrorCode Code;
public string Message;

public ErrorEntry(ErrorMessages.ErrorCode e, string m)
{
Code = e;
Message = m;
}
}
#endregion


#region Таблица ошибок
/// <summary>
/// Lookup takes the first matching entry, so a duplicated code shows only its first message, and an
/// enum member without an entry here yields UNKNOWN.
/// </summary>
static readonly ErrorMessages.ErrorEntry[] errorTable = new ErrorMessages.ErrorEntry[]
{
new ErrorMessages.ErrorEntry(ErrorMessages.ErrorCode.Unknown, "Unknown error"),
new ErrorMessages.ErrorEntry(ErrorMessages.ErrorCode.TreeAddFailed, "Cannot add item to tree"),
new ErrorMessages.ErrorEntry(ErrorMessages.ErrorCode.ListAddFailed, "Cannot add item to list"),
new ErrorMessages.ErrorEntry(ErrorMessages.ErrorCode.FileNotFound, "File has not been found"),
new ErrorMessages.ErrorEntry(ErrorMessages.ErrorCode.ProductInfoMissing, "No REX product information!"),
};

public static string GetMessage(ErrorMessages.ErrorCode a)
{
foreach (ErrorMessages.ErrorEntry b in errorTable)
{
if (b.Code == a)
{
return FormatEntry(b);
}
}
// Reached for any value with no table entry, such as (ErrorCode)5 cast from an int.
return "UNKNOWN";
}

private static string FormatEntry(ErrorMessages.ErrorEntry a)
{
// No padding is applied: FileNotFound (2000) gives "7D0 : File has not been found" and Unknown
// gives "0 : Unknown error".
return String.Format("{0:X} : ", (int)a.Code) + a.Message;
}
#endregion
}
}
