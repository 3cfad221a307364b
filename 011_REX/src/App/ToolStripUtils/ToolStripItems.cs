using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace App.ToolStripUtils
{
    /// <summary>
    /// Static helpers for finding items in toolstrips and inserting buttons or menu items into
    /// them.
    /// </summary>
    internal class ToolStripItems
    {
        public ToolStripItems() { }

        // Recursive search for an element in the toolstrip (with child sub-elements)
        public static ToolStripItem FindItemByName(ToolStrip toolStrip, string name)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                ToolStripItem found = FindItemRecursive(item, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // Recursive search for an element in the toolstrip (with child elements)
        public static ToolStripItem FindItemRecursive(ToolStripItem item, string name)
        {
            // Depth-first search: the item itself is checked first, then each submenu in order, so
            // the first match wins.
            if (item.Name == name)
            {
                return item;
            }

            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem != null)
            {
                if (dropDownItem.DropDownItems != null && dropDownItem.DropDownItems.Count != 0)
                {
                    foreach (ToolStripItem child in dropDownItem.DropDownItems)
                    {
                        ToolStripItem found = FindItemRecursive(child, name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }
            }
            return null;
        }

        // add a button to a toolstrip, you can set or override the name 
        // of the button as well as you can insert separators between items 
        public static ToolStripItem InsertToolStripItem(ToolStrip toolStrip, string insertAfterName, string itemName, string text, Image image, bool separatorBefore, bool separatorAfter, ToolStripItemDisplayStyle displayStyle)
        {
            return InsertToolStripItem(toolStrip, insertAfterName, itemName, text, image, separatorBefore, separatorAfter, displayStyle, null);
        }

        /// <summary>
        /// add a button to a toolstrip, you can set or override the name of the button
        /// as well as you can insert separators between items 
        /// </summary>
        /// <param name="toolStrip">toolstrip</param>
        /// <param name="insertAfterName">button name after which you want to insert (if it's nothing to insert - put null)</param>
        /// <param name="itemName">button name which you'd like to set (if it's nothing to set - put null)</param>
        /// <param name="text">button text (if it's nothing to set - put null it will leave init value)</param>
        /// <param name="image">button picture (if it's nothing to set - put null)</param>
        /// <param name="separatorBefore">whether to insert a separator before the button (true/false)</param>
        /// <param name="separatorAfter">whether to insert a separator after the button (true/false)</param>
        /// <param name="displayStyle">button type (text/picture/text & picture)</param>
        /// <param name="notMountingElements">list of names of buttons (into which we do NOT mount AND dividers NEAR element which we want to mount), which do not take into account in search for elements to mount (if it's nothing to set - put null)</param>
        /// <returns>how to get this object, ToolStripItem:
        ///var client_button = user_button as ToolStripButton (if it's a button)
        ///var client_button = user_button as ToolStripMenuItem (if it's into a menu)
        /// </returns>
        public static ToolStripItem InsertToolStripItem(ToolStrip toolStrip, string insertAfterName, string itemName, string text, Image image, bool separatorBefore, bool separatorAfter, ToolStripItemDisplayStyle displayStyle, List<string> notMountingElements)
        {
            // Index -1 means no anchor was found; the new item is then appended at the end of the
            // top-level strip.
            int index = -1;
            ToolStripItem foundItem = null;
            ToolStripDropDownMenu dropDownMenu = null;
            if (!string.IsNullOrEmpty(insertAfterName) && (foundItem = FindItemByName(toolStrip, insertAfterName)) != null)
            {
                // Only an exact ToolStripDropDownMenu owner counts as a menu; derived owner types
                // are treated as the top-level strip.
                if (foundItem.Owner.GetType().Equals(typeof(ToolStripDropDownMenu)))
                {
                    dropDownMenu = (ToolStripDropDownMenu)foundItem.Owner;
                }

                if (dropDownMenu != null)
                {
                    index = dropDownMenu.Items.IndexOf(foundItem);
                }
                else
                {
                    index = toolStrip.Items.IndexOf(foundItem);
                }
            }

            ToolStripItem newItem;
            ToolStripItemCollection items;
            if (dropDownMenu != null)
            {
                // Inside a menu a menu item is created, otherwise a button, so callers must cast
                // the result accordingly.
                newItem = new ToolStripMenuItem(text, image);
                items = dropDownMenu.Items;
            }
            else
            {
                newItem = new ToolStripButton(text, image);
                items = toolStrip.Items;
            }

            newItem.Name = itemName;
            newItem.DisplayStyle = displayStyle;


            if (index != -1)
            {
                // Move past the anchor so the new item lands directly after it.
                index++;
                if (separatorBefore)
                {
                    bool skipSeparator = false;
                    // A separator is not inserted if one is already right before this position.
                    if (index > 0 && items[index - 1].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    if (items.Count == 0)
                    {
                        skipSeparator = true;
                    }
                    // If everything before this position is an ignored name or a separator, no
                    // separator is added, so a group never starts with one.
                    if (index > 0 && notMountingElements != null)
                    {
                        bool hasOtherItem = false;
                        for (int i = index - 1; i >= 0; i--)
                        {
                            if (!notMountingElements.Contains(items[i].Name) && !(items[i] is ToolStripSeparator))
                            {
                                hasOtherItem = true;
                                break;
                            }
                        }
                        if (!hasOtherItem)
                        {
                            skipSeparator = true;
                        }
                    }
                    if (!skipSeparator)
                    {
                        items.Insert(index, new ToolStripSeparator());
                        // Moves the position past the separator so the item goes after it.
                        index++;
                    }
                }
                items.Insert(index, newItem);
                index++;
                if (separatorAfter)
                {
                    bool skipSeparator = false;
                    if (index < items.Count && items[index].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    // Only the new item is in the collection, so there is nothing to separate it
                    // from.
                    if (items.Count == 1)
                    {
                        skipSeparator = true;
                    }
                    if (index < items.Count && notMountingElements != null)
                    {
                        bool hasOtherItem = false;
                        // The search starts at index+1, so the item right at index is never
                        // examined.
                        for (int i = index + 1; i < items.Count; i++)
                        {
                            if (!notMountingElements.Contains(items[i].Name) && !(items[i] is ToolStripSeparator))
                            {
                                hasOtherItem = true;
                                break;
                            }
                        }
                        if (!hasOtherItem)
                        {
                            skipSeparator = true;
                        }
                    }
                    if (!skipSeparator)
                    {
                        items.Insert(index, new ToolStripSeparator());
                    }
                }
            }
            else
            {
                // Here index is -1, so the separator-before check only skips when the collection
                // is empty.
                if (separatorBefore)
                {
                    bool skipSeparator = false;
                    if (index > 0 && items[index - 1].GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        skipSeparator = true;
                    }
                    if (items.Count == 0)
                    {
                        skipSeparator = true;
                    }
                    if (!skipSeparator)
                    {
                        items.Add(new ToolStripSeparator());
                    }
                }
                items.Add(newItem);
                if (separatorAfter)
                {
                    // When appending, the separator after is always added, with no check for
                    // duplicates.
                    items.Add(new ToolStripSeparator());
                }
            }

            return newItem;
        }

    }
}
