using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Common;

namespace REX.Common
{
    /// <summary>
    /// Public class that allows working with system resources.
    /// Creates by the host automatically.
    /// </summary>    
    public class REXSystem : REXExtensionObject
    {
        /// <summary>
        /// Used by GetCaption: when LicenseCode() equals this value, the caption gets no low-level
        /// suffix.
        /// </summary>
        public const int FreeVersion = 0x1;
        /// <summary>
        /// Marks where an appended block starts inside the merged string array built by
        /// MergeStrings.
        /// </summary>
        private const string Separator = "<@#SEP#@>";

        private REXUnits units;
        private REXRegionalSettings regionalSettings;
        private REXPreferences preferences;
        private REXManager manager;
        private Autodesk.REX.Common.IREXSystem systemBase;
        private string currentFileName;
        /// <summary>
        /// Snapshots saved by DataStackPush. Created on the first push, so it stays null until then
        /// and the pop and clear methods must check for that.
        /// </summary>
        private System.Collections.Generic.Stack<MemoryStream> dataStack;

        /// <summary>
        /// Types of data operations.
        /// </summary>
        public enum DataOperationType
        {
            Data = 0,
            Results = 1,
            All = 2
        }

        #region Initialize
        /// <summary>
        /// Creates a new REXSystem object.
        /// </summary>
        public REXSystem(REXExtension Ext) : base(Ext)
        {
            // The helper objects are created first and then bound below to the host engine objects
            // they wrap.
            this.units = new REXUnits(Ext);
            this.regionalSettings = new REXRegionalSettings(Ext);
            this.preferences = new REXPreferences(Ext);
            this.manager = new REXManager(Ext);

            //Configure objects related to REX.Common.
            this.units.UnitsBase = Ext.ThisApplication.Context2.Engine.Units;
            this.preferences.PreferencesBase = Ext.ThisApplication.Context2.Engine.Preferences;
            this.manager.ManagerBase = Ext.ThisApplication.Context2.Engine.Manager;
            // Regional settings come from the preferences object, so this line has to run after
            // PreferencesBase is assigned above.
            this.regionalSettings.RegionalSettingsBase = this.preferences.PreferencesBase2.RegionalSettings;
            this.systemBase = Ext.ThisApplication.Context2.Engine.System;

            // An empty name means nothing has been saved yet. SaveToFile(bool, bool) and
            // SaveToTempFile both test for that.
            this.currentFileName = "";
        }        
        #endregion

        #region System Setup
        /// <summary>
        /// Returns currently configured level object.
        /// </summary>
        public REXLevel Level
        {
            // The level is only asked of the host when there is a system interface. Without one,
            // or for an unrecognised level type, the lowest level is returned.
            get
            {
                if (this.systemBase == null)
                    return REXLevel.Level1;
                // For the standard type, the host gets a tab-separated key: the level code, then
                // the extension name, for example "131072\t<name>".
                if (this.ThisExtension.ExtensionContext.Control.LevelType == REXExtensionContext.REXLevelType.Standard)
                    return this.systemBase.Modules.Level(Level32Type + "\t" + this.ThisExtension.ThisApplication.Context2.Extension.Name);
                if (this.ThisExtension.ExtensionContext.Control.LevelType == REXExtensionContext.REXLevelType.RSA)
                    return this.LevelRSA;
                else
                    return REXLevel.Level1;
            }
        }
        /// <summary>
        /// Returns currently configured level object.
        /// </summary>
        public REXLevel LevelRSA
        {
            // The RSA query uses a different key: "@", a tab, the level code and a trailing tab.
            // If there is no system interface, Level1 is returned.
            get
            {
                if (this.systemBase == null)
                    return REXLevel.Level1;
                return this.systemBase.Modules.Level("@" + "\t" + Level32Type.ToString() + "\t");
            }
        }

        /// <summary>
        /// Packs two parts into one code, the high part times 256. With LicensePrefix 0 and
        /// LicenseCode() 131072: 0 * 256 + 131072 = 131072.
        /// </summary>
        private long CombineCode(long high, long low)
        {
            return high * 256 + low;
        }
        private long LicensePrefix
        {
            get
            {
                return 0;
            }
        }
        private long LicenseCode()
        {
            return 131072;
        }
        /// <summary>
        /// Decimal text of the combined code, here "131072". It is used to build the keys in Level
        /// and LevelRSA.
        /// </summary>
        private string Level32Type
        {
            get
            {
                return CombineCode(LicensePrefix, LicenseCode()).ToString();
            }
        }
        #endregion

        #region Load and Save to temp file
        /// <summary>
        /// Removes all temporary files.
        /// </summary>
        public void RemoveTempFiles()
        {
            // Temp files are named "<extension>.<n>.rxd", so the "*.*.rxd" pattern picks them up.
            // The single-dot file "<extension>.rxd" that SaveToFile writes without a dialog does
            // not match.
            REXEnvironment REXEnv = new REXEnvironment("2010");
            string[] fileList = Directory.GetFiles(REXEnv.GetUserLocation(), "*.*.rxd");
            // Each file is checked again before deleting, because it may have been removed after
            // the listing was taken.
            if (fileList != null)
            {
                foreach (string fileName in fileList)
                    if (File.Exists(fileName))
                        File.Delete(fileName);
            }
        }
        /// <summary>
        /// Saves data to a new temporary file.
        /// </summary>
        public string SaveToTempFile()
        {
            // SaveToFile(string) stores the path it wrote as currentFileName. The value is kept
            // here so it can be restored afterwards, and a temp save then does not replace the
            // user's document name.
            string CurrentTempFileName = this.currentFileName;

            // Check if data is allready procesed.
            REXEnvironment REXEnv = new REXEnvironment("2010");
            // If a file has already been saved, the temp save just rewrites that file and returns
            // its name, and no numbered file is made.
            if (CurrentTempFileName != "")
                if (this.SaveToFile(CurrentTempFileName))
                    return CurrentTempFileName;

            // Save data to new file.
            int Number = 0;
            // Probes "<user folder>\<extension>.<n>.rxd" names to find one that does not exist
            // yet.
            string NewTempFileName = REXEnv.GetUserLocation() + "\\" + this.ThisExtension.ThisApplication.Context2.Extension.Name + "." + Number.ToString() + ".rxd";
            while (File.Exists(NewTempFileName))
            {
                NewTempFileName = REXEnv.GetUserLocation() + "\\" + this.ThisExtension.ThisApplication.Context2.Extension.Name + "." + Number.ToString() + ".rxd";
                Number++;
            }
            // Returns an empty string when the save fails, so callers can tell failure from a
            // valid path.
            if (SaveToFile(NewTempFileName, REXSystem.DataOperationType.All) == false)
                NewTempFileName = "";

            // Restore the previous file name.
            this.currentFileName = CurrentTempFileName;

            return NewTempFileName;
        }
        #endregion

        #region Load and Save to disk
        /// <summary>
        /// Saves data to a disk. This method shows a dialog if need.
        /// </summary>
        /// <param name="Select">True if needed to show a dialog</param>
        public bool SaveToFile(bool Select)
        {
            return this.SaveToFile(Select, false);
        }
        /// <summary>
        /// Saves data to a disk. This method shows a dialog if need.
        /// </summary>
        /// <param name="Select">True if needed to show a dialog</param>
        /// <param name="SelectIfNoFile">True if needed to show a dialog for new file</param>
        public bool SaveToFile(bool Select, bool SelectIfNoFile)
        {
            //Check for the need to open the dialog forcibly.
            string FileName = "";
            // SelectIfNoFile overrides Select: the dialog is shown only when no file has been
            // saved yet, and otherwise the current file is silently overwritten.
            if (SelectIfNoFile)
            {
                if (this.currentFileName == "")
                    Select = true;
                else
                {
                    FileName = this.currentFileName;
                    Select = false;
                }
            }

            //Get the name of the file.
            REXEnvironment REXEnv = new REXEnvironment("2010");
            if (Select)
            {
                SaveFileDialog FileDialog = new SaveFileDialog();
                // The filter text comes from the host resources, so SystemBase must not be null
                // here.
                FileDialog.Filter = SystemBase.Resources.Text("REXFileFilter");
                FileDialog.InitialDirectory = REXEnv.GetDocumentsLocation();
                FileDialog.FileName = this.ThisExtension.OnGetText("REX_ModuleDescription");
                int num = 1;
                // Suggests "<description>", then "<description> 1", "<description> 2" and so on,
                // until no .rxd file with that name exists in the starting folder.
                while (File.Exists(Path.Combine(FileDialog.InitialDirectory, FileDialog.FileName + ".rxd")))
                {
                    FileDialog.FileName = this.ThisExtension.OnGetText("REX_ModuleDescription") + " " + num.ToString();
                    num++;
                }
                if (FileDialog.ShowDialog(this.ThisExtension.GetControl()) == DialogResult.OK)
                {
                    FileName = FileDialog.FileName;
                    string Dir = Path.GetDirectoryName(FileName);
                    // The folder is stored without a trailing backslash, so later paths built from
                    // it do not get a doubled separator.
                    if (Dir.EndsWith("\\"))
                    {
                        Dir = Dir.Remove(Dir.Length - 1);
                    }
                    REXEnv.SetDocumentsLocation(Dir);
                }
                else
                    return false;
            }
            else if (FileName == "")
                FileName = REXEnv.GetUserLocation() + "\\" + this.ThisExtension.ThisApplication.Context2.Extension.Name + ".rxd";

            //Save data to the file.
            bool TotalResult = this.SaveToFile(FileName);
            // In session mode the window caption is left alone. Otherwise it is updated only after
            // a successful save to a file picked in the dialog.
            if (this.ThisContext.Control.ControlMode != REXControlMode.Session)
            {
                //Set window text.
                if (TotalResult)
                {
                    if (Select && FileName != null && FileName != "")
                    {
                        string WindowText = this.ThisExtension.GetForm().Text;
                        // Any earlier " - [file]" suffix is removed before the new one is added,
                        // so repeated saves do not stack names. A match at position 0 is not
                        // treated as a suffix.
                        int StartPos = WindowText.IndexOf(" - [");
                        if (StartPos > 0)
                        {
                            WindowText = WindowText.Substring(0, StartPos);
                        }
                        this.ThisExtension.GetForm().Text = WindowText + " - [" + Path.GetFileName(FileName) + "]";
                    }
                }
            }
            return TotalResult;
        }

        /// <summary>
        /// Loads data from a disk. This method shows a dialog if need. 
        /// </summary>
        /// <param name="Select">True if needed to show a dialog</param>
        public bool LoadFromFile(bool Select)
        {
            string FileName;
            REXEnvironment REXEnv = new REXEnvironment("2010");
            // Mirrors SaveToFile(bool): the dialog remembers the chosen folder, and without the
            // dialog the fixed per-extension file is read.
            if (Select)
            {
                OpenFileDialog FileDialog = new OpenFileDialog();
                FileDialog.Filter = SystemBase.Resources.Text("REXFileFilter");
                FileDialog.InitialDirectory = REXEnv.GetDocumentsLocation();
                if (FileDialog.ShowDialog(this.ThisExtension.GetControl()) == DialogResult.OK)
                {
                    FileName = FileDialog.FileName;
                    string dironly = Path.GetDirectoryName(FileName);
                    if (dironly.EndsWith("\\"))
                    {
                        dironly = dironly.Remove(dironly.Length - 1);
                    }
                    REXEnv.SetDocumentsLocation(dironly);
                }
                else
                    return false;
            }
            else
                FileName = REXEnv.GetUserLocation() + "\\" + this.ThisExtension.ThisApplication.Context2.Extension.Name + ".rxd";
            return this.LoadFromFile(FileName);
        }
        /// <summary>
        /// Saves data to a disk.
        /// </summary>
        /// <param name="FullPath">Full path to a file</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToFile(string FullPath)
        {
            return this.SaveToFile(FullPath, REXSystem.DataOperationType.All);
        }
        /// <summary>
        /// Saves data to a disk.
        /// </summary>
        /// <param name="FullPath">Full path to a file</param>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToFile(string FullPath, REXSystem.DataOperationType Operation)
        {
            //Check file path
            if (FullPath == "")
                return false;

            //Allow extension to store temporary data.
            if (!this.ThisExtension.OnDataSave())
                return false;

            //Open the file
            BinaryWriter Writer = null;
            try
            {
                // FileMode.Create truncates an existing file. An open error is shown to the user
                // and reported as false. OnDataSave has already been called by this point, and
                // OnDataSaved is not called on this path.
                Writer = new BinaryWriter(File.Open(FullPath, FileMode.Create));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this.ThisExtension.GetWindowForParent(), ex.Message, this.ThisApplication.GetText("REX_ModuleDescription"));
                return false;
            }

            //Save the data
            bool Result = true;
            // Data is written before results. Every loader reads them in the same order, so this
            // order has to stay the same in save and load.
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Save(ref Writer, REXExtensionData.DataMode.ModeFile);

            //Save the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Save(ref Writer, REXExtensionData.DataMode.ModeFile);

            //Close the file.
            Writer.Close();

            // currentFileName changes only when the whole write succeeds. OnDataSaved is told the
            // result either way.
            if (Result)
            {
                this.currentFileName = FullPath;
            }
            //Allow extension to store temporary data.
            this.ThisExtension.OnDataSaved(Result);
            //Return
            return Result;
        }
        /// <summary>
        /// Loads data from a disk.
        /// </summary>
        /// <param name="FullPath">Full path to a file</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromFile(string FullPath)
        {
            return this.LoadFromFile(FullPath, REXSystem.DataOperationType.All);
        }
        /// <summary>
        /// Loads data from a disk.
        /// </summary>
        /// <param name="FullPath">Full path to a file</param>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromFile(string FullPath, REXSystem.DataOperationType Operation)
        {
            //Check file path
            if (FullPath == "")
                return false;
            // Returns false for a missing file before OnDataLoad is called, so the extension gets
            // no load notifications in that case.
            if (!File.Exists(FullPath))
                return false;

            //Allow extension to store temporary data.
            if (!this.ThisExtension.OnDataLoad())
                return false;

            //Open the file
            BinaryReader Reader = new BinaryReader(File.Open(FullPath, FileMode.Open, FileAccess.Read));

            //Load the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Load(ref Reader, REXExtensionData.DataMode.ModeFile);

            //Load the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Load(ref Reader, REXExtensionData.DataMode.ModeFile);

            //Close the file.
            Reader.Close();

            //Allow extension to store temporary data.
            this.ThisExtension.OnDataLoaded(Result);
            //Return
            return Result;
        }
        #endregion

        #region Load and Save to string
        /// <summary>
        /// Merges REX strings. May be used for unlimited string.
        /// </summary>
        /// <param name="AddString">String to add</param>
        /// <param name="ToString">Base string</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool MergeStrings(ref string[] AddString, ref string[] ToString)
        {
            // Largest chunk length allowed for one string entry: 0x7FFFFFFE = 2147483646
            // characters.
            int LengthLimit = 0x7FFFFFFE;

            //Check parameters
            if (AddString.Length == 0)
                return false;

            System.Collections.Generic.List<string> BaseString = new System.Collections.Generic.List<string>();
            //Initialize new base string.
            if (ToString != null)
            {
                foreach (string iStr in ToString)
                {
                    // The base array is read only up to its first empty entry. Entries after it
                    // are dropped from the result.
                    if (iStr == "")
                        break;
                    BaseString.Add(iStr);
                }
            }

            if (BaseString.Count == 0)
                BaseString.Add("");

            //Merge strings.
            int SpaceLeft = 0;
            for (int i = 0; i < AddString.Length; i++)
            {
                //Check length of REXFile.Description string
                if (BaseString[BaseString.Count - 1].Length < (i == 0 ? LengthLimit - Separator.Length : LengthLimit))
                {
                    //Get Space Left in Line StringFormat
                    SpaceLeft = LengthLimit - BaseString[BaseString.Count - 1].Length - (i == 0 ? Separator.Length : 0);
                    if (AddString[i].Length < SpaceLeft)
                    {
                        BaseString[BaseString.Count - 1] += (i == 0 ? Separator : "") + AddString[i];
                    }
                    else
                    {
                        BaseString[BaseString.Count - 1] += (i == 0 ? Separator : "") + AddString[i].Substring(0, SpaceLeft);
                        // When a chunk does not fit, the part that fits is appended and i is
                        // stepped back, so the same chunk is handled again on the next pass.
                        i--;
                    }
                }
                else
                {
                    if (i == 0)
                    {
                        //Save Line Length to REXFile.ID
                        SpaceLeft = LengthLimit - Separator.Length;
                        BaseString.Add(Separator + AddString[i].Substring(0, AddString[i].Length - Separator.Length));
                    }
                    else
                    {
                        //Save New Line to REXFile.Description
                        BaseString.Add(AddString[i].Substring(SpaceLeft, AddString[i].Length - SpaceLeft));
                    }
                }
            }

            // Assigning to the ref parameter replaces the caller's array with the merged one.
            ToString = BaseString.ToArray();
            return true;
        }
        /// <summary>
        /// Saves data to the string.
        /// </summary>
        /// <param name="ToString">String to save data in</param>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToStringEx(ref string[] ToString, REXSystem.DataOperationType Operation)
        {
            // The overloads without a mode default to ModeObject. File saves use ModeFile instead.
            return this.SaveToStringEx(ref ToString, Operation, REXExtensionData.DataMode.ModeObject);
        }
        /// <summary>
        /// Saves data to the string.
        /// </summary>
        /// <param name="ToString">String to save data in</param>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToStringEx(ref string[] ToString, REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            //Open the stream. 
            BinaryWriter Writer = REXSerialization.CreateBinaryWriter();

            //Save the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Save(ref Writer, DataModeSet);

            //Save the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Save(ref Writer, DataModeSet);

            //Save stream to string
            REXSerialization.SaveToString(ref ToString, Writer);

            //Close the stream.
            Writer.Close();

            return Result;
        }
        /// <summary>
        /// Loads data from the string.
        /// </summary>
        /// <param name="FromString">String to load data from</param>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromStringEx(ref string[] FromString, REXSystem.DataOperationType Operation)
        {
            return this.LoadFromStringEx(ref FromString, Operation, REXExtensionData.DataMode.ModeObject);
        }
        /// <summary>
        /// Loads data from the string.
        /// </summary>
        /// <param name="FromString">String to load data from</param>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromStringEx(ref string[] FromString, REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            //Load stream from string
            BinaryReader Reader = REXSerialization.CreateBinaryReader(ref FromString);
            // A null reader means the strings could not be turned back into a stream. Nothing is
            // loaded in that case.
            if (Reader == null)
                return false;

            //Load the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Load(ref Reader, DataModeSet);

            //Load the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Load(ref Reader, DataModeSet);

            //Close the file.
            Reader.Close();

            return Result;
        }
        /// <summary>
        /// Saves data to the string.
        /// </summary>
        /// <param name="ToString">String to save data in</param>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToString(ref string[] ToString, REXSystem.DataOperationType Operation)
        {
            return this.SaveToString(ref ToString, Operation, REXExtensionData.DataMode.ModeObject);
        }
        /// <summary>
        /// Saves data to the string.
        /// </summary>
        /// <param name="ToString">String to save data in</param>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool SaveToString(ref string[] ToString, REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            //Open the memory stream to save data.
            MemoryStream MemWriterStream = new MemoryStream();
            BinaryWriter MemWriter = new BinaryWriter(MemWriterStream);

            //Save the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Save(ref MemWriter, DataModeSet);

            //Save the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Save(ref MemWriter, DataModeSet);

            //Convert memory stream to Base64 string
            System.Collections.Generic.List<string> TempRes = new System.Collections.Generic.List<string>();
            if (Result)
            {
                // Only a successful save is encoded. On failure the output array is empty but
                // still assigned.
                Base64Encoder Enc = new Base64Encoder(MemWriterStream.ToArray());
                char[] STempRes = Enc.GetEncoded();

                // Encoded text longer than one entry is split into consecutive pieces. For
                // example, 2147483646 + 5 characters gives one full piece and one piece of 5.
                // LoadFromString joins the pieces in array order, so the order must be kept.
                int LengthOfOneLine = 0x7FFFFFFE;
                if (STempRes.Length > LengthOfOneLine)
                {
                    int i = 0;
                    for (; i + LengthOfOneLine < STempRes.Length; i += LengthOfOneLine)
                    {
                        TempRes.Add(new string(STempRes, i, LengthOfOneLine));
                    }
                    if (i < STempRes.Length)
                    {
                        TempRes.Add(new string(STempRes, i, STempRes.Length - i));
                    }
                }
                else
                {
                    TempRes.Add(new string(STempRes));
                }
            }
            ToString = TempRes.ToArray();

            //Close memory
            MemWriter.Close();

            return Result;
        }
        /// <summary>
        /// Loads data from the string.
        /// </summary>
        /// <param name="FromString">String to load data from</param>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromString(ref string[] FromString, REXSystem.DataOperationType Operation)
        {
            return LoadFromString(ref FromString, Operation, REXExtensionData.DataMode.ModeObject);
        }
        /// <summary>
        /// Loads data from the string.
        /// </summary>
        /// <param name="FromString">String to load data from</param>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool LoadFromString (ref string[] FromString, REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {  
            //Merge text from array to string
            System.Collections.Generic.List<char> BaseString = new System.Collections.Generic.List<char>();
            // The pieces are joined back into one character buffer before Base64 decoding, because
            // a piece boundary can fall in the middle of an encoded group.
            for(int i=0;i<FromString.Length;i++)
            {
                System.Collections.Generic.List<char> TempString = new System.Collections.Generic.List<char>(FromString[i]);
                BaseString.AddRange(TempString);
            }
            //Convert string to memoy stream
            Base64Decoder Dec = new Base64Decoder(BaseString.ToArray());
            MemoryStream MemReaderStream = new MemoryStream(Dec.GetDecoded());
            BinaryReader MemReader = new BinaryReader(MemReaderStream);

            //Load the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Load(ref MemReader, DataModeSet);

            //Load the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Load(ref MemReader, DataModeSet);

            //Close the file.
            MemReader.Close();

            return Result;
        }
        #endregion

        #region Data Stack
        /// <summary>
        /// Saves data to the internal stack.
        /// </summary>
        /// <param name="Operation">Saving operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool DataStackPush(REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            //Open the memory stream to save data.
            MemoryStream MemWriterStream = new MemoryStream();
            // Each push writes a complete snapshot to its own memory stream. Pops load snapshots
            // in reverse order of pushing.
            BinaryWriter MemWriter = new BinaryWriter(MemWriterStream);

            //Save the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Save(ref MemWriter, DataModeSet);

            //Save the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Save(ref MemWriter, DataModeSet);

            //Close memory
            MemWriter.Close();

            //Save to the stack
            if (this.dataStack == null)
                this.dataStack = new System.Collections.Generic.Stack<MemoryStream>();
            // The stream is pushed even when saving failed, so every push adds exactly one entry.
            // The return value reports whether that entry is complete.
            this.dataStack.Push(MemWriterStream);

            return Result;
        }
        /// <summary>
        /// Loads data from the internal stack.
        /// </summary>
        /// <param name="Operation">Loading operations</param>
        /// <returns>True if success; False if error has occured</returns>
        public bool DataStackPop(REXSystem.DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            //Get bytes from protofile.
            if (this.dataStack == null)
                return false;
            // An empty stack returns false and leaves the extension data unchanged.
            if (this.dataStack.Count == 0)
                return false;
            // GetBuffer returns the whole internal buffer, which can be longer than the bytes
            // written. Reading starts at position 0. The popped entry is removed whatever the load
            // result is. Operation and mode should match those used for the push.
            MemoryStream MemReaderStream = new MemoryStream((this.dataStack.Pop()).GetBuffer());
            BinaryReader MemReader = new BinaryReader(MemReaderStream);
            MemReader.BaseStream.Seek(0, SeekOrigin.Begin);

            //Load the data
            bool Result = true;
            if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Data)
                Result = this.ThisExtension.GetData().Load(ref MemReader, DataModeSet);

            //Load the results
            if (Result)
                if (Operation == REXSystem.DataOperationType.All || Operation == REXSystem.DataOperationType.Results)
                    Result = this.ThisExtension.GetResults().Load(ref MemReader, DataModeSet);

            //Close the file.
            MemReader.Close();

            return Result;
        }
        /// <summary>
        /// Clears the internal stack.
        /// </summary>
        public void DataStackClear()
        {
            if (this.dataStack == null)
                return;
            // Drops every pending snapshot. The stack object itself is kept for later pushes.
            this.dataStack.Clear();
        }
        #endregion

        #region System Messages
        /// <summary>
        /// Supported types of system messages.
        /// </summary>
        public enum SystemMesageType
        {
            NewerExtensionData = 0
        }
        /// <summary>
        /// Available messages for selected language.
        /// </summary>
        /// <param name="Message">Type of system message</param>
        /// <returns>Selected message</returns>
        public string SystemMessage(SystemMesageType Message)
        {
            switch (Message)
            {
                case SystemMesageType.NewerExtensionData:
                    return SystemBase.Resources.Text("REXMessageNewerExtensionData");
            }
            // Message types that are not handled return an empty string.
            return "";
        }
        #endregion
        #region About and Help
        /// <summary>
        /// Calling help file for current extension.
        /// </summary>
        public void Help()
        {
            // -1 is passed as the context when no specific help topic is requested.
            this.Help(-1);
        }
        /// <summary>
        /// Calling help file for current extension.
        /// </summary>
        /// <param name="Context">Current Context ID</param>
        public void Help(long Context)
        {
            if (this.systemBase == null)
                return;
            this.systemBase.Modules.Help(this.ThisExtension.ThisApplication.Context2.Extension.Name, Context);
        }
        /// <summary>
        /// About dialog of current extension.
        /// </summary>
        public void About()
        {
            if (this.systemBase == null)
                return;
            string Description = this.ThisExtension.OnGetText("REX_ModuleDescription");
            // Falls back to the extension name when there is no description, as GetCaption does.
            if (Description == "" || Description == null)
                Description = this.ThisExtension.ThisApplication.Context2.Extension.Name;

            string UserLevel = this.ThisExtension.System.Level.ToString();
            if (LicenseCode() == 1)
                UserLevel = "LevelFree";

            // The About request is one tab-separated string: name, level, description, assembly
            // version, then the optional owner window handle and owner part.
            string Args = this.ThisExtension.ThisApplication.Context2.Extension.Name;
            Args += "\t" + UserLevel;
            Args += "\t" + Description;
            Args += "\t" + VersionFormatting.VersionText.GetAssemblyVersionText();

            IWin32Window OwnerWindow = this.ThisExtension.GetWindowForParent();
            if (OwnerWindow != null)
                Args += "\t" + OwnerWindow.Handle.ToString();

            switch (this.ThisExtension.ExtensionContext.Control.StandardOwner)
            {
                case REXExtensionContext.REXStandardOwner.RSA:
                    {
                        // For the RSA owner only an empty trailing field is added. For Other the
                        // owner text is added only when it is not empty.
                        Args += "\t";
                        break;
                    }
                case REXExtensionContext.REXStandardOwner.Other:
                    {
                        if (!string.IsNullOrEmpty(this.ThisExtension.ExtensionContext.Control.Owner))
                            Args += "\t" + this.ThisExtension.ExtensionContext.Control.Owner;
                        break;
                    }
            }

            this.systemBase.Modules.About(Args);
        }
        #endregion

        /// <summary>
        /// Get user's folder.
        /// </summary>
        /// <returns>Path as String</returns>
        public string UserFolder()
        {
            REXEnvironment env = new REXEnvironment("2010");
            return env.GetUserLocation();
        }
        /// <summary>
        /// Get caption.
        /// </summary>
        public string GetCaption(string Caption)
        {
            string Description = this.ThisExtension.OnGetText("REX_ModuleDescription");
            if (Description == "" || Description == null)
                Description = this.ThisExtension.ThisApplication.Context2.Extension.Name;

            string LevelStr = "";
            // The low-level suffix is added only when the licence code is not FreeVersion and the
            // level is below Level3.
            if (LicenseCode() != REXSystem.FreeVersion)
                if (this.Level != REXLevel.Level3)
                    LevelStr = this.SystemBase.Resources.Text("REXLevelLow");

            string CaptionString = "";
            // Example: description "Wall" and caption "Data" give "Wall - Data", followed by "
            // (<low-level text>)" when that applies.
            if (Caption != null && Caption != "")
                CaptionString = Description + " - " + Caption;
            else
                CaptionString = Description;

            if (LevelStr != "")
                CaptionString += " (" + LevelStr + ")";

            return CaptionString;
        }
        /// <summary>
        /// Set caption.
        /// </summary>
        public void SetCaption()
        {
            SetCaption("");
        }
        /// <summary>
        /// Set caption.
        /// </summary>
        public void SetCaption(string Caption)
        {
            // Without a form there is nothing to update, so the call does nothing.
            if (this.ThisExtension.GetForm() != null)
                this.ThisExtension.GetForm().Text = GetCaption(Caption);
        }

        #region Calling REX.Common public objects for System
        /// <summary>
        /// Provides access to the Units object 
        /// included in the REX.Common package for the current system.
        /// </summary>
        public REXUnits Units
        {
            get { return this.units; }
        }
        /// <summary>
        /// Provides access to the REXPreferences object 
        /// included in the REX.Common package for the current system.
        /// </summary>
        public REXPreferences Preferences
        {
            get { return this.preferences; }
        }
        /// <summary>
        /// Provides access to the REXManager object 
        /// included in the REX.Common package for the current system.
        /// </summary>
        public REXManager Manager
        {
            get { return this.manager; }
        }
        /// <summary>
        /// Provides access to the Regional Settings object 
        /// included in the REX.Common package for the current system.
        /// </summary>
        public REXRegionalSettings RegionalSettings
        {
            get { return this.regionalSettings; }
        }
        /// <summary>
        /// Provides a direct access to a REX.Common.IREXSystem interface 
        /// included in the REX.Common package for the current system.
        /// </summary>
        public Autodesk.REX.Common.IREXSystem SystemBase
        {
            get { return this.systemBase; }
        }
        #endregion
    }
}
