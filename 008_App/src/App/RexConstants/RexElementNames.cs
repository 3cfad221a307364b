/*
 * Keeps fixed tag-name strings, such as the product, object and class names, as constants on a
 * struct. Const values are copied into each place that uses them, so changing one means rebuilding
 * every assembly that refers to it.
 */
using System;

namespace App.RexConstants
{
  struct RexElementNames
  {
    public const string ProductTag = "REXProduct";
    public const string ObjectTag = "Object";
    public const string TypeTag = "Type";
    public const string AssemblyTag = "Assembly";
    public const string ComTag = "COM";
    public const string LibraryTag = "Library";
    public const string ClassTag = "Class";
    public const string NameTag = "Name";
    public const string IconTag = "Icon";
    public const string AboutTag = "About";
    public const string InformationTag = "Information";
    public const string UrlTag = "URL";
    public const string DataTag = "Data";
  }
}
