using System;
using System.Collections.Generic;

using REXSystem;
using REXExtensionData;

namespace REX.Common.Parameters
{
  #region REXParametersControl2

  /// <summary>
  /// Keeps this program's data as one slice of a character buffer shared with other programs on the
  /// same element; each program's slice is found through an extension module holding its name,
  /// start and size.
  /// </summary>
  public class REXParametersControl2 <TApplication, TElement>:REXParametersControl<TApplication, TElement>
  {
    #region vars

    /// <summary>
    /// Set only when LoadFromHost found data through the old parameter set, so the next SaveToHost
    /// also clears that old copy; every LoadFromHost resets it.
    /// </summary>
    private bool RemoveCompatible = false;

    #endregion

    #region mixed parameters save data

    /// <summary>
    /// Load data from string (Extension string data loaded using this function)
    /// </summary>
    /// <param name="Strings">String sent</param>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <param name="DataModeSet">Data Mode sent to data of version 3.0 and latter</param>
    /// <returns></returns>
    public virtual bool OnLoadFromString(ref string[] Strings, DataOperationType OperationType, DataMode DataModeSet)
    {
      // Default accepts any input and loads nothing; derived classes override this to read their
      // own strings.
      return true;
    }

    /// <summary>
    /// Save data to string (Extension string data saved using this function)
    /// </summary>
    /// <param name="Strings">String sent</param>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <param name="DataModeSet">Data Mode sent to data of version 3.0 and latter</param>
    /// <returns></returns>
    public virtual bool OnSaveToString(ref string[] Strings, DataOperationType OperationType, DataMode DataModeSet)
    {
      // Default leaves the one empty slot unfilled, so SaveToBuffer appends nothing and the saved
      // slice has size zero.
      return true;
    } 

    #endregion

    #region Project

    /// <summary>
    /// Save data to the project
    /// </summary>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <returns></returns>
    public virtual bool SaveToProject(DataOperationType OperationType)
    {
      // Every project operation stops here when Valid() fails, before the project element is
      // fetched.
      if (!Valid())
      {
        return false;
      }

      //Save to object
      //Update operations storing
      return SaveToElement(GetProjectElement(), OperationType, DataMode.ModeProject);
    }

    /// <summary>
    /// Load data from the project
    /// </summary>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <returns></returns>
    public virtual bool LoadFromProject(DataOperationType OperationType)
    {
      if (!Valid())
      {
        return false;
      }

      //Load from object
      return LoadFromElement(GetProjectElement(), OperationType, DataMode.ModeProject);
    }

    /// <summary>
    /// Remove data from the project
    /// </summary>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <returns></returns>
    public virtual bool RemoveFromProject(DataOperationType OperationType)
    {
      if (!Valid())
      {
        return false;
      }

      return RemoveFromElement(GetProjectElement());
    } 

    #endregion

    #region host

    /// <summary>
    /// Save data to host element
    /// </summary>
    /// <param name="Element">Element for host element</param>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <returns></returns>
    public override bool SaveToHost(TElement Element, DataOperationType OperationType)
    {
      return SaveToHost(Element, OperationType, true);
    }

    /// <summary>
    /// Save data to host element
    /// </summary>
    /// <param name="Element">Element for host element</param>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <param name="SaveData">Save Data and update reinforcement elements</param>
    /// <returns></returns>
    public override bool SaveToHost(TElement Element, DataOperationType OperationType, bool SaveData)
    {
      if (Element == null)
      {
        return false;
      }

      //Save to a custom object saving
      if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
      {
        //Save to an old object save (for compatibility)
        return base.SaveToHost(Element, OperationType, SaveData);
      }

      // UseParameters(true) switches to the old parameter set and UseParameters() switches back;
      // every such switch here must be undone before returning or later reads and writes go to the
      // wrong set.
      UseParameters(true);
      //If there is a extension collection in host element
      //Its necessary to do the same in the object
      //Temporally save the object parameters name to save the object to the right parameter

      //Get the object extension associated
      string ExtRef = GetValue(Element, REXParameter.ParameterType.Extension);
      //If the extension is associated remove the reference for saving
      if (ExtRef == ExtensionName)
      {
        // Clearing the extension reference means the element no longer defers to an extension
        // object and will hold its own data after this save.
        string Value = "";
        //Remove to Save
        SetValue(Element, REXParameter.ParameterType.Extension, ref Value);
      }
      UseParameters();

      //Save to object
      bool Res = SaveToElement(Element, OperationType, DataMode.ModeObject, SaveData);
      if (Res)
      {
        if (RemoveCompatible)
        {
          //Also try to delete from the old parameters

          UseParameters(true);
          // The old copy is cleared only after the new save succeeded, so a failed save never
          // leaves the element with no data.
          RemoveFromElement(Element);
          UseParameters();
        }
      }
      //Update operations storing
      return Res;
    } 

    /// <summary>
    /// Load data from host element
    /// </summary>
    /// <param name="Element">Element for host element</param>
    /// <param name="OperationType">Operation type to be executed</param>
    /// <returns></returns>
    public override bool LoadFromHost(TElement Element, DataOperationType OperationType)
    {
      // Reset first so the early returns below cannot leave a stale flag from an earlier element.
      RemoveCompatible = false;
      //Get the object
      if (Element == null)
      {
        return false;
      }

      if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
      {
        return base.LoadFromHost(Element, OperationType);
      }

      UseParameters(true);
      //Get the object extension associated
      string ExtRef = GetValue(Element, REXParameter.ParameterType.Extension);

      //If this element is associated to an extension there is no data in the object
      if (ExtRef == ExtensionName)
      {
        //Load from the extension object using data operation
        bool ResExt = base.LoadFromHost(Element, DataOperationType.Data);

        //Unlock parameters
        UseParameters();
        // The parameter set is restored before this early return as well.
        return ResExt;
      }
      UseParameters();

      //Load data from object extension
      bool Res = LoadFromElement(Element, OperationType, DataMode.ModeObject);
      //If fail (the extension can't be founded) search in the object
      if (!Res)
      {
        try
        {
          UseParameters(true);
          // Same load again, this time through the old parameter set; success here marks the data
          // for removal from the old set on the next save.
          Res = LoadFromElement(Element, OperationType, DataMode.ModeObject);
          if (Res)
          {
            RemoveCompatible = true;
          }
        }
        catch(Exception e)
        {
          //Unlock parameters
          UseParameters();
          // The old parameter set is left before rethrowing so the exception does not leave the
          // class switched.
          throw e;
        }
        UseParameters();
      }
      //Update operations storing
      return Res;
    }

    /// <summary>
    /// Remove data from host element
    /// </summary>
    /// <param name="Element">Element for host element</param>
    /// <returns></returns>
    public virtual bool RemoveFromHost(TElement Element)
    {
      //If elements not valid return the status of the elements
      if (Element == null)
      {
        return false;
      }

      if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
      {
        return false;
      }

      bool Res = true;
      UseParameters(true);

      //Get the object extension associated
      string ExtRef = GetValue(Element, REXParameter.ParameterType.Extension);
      //If this element is associated to an extension there is no data in the object
      if (ExtRef == ExtensionName)
      {
        string Value = "";
        //Remove to Save
        SetValue(Element, REXParameter.ParameterType.Extension, ref Value);
        SetValue(Element, REXParameter.ParameterType.Id, ref Value);

        // Clears five data slots; GetBuffer reads up to ten buffer slots, so these counts are not
        // the same.
        for (int i = 0; i < 5; i++)
        {
          SetValueData(Element, ref Value, i);
        }
      }
      else
      {
        // If delete fail try with the old method
        UseParameters();
        Res = RemoveFromElement(Element);
        if (!Res)
        {
          UseParameters(true);
          // Second attempt through the old parameter set when the current set has no module for
          // this program.
          Res = RemoveFromElement(Element);
        }
      }
      UseParameters();
      return Res;
    }

    /// <summary>
    /// Set the host id for host element
    /// </summary>
    /// <param name="HostElement">Host element</param>
    /// <param name="Element">Element that must be associated to the host element</param>
    /// <returns></returns>
    public override bool SetHostId(TElement HostElement, TElement Element)
    {
      if ((HostElement == null) || (Element == null))
      {
        return false;
      }
      
      string ExtRef = GetValue(Element, REXParameter.ParameterType.Extension);
      if (ExtRef == ExtensionName)
      {
        //Set host id to extension
        return base.SetHostId(HostElement, Element);
      }

      if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
      {
        // Here the two arguments are passed in the same order as the call above.
        return base.SetHostId(HostElement, Element);
      }

      //Get Extensions
      List<REXExtensionModule> ExtensionModules = GetExtensions(Element);
      REXExtensionModule ThisMod = null;
      int i;

      //Search extension module
      for (i = 0; i < ExtensionModules.Count; i++)
      {
        if (ExtensionModules[i].Name == ExtensionName)
        {
          ThisMod = ExtensionModules[i];
          break;
        }
      }

      //Creates a new one if necessary
      if (ThisMod == null)
      {
        ThisMod = new REXExtensionModule();
        ThisMod.Name = ExtensionName;
        // Start and Size of -1 mean the module owns no slice of the buffer yet; only the host id
        // is stored here.
        ThisMod.Size = -1;
        ThisMod.Start = -1;

        //Add module to the host element
        ExtensionModules.Add(ThisMod);
      }

      //Set element ID to Extension module for later recognition
      ThisMod.Id = GetElementId(HostElement);
      //Set module to the host object
      return SetExtensions(Element, ref ExtensionModules);
    }

    /// <summary>
    /// Get the reference to the host element
    /// </summary>
    /// <param name="Element">Real element</param>
    /// <returns></returns>
    public override int GetHostId(TElement Element)
    {
      if (Element == null)
      {
        return -1;
      }

      if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
      {
        return base.GetHostId(Element);
      }

      // A host id from the base class wins; the id kept in this program's extension module is used
      // only when the base returns -1.
      int Res = base.GetHostId(Element);
      if (Res == -1)
      {
        REXExtensionModule REXMod = GetExtensionModule(Element, ExtensionName);
        if (REXMod != null)
        {
          return REXMod.Id;
        }
      }
      return Res;
    }

    #endregion

    #region State

    /// <summary>
    /// Get the state from Element
    /// </summary>
    /// <param name="Element">Element</param>
    /// <returns></returns>
    public override REXParameter.ParameterState State(TElement Element)
    {
      UseParameters();
      REXParameter.ParameterState Res = base.State(Element);
      // An invalid state under the current parameter set is checked once more under the old set
      // before being reported.
      if (Res == REXParameter.ParameterState.Invalid)
      {
        UseParameters(true);
        Res = base.State(Element);
        UseParameters();
      }
      return Res;
    } 

    #endregion

    #region Buffer

    /// <summary>
    /// Get the extension data buffer
    /// </summary>
    /// <param name="Element">Element to retrieve</param>
    /// <param name="Buffer">Retrieved buffer</param>
    private void GetBuffer(TElement Element, ref List<char> Buffer)
    {
      Buffer = new List<char>();
      // Reads at most ten slots and stops at the first null or empty one, so an empty slot in the
      // middle hides every later slot.
      for (int i = 0; i < 10; i++)
      {
        string Data = GetValueBuffer(Element, i);
        if ((Data == null) || (Data == ""))
        {
          break;
        }
        List<char> Str = new List<char>(Data);
        Buffer.AddRange(Str);
      }
    }

    /// <summary>
    /// Set the extension data buffer
    /// </summary>
    /// <param name="Element">Element to set</param>
    /// <param name="Buffer">Input buffer</param>
    /// <returns>Data saved was sucessfull</returns>
    private bool SetBuffer(TElement Element, ref List<char> Buffer)
    {
      bool Result = true;
      char[] Data = Buffer.ToArray();
      List<string> Bffer = new List<string>();
      //Check for buffer size length
      if (Data.Length > 2147483646)
      {
        int i;
        for (i = 0; (i + 2147483646) < Data.Length; i += 2147483646)
        {
          Bffer.Add(new string(Data, i, 2147483646));
        }
        if (i < Data.Length)
        {
          Bffer.Add(new string(Data, i, Data.Length - i));
        }
      }
      else
      {
        Bffer.Add(new string(Data));
      }

      //Save the buffer up to 10 param size
      if ((Bffer.Count > 0) && (Bffer.Count < 10))
      {
        string DataBffer = "";
        // All ten slots are written, with unused ones set to empty, so GetBuffer stops at the
        // right place and no leftover data from a longer earlier buffer remains.
        for (int i = 0; i < 10; i++)
        {
          DataBffer = "";
          if (i < Bffer.Count)
          {
            DataBffer = Bffer[i];
          }

          //Save to element
          SetValueBuffer(Element, ref DataBffer, i);

          // Reads each slot back after writing; a mismatch stops and reports failure, leaving
          // later slots unchanged.
          if (GetValueBuffer(Element, i) != DataBffer)
          {
            Result = false;
            break;
          }
        }
      }
      return Result;
    } 

    #endregion

    #region Save/Load

    /// <summary>
    /// Save the data to the buffer
    /// </summary>
    /// <param name="Buffer">Buffer to store the data</param>
    /// <param name="Operation">Operation required</param>
    /// <returns>Data saved was sucessfull</returns>
    private bool SaveToBuffer(ref List<char> Buffer, DataOperationType Operation, DataMode DataModeSet)
    {
      string[] Data = new string[1];
      bool Res = OnSaveToString(ref Data, Operation, DataModeSet);
      if (Res)
      {
        // Only one to four strings are taken and copying stops at the first empty one; a failed
        // save returns false, an out-of-range result still returns true with nothing appended.
        if ((Data.Length > 0) && (Data.Length < 5))
        {
          string Bffer = "";
          for (int i = 0; i < 5; i++)
          {
            Bffer = "";
            if (i < Data.Length)
            {
              Bffer = Data[i];
            }
            if (Bffer == "")
            {
              break;
            }
            List<char> Str = new List<char>(Bffer);
            Buffer.AddRange(Str);
          }
        }
      }
      return Res;
    }

    /// <summary>
    /// Load data to the program from the extension buffer
    /// </summary>
    /// <param name="Buffer">Buffer to load from</param>
    /// <param name="Operation">Operation required</param>
    /// <param name="DataModeSet">DataModeSet</param>
    /// <returns>Data sent was sucessfull</returns>
    private bool LoadFromBuffer(ref List<char> Buffer, DataOperationType Operation, DataMode DataModeSet)
    {
      List<string> Data = new List<string>();
      char[] Datos = Buffer.ToArray();
      //Check for buffer size length
      if (Datos.Length > 2147483646)
      {
        int i;
        for (i = 0; (i + 2147483646) < Datos.Length; i += 2147483646)
        {
          Data.Add(new string(Datos, i, 2147483646));
        }
        if (i < Datos.Length)
        {
          Data.Add(new string(Datos, i, Datos.Length - i));
        }
      }
      else
      {
        Data.Add(new string(Datos));
      }
      string[] Bfr = Data.ToArray();
      // The whole slice is normally sent as a single string, whatever number of strings was saved.
      return OnLoadFromString(ref Bfr, Operation, DataModeSet);
    }

    /// <summary>
    /// Remove data from this program in a element. Operation are ignored
    /// </summary>
    /// <param name="Element">Element to remove data</param>
    /// <returns>The sucess of the operation</returns>
    protected bool RemoveFromElement(TElement Element)
    {
      if (Element == null)
      {
        return false;
      }
      //Get extensions module
      List<REXExtensionModule> ExtensionModules = GetExtensions(Element);
      REXExtensionModule ThisMod = null;
      //Search for the module with name ExtensionName
      int i;
      for (i = 0; i < ExtensionModules.Count; i++)
      {
        if (ExtensionModules[i].Name == ExtensionName)
        {
          ThisMod = ExtensionModules[i];
          break;
        }
      }

      //Module not found there are no data on the element with this program
      if (ThisMod == null)
      {
        return false;
      }
      //Get the buffer
      List<char> Buffer = null;
      GetBuffer(Element, ref Buffer);
      //If no buffer there are no data
      if (Buffer == null)
      {
        return false;
      }

      //Delete from the buffer if there are data to delete
      if (ThisMod.Start != -1)
      {
        //Remove data from the buffer
        Buffer.RemoveRange(ThisMod.Start, ThisMod.Size);

        //Update next programs
        for (i = 0; i < ExtensionModules.Count; i++)
        {
          if ((!ThisMod.Equals(ExtensionModules[i])) && (ExtensionModules[i].Start > ThisMod.Start))
          {
            //Remove from the start position
            ExtensionModules[i].Start -= ThisMod.Size;
          }
        }

        ThisMod.Start = -1;
        ThisMod.Size = -1;
      }

      //Remove from the modules
      ExtensionModules.Remove(ThisMod);

      if (!SetBuffer(Element, ref Buffer))
      {
        return false;
      }

      //Save update to the host element
      string IdElement2 = GetElementId(Element).ToString();
      // The element's own id is written again so the stored data stays matched to this element.
      SetValue(Element, REXParameter.ParameterType.Id, ref IdElement2);

      return SetExtensions(Element, ref ExtensionModules);
    }

    /// <summary>
    /// Save data from this program in a element
    /// </summary>
    /// <param name="Element">Element to save data</param>
    /// <param name="Operation">Operation to do with the data</param>
    /// <param name="DataModeSet">Data Mode sent to data of version 3.0 and latter</param>
    /// <returns>The sucess of the operation</returns>
    protected bool SaveToElement(TElement Element, DataOperationType Operation, DataMode DataModeSet)
    {
      return SaveToElement(Element, Operation, DataModeSet, true);
    }

    /// <summary>
    /// Save data from this program in a element
    /// </summary>
    /// <param name="Element">Element to save data</param>
    /// <param name="Operation">Operation to do with the data</param>
    /// <param name="DataModeSet">Data Mode sent to data of version 3.0 and latter</param>
    /// <param name="SaveData">Save Data</param>
    /// <returns>The sucess of the operation</returns>
    protected bool SaveToElement(TElement Element, DataOperationType Operation, DataMode DataModeSet, bool SaveData)
    {
      if (Element == null)
      {
        return false;
      }

      //Get extensions module
      List<REXExtensionModule> ExtensionModules = GetExtensions(Element);
      REXExtensionModule ThisMod = null;
      //Search for the module with name ExtensionName
      int i;
      for (i = 0; i < ExtensionModules.Count; i++)
      {
        if (ExtensionModules[i].Name == ExtensionName)
        {
          ThisMod = ExtensionModules[i];
          break;
        }
      }

      //Create a new one if necessary
      if (ThisMod == null)
      {
        ThisMod = new REXExtensionModule();
        ThisMod.Name = ExtensionName;
        ThisMod.Size = -1;
        ThisMod.Start = -1;

        //Add module to this element
        ExtensionModules.Add(ThisMod);
      }

      //Save element into data
      //Get the buffer
      if (SaveData)
      {
        List<char> buffer = null;
        GetBuffer(Element, ref buffer);
        if (buffer == null)
        {
          return false;
        }

        //Check to update or new operation
        if (ThisMod.Start != -1)
        {
          //Remove data from the buffer
          buffer.RemoveRange(ThisMod.Start, ThisMod.Size);

          //Update other elements
          for (i = 0; i < ExtensionModules.Count; i++)
          {
            if ((!ThisMod.Equals(ExtensionModules[i])) && (ExtensionModules[i].Start > ThisMod.Start))
            {
              //Remove from the start position
              ExtensionModules[i].Start -= ThisMod.Size;
            }
          }

          ThisMod.Start = -1;
          ThisMod.Size = -1;
        }

        //Insert new data at the end data
        if (ThisMod.Start == -1)
        {
          // New or replaced data always goes at the end of the buffer; Size is then the growth,
          // e.g. buffer 40 chars, 12 appended gives Start 40, Size 12.
          ThisMod.Start = buffer.Count;
        }

        if (!SaveToBuffer(ref buffer, Operation, DataModeSet))
        {
          return false;
        }

        if (ThisMod.Size == -1)
        {
          ThisMod.Size = buffer.Count - ThisMod.Start;
        }

        if (!SetBuffer(Element, ref buffer))
        {
          return false;
        }

      }
      //Save to extension the index of this element in the host
      string IdElement = GetElementId(Element).ToString();
      SetValue(Element, REXParameter.ParameterType.Id, ref IdElement);

      // Writes version "2010.2"; LoadFromElement reads the number after the dot into
      // VersionLoaded.
      string Version = "2010." + 2.ToString();
      SetValue(Element, REXParameter.ParameterType.Parameters, ref Version);

      //Save to element
      return SetExtensions(Element, ref ExtensionModules);
    }

    /// <summary>
    /// Load data from this program in a element
    /// </summary>
    /// <param name="Element">Element to load data</param>
    /// <param name="Operation">Operation to do with the data</param>
    /// <returns>The sucess of the operation</returns>
    protected bool LoadFromElement(TElement Element, DataOperationType Operation, DataMode DataModeSet)
    {
      if (Element == null)
      {
        return false;
      }

      //Check for the parameter state
      REXParameter.ParameterState ParState = base.State(Element);
      // Data is read only when the parameter state is Ok or Copied.
      if ((ParState != REXParameter.ParameterState.Ok) && (ParState != REXParameter.ParameterState.Copied))
      {
        return false;
      }

      //Get extensions module
      REXExtensionModule ThisMod = GetExtensionModule(Element, ExtensionName);

      //Module not found there are no data on the element with this program
      //Load default
      if (ThisMod == null)
      {
        // No module means this program never saved here; true lets the caller keep its defaults.
        return true;
      }

      //Treat the data in an especial way, that allow compatibility with older versions
      string SavedData = GetValue(Element, REXParameter.ParameterType.Parameters);

      if (SavedData != null && SavedData != "")
      {
        //Get program version that was used to create data
        string[] NumVersion = SavedData.Split('.');
        if (NumVersion != null && NumVersion.Length > 1)
        {
          // When parsing fails, TryParse sets VersionLoaded to 0.
          Int32.TryParse(NumVersion[1], out VersionLoaded);
        }
      }

      //Get the buffer
      List<char> Buffer = null;
      GetBuffer(Element, ref Buffer);
      //If no buffer there are no data
      if (Buffer == null)
      {
        return false;
      }

      //Get data if buffer has length
      List<char> PrgBfr = null;
      if (ThisMod.Start != -1)
      {
        // Only this program's slice is handed on, so other programs' data on the element are never
        // parsed here.
        PrgBfr = Buffer.GetRange(ThisMod.Start, ThisMod.Size);
      }

      //Check for null buffer
      if (PrgBfr == null)
      {
        //There are no data saved
        return false;
      }

      return LoadFromBuffer(ref PrgBfr, Operation, DataModeSet);
    }

    #endregion
  }

  #endregion
}
