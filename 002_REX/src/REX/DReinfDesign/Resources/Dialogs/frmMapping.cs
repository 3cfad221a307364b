/*
 * Lets the user map each design bar diameter to one of the bar diameters available in Robot.
 * SetDialog fills the grid: the first column shows RobotSettings.REXdiams in millimetres, and the
 * combo column offers the slab bar diameters of the active beam, footing or column steel, with a
 * match preselected for each row. SetData reads the combo column back, converts it to metres and
 * rebuilds ROBOTdiams with one entry per row in grid order. Apply calls SetData and then closes,
 * while Close writes nothing back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Common;
using butl;
using bbm;
using bcl;
using RobotReinforcementExtension;

namespace REX.DReinfDesign.Resources.Dialogs
{
	/// <summary>
	/// Dialog mapping the design bar diameters to the Robot bar diameters
	/// </summary>
	public class frmMapping : REX.Common.REXExtensionForm
	{
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.DataGridView dgvDiameters;
        private System.Windows.Forms.LinkLabel Help;
        private System.Windows.Forms.DataGridViewTextBoxColumn colREXDiam;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbDiameters;
        private RobotDesignExtension oApp;
        #endregion

		#region Constructors / Destructors
		/// <summary>
		/// Initializes a new instance of the frmMapping class.
		/// </summary>
		/// <param name="Ext">The extension.</param>
		public frmMapping (REXExtension Ext ) : base (Ext)
		{
			Icon = Ext.GetIcon ();
            // SetDialog uses oApp to find the active element whose steel supplies the Robot
            // diameters.
            oApp = (RobotDesignExtension)Ext;
			InitializeComponent ();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapping));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.dgvDiameters = new System.Windows.Forms.DataGridView();
            this.Help = new System.Windows.Forms.LinkLabel();
            this.colREXDiam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbDiameters = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiameters)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // ButtonApply
            // 
            resources.ApplyResources(this.ButtonApply, "ButtonApply");
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.Btn_Apply_Click);
            // 
            // dgvDiameters
            // 
            this.dgvDiameters.AllowUserToAddRows = false;
            this.dgvDiameters.AllowUserToDeleteRows = false;
            this.dgvDiameters.AllowUserToResizeColumns = false;
            this.dgvDiameters.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDiameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDiameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDiameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colREXDiam,
            this.cmbDiameters});
            resources.ApplyResources(this.dgvDiameters, "dgvDiameters");
            this.dgvDiameters.Name = "dgvDiameters";
            // 
            // Help
            // 
            resources.ApplyResources(this.Help, "Help");
            this.Help.Name = "Help";
            this.Help.TabStop = true;
            this.Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Help_LinkClicked);
            // 
            // colREXDiam
            // 
            this.colREXDiam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colREXDiam, "colREXDiam");
            this.colREXDiam.MaxInputLength = 5;
            this.colREXDiam.Name = "colREXDiam";
            this.colREXDiam.ReadOnly = true;
            this.colREXDiam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cmbDiameters
            // 
            this.cmbDiameters.AutoComplete = false;
            this.cmbDiameters.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.cmbDiameters, "colRobotDiam");
            this.cmbDiameters.Name = "colRobotDiam";
            this.cmbDiameters.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // frmMapping
            // 
            this.AcceptButton = this.ButtonApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonClose;
            this.Controls.Add(this.Help);
            this.Controls.Add(this.dgvDiameters);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMapping";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region Dialog handlers
        /// <summary>
        /// SetDialog
        /// </summary>
        public void SetDialog()
        {
            DesignData aExtX = ( DesignData )ThisExtension.GetData();

            List<double> diameters = aExtX.RobotData.RobotSettings.REXdiams;
            // Rows are cleared first so that row i always holds diameters[i], and SetData then
            // rebuilds ROBOTdiams in that same row order.
            dgvDiameters.Rows.Clear();
            if (diameters.Count > 0)
            {
                for (int i = 0; i < diameters.Count; i++)
                {
                    dgvDiameters.Rows.Add();
                    // Values are held in metres and shown in millimetres with up to three
                    // decimals, so 0.012 is shown as "12" and 0.0125 as "12.5".
                    dgvDiameters[0, i].Value = ( diameters[i] * 1000 ).ToString("#.###");
                }
                RCSteel rSteel;
                // Beam and Footing are handled explicitly, and any other requested kind takes the
                // steel of the active column.
                switch (oApp.RequestedProjectType)
                {
                    case ElementKind.Beam:
                        rSteel = (RCSteel)( (IRCBeam)oApp.FindActiveBeam() ).Steel;
                        break;
                    case ElementKind.Footing:
                        rSteel = (RCSteel)( (bsf.IRCFoot)oApp.FindActiveFooting() ).Steel;
                        break;
                    default:
                        rSteel = (RCSteel)( (IRCColumn)oApp.FindActiveColumn() ).Steel;
                        break;
                }
                butl.RCBarDiameters rBarDiameters = rSteel.get_BarDiameters( IRCSteelType.rcssSlab );
                List<double> cleanBarDiameters = new List<double>();
                foreach (double d in rBarDiameters)
                {
                    cmbDiameters.Items.Add((d * 1000).ToString("#.###"));
                    cleanBarDiameters.Add(d);
                }


                if (diameters.Count > 0)
                {
                    for (int i = 0; i < diameters.Count; i++)
                    {
                        if (cleanBarDiameters.Count > 0)
                        {
                            // Scanning from the last Robot diameter down, the first one that is
                            // within 0.3 mm of the design value or smaller than it is chosen, and
                            // index 0 is taken if none qualifies. With Robot diameters 10, 12 and
                            // 16 mm and a design value of 14 mm, 16 is skipped and 12 is chosen.
                            for (int j = cleanBarDiameters.Count - 1; j >= 0; j--)
                            {
                                if (( System.Math.Abs( diameters[i] - cleanBarDiameters[j] ) < 0.0003 ) || ( cleanBarDiameters[j] < diameters[i] || j == 0 ))
                                {
                                    dgvDiameters[1, i].Value = ( cleanBarDiameters[j] * 1000 ).ToString("#.###");
                                    break;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// SetData
        /// </summary>
        public void SetData()
        {
            DesignData aExtX = ( DesignData )ThisExtension.GetData();

            aExtX.RobotData.RobotSettings.ROBOTdiams.Clear();
            for (int i = 0; i < dgvDiameters.Rows.Count; i++)
            {
                double D = 0;
                // The current culture's decimal separator is read from how 2.4 formats, and the
                // cell text is rewritten to use it so that TryParse, which also uses the current
                // culture, can read it. For example, "12.5" becomes "12,5" under a comma culture.
                string a = (2.4).ToString();
                string point = a.Substring(1, 1);
                string StringValue = System.Convert.ToString(dgvDiameters[1, i].Value);
                if (point == ".")
                {
                    StringValue = StringValue.Replace(',', '.');
                }
                else if (point == ",")
                {
                    StringValue = StringValue.Replace('.', ',');
                }
                // A cell with no selection or with unparsable text leaves D at 0, so that row adds
                // 0 to ROBOTdiams.
                double.TryParse(StringValue, out D);
                // Dividing by 1000 turns the millimetre text back into metres, the unit that
                // SetDialog assumes when it displays REXdiams.
                aExtX.RobotData.RobotSettings.ROBOTdiams.Add(D / 1000.0);
            }

        }
        #endregion

        #region Button events
        #region Button Apply
        void Btn_Apply_Click(object sender, System.EventArgs e)
        {
            SetData();
            Close();
        }
        #endregion

        #region Button Close
        /// <summary>
        /// Close is also bound to Escape through CancelButton, and it leaves ROBOTdiams untouched.
        /// </summary>
        void Btn_Close_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion
        #endregion

        void Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Showing help is left to the extension, which receives an rhUserHelp command.
            REXCommand aCmd = new REXCommand(REXCommandType.rhUserHelp);
            ThisExtension.Command(ref aCmd);
        }
    }                     //class frmMapping
}
