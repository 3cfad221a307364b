using System.Collections.Generic;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Lets the owner of the parameters add category ids to the list it is handed.
    /// </summary>
    public delegate void QueryCategoriesEventHandler(List<int> CategoryList);
}
