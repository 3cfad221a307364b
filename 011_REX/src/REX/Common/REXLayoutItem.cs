/*
 * Describes one toolbox entry: either a group that becomes a tab, or a layout carrying option
 * bits, dialog and view controls, an image and the name of its group. Every constructor chains
 * into the last one. That constructor sets defaults (visible, no layout image, first tab page) and
 * records the controls' sizes as they are at construction.
 */
using System.Collections.Generic;

namespace REX.Common
{
	public class REXLayoutItem
	{
		/// <summary>
		/// REXLayout turns Group entries into toolbox tabs and Layout entries into items.
		/// </summary>
		public enum LayoutType
		{
			Group  = 1,
			Layout = 2
		}

		/// <summary>
		/// Commands a layout offers, in the option bits above the parts of the layout
		/// (REXUI.SetupOptions); All is every part and every command.
		/// </summary>
		[System.Flags]
		public enum LayoutOptions : long
		{
			MenuFile = 0x20000,
			Update = 0x40000,
			ExtrasSettings = 0x80000,
			/// <summary>
			/// 0xFFFFF is bits 0 to 19 (1048575); the three commands above are bits 17, 18 and 19.
			/// </summary>
			All = 0xFFFFF
		}
		
		public bool Visible;
		public string GroupName;
		public string Name;
		public string Description;
		public long Options;
		/// <summary>
		/// -1 means no picture is taken from the UI's large image list.
		/// </summary>
		public int ImageIndex;
		public System.Drawing.Image LayoutImage;
        public LayoutType Type;
		public System.Windows.Forms.Control Dialog;
		public System.Windows.Forms.Control View;
		public List<string> DisableCommands = new List<string>();
		public int ActiveTabPage;
		/// <summary>
		/// Size of Dialog when the entry was built, or Size.Empty (0,0) without one; later resizing
		/// does not change it.
		/// </summary>
		private System.Drawing.Size DefSizeDialog;
		private System.Drawing.Size DefSizeView;

		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description)
			: this(Type, Name, GroupName, Description, 0, null, null, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, long Options)
			: this(Type, Name, GroupName, Description, Options, null, null, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, REXUI.SetupOptions Options)
			: this(Type, Name, GroupName, Description, (long)Options, null, null, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, long Options, System.Windows.Forms.Control Dialog)
			: this(Type, Name, GroupName, Description, Options, Dialog, null, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, REXUI.SetupOptions Options, System.Windows.Forms.Control Dialog)
			: this(Type, Name, GroupName, Description, (long)Options, Dialog, null, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, long Options, System.Windows.Forms.Control Dialog, System.Windows.Forms.Control View)
			: this(Type, Name, GroupName, Description, Options, Dialog, View, -1)
		{}
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, REXUI.SetupOptions Options, System.Windows.Forms.Control Dialog, System.Windows.Forms.Control View)
			: this(Type, Name, GroupName, Description, (long)Options, Dialog, View, -1)
		{}
		/// <summary>
		/// The image is set after the chained constructor runs, because that constructor resets
		/// LayoutImage to null.
		/// </summary>
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, long Options, System.Windows.Forms.Control Dialog, System.Windows.Forms.Control View, System.Drawing.Image LayoutImage)
			: this(Type, Name, GroupName, Description, Options, Dialog, View, -1)
		{ this.LayoutImage = LayoutImage; }
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, REXUI.SetupOptions Options, System.Windows.Forms.Control Dialog, System.Windows.Forms.Control View, System.Drawing.Image LayoutImage)
			: this(Type, Name, GroupName, Description, (long)Options, Dialog, View, -1)
		{ this.LayoutImage = LayoutImage; }
		/// <summary>
		/// Every other constructor passes -1 here, so only a direct call sets an image index.
		/// </summary>
		public REXLayoutItem(LayoutType Type, string Name, string GroupName, string Description, long Options, System.Windows.Forms.Control Dialog, System.Windows.Forms.Control View, int ImageIndex)
		{
			this.Name = Name;
			this.GroupName = GroupName;
			this.Description = Description;
			this.Options = Options;
			this.Dialog = Dialog;
			this.View = View;
			this.ImageIndex = ImageIndex;
            this.Type = Type;
            this.Visible = true;
            this.LayoutImage = null;
            if (this.Dialog != null)
            {
                this.DefSizeDialog = this.Dialog.Size;
            }
            if (this.View != null)
            {
                this.DefSizeView = this.View.Size;
            }
            this.ActiveTabPage = 0;
        }
		
		public System.Drawing.Size DefaultDialogSize{ get => DefSizeDialog; }
		public System.Drawing.Size DefaultViewSize{ get => DefSizeView; }
	}
}
