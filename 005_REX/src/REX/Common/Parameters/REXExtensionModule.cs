/*
 * Parses and rebuilds a packed string that lists extension modules, each with a name, start, size
 * and id. Modules are joined by the "<module>" tag and fields by the "<data>" tag, so
 * GetExtensions reads back what BuildExtensions writes for well-formed input.
 */
using System;
using System.Collections.Generic;

namespace REX.Common.Parameters
{
   public class REXExtensionModule
   {
      public const string TAG_MODULE = "<module>";
      public const string TAG_DATA = "<data>";

      public string Name;
      public int Size;
      public int Start;
      public int Id;

      /// <summary>
      /// -1 marks Start, Size and Id as not yet set.
      /// </summary>
      public REXExtensionModule()
      {
         this.Size = -1;
         this.Start = -1;
         this.Id = -1;
      }

      /// <summary>
      /// Parses the whole string on each call and returns the first module whose name matches
      /// exactly, or null.
      /// </summary>
      protected REXExtensionModule GetExtensionModule(string Extensions, string Name)
      {
         List<REXExtensionModule> ExtensionModuleList = GetExtensions(Extensions);
         for (int i = 0; i < ExtensionModuleList.Count; i++)
         {
            if(ExtensionModuleList[i].Name == Name)
            {
               return ExtensionModuleList[i];
            }
         }
         return null;
      }

      /// <summary>
      /// Null or empty input gives an empty list. Each module needs at least four fields with
      /// integer text in the second to fourth, otherwise the indexing or Convert.ToInt32 throws.
      /// </summary>
      public static List<REXExtensionModule> GetExtensions(string Extensions)
      {
         List<REXExtensionModule> ExtensionModuleList = new List<REXExtensionModule>();
         if (Extensions != null && Extensions != "")//1 module: "RingBuild=0<data>2113<data>1<data>-1"
         {
            string[] ExtensionsList = Extensions.Split(new string[1] { TAG_MODULE }, StringSplitOptions.None);
            foreach (string Ext in ExtensionsList)
            {
               REXExtensionModule ExtensionModule = new REXExtensionModule();

               string[] ModuleData = Ext.Split(new string[1] { TAG_DATA }, StringSplitOptions.None);
               ExtensionModule.Name = ModuleData[0];
               ExtensionModule.Start = Convert.ToInt32(ModuleData[1]);
               ExtensionModule.Size = Convert.ToInt32(ModuleData[2]);
               ExtensionModule.Id = Convert.ToInt32(ModuleData[3]);

               ExtensionModuleList.Add(ExtensionModule);
            }
         }
         return ExtensionModuleList;
      }

      /// <summary>
      /// Fields are written in the order GetExtensions reads them; the module separator is left out
      /// after the entry equal to the list's last one, and an empty list gives an empty string.
      /// </summary>
      public static string BuildExtensions(ref List<REXExtensionModule> Extensions)
      {
         string ExtensionsRet = "";
         foreach (REXExtensionModule Ext in Extensions)
         {
            ExtensionsRet += Ext.Name + TAG_DATA;
            ExtensionsRet += Ext.Start.ToString() + TAG_DATA;
            ExtensionsRet += Ext.Size.ToString() + TAG_DATA;
            ExtensionsRet += Ext.Id.ToString();
            if (Ext.Equals(Extensions[Extensions.Count - 1]) == false)
            {
               ExtensionsRet += TAG_MODULE;
            }
         }
         return ExtensionsRet;
      }
   }
}
