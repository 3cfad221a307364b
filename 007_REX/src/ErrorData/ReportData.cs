/*
 * Bundles a label, several numeric layout values, row and column counts and three untyped object
 * references into one mutable value type that is copied on assignment.
 */
namespace ErrorData
{
  using global::System;
  using global::System.Collections.Generic;
  using global::System.Linq;
  using global::System.Threading.Tasks;

  internal struct ReportData
  {
public string Label;
public double Scale;
public double Spacing;
public double Offset;
public int RowCount;
public int ColumnCount;
public double HookLength;
public object Payload;
public object Owner;
public object Source;
  }
}
