/*
 * Wraps a single REXDrawingControl2D with a white background, no grid and selection analysis on.
 * GetDrawControl hands that same instance to callers, who draw into it. InitDrawing does nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.Common;
using REX.Common.Engine.Interfaces;
using static REX.Common.REXUnits;
using REX.Common.Engine;

namespace REX.DReinfSlabCorner.Resources.Dialogs
{
    public class SubControl : REXExtensionControl
    {
        private IContainer components;
        private REXDrawingControl2D rexDrawingControl2D1;

        public SubControl(REXExtension Ext)
            : base(Ext)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (SubControl));
            this.rexDrawingControl2D1 = new REXDrawingControl2D();
            this.SuspendLayout();
            this.rexDrawingControl2D1.AnalyzeSelection = true;
            this.rexDrawingControl2D1.BackColor = System.Drawing.Color.White;
            this.rexDrawingControl2D1.BorderStyle = BorderStyle.FixedSingle;
            this.rexDrawingControl2D1.DrawByLayer = false;
            this.rexDrawingControl2D1.DrawGrid = false;
            resources.ApplyResources(this.rexDrawingControl2D1, "rexDrawingControl2D1");
            this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";
            this.rexDrawingControl2D1.TransFreeze = false;
            this.rexDrawingControl2D1.ZoomFreeze = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add((Control) this.rexDrawingControl2D1);
            this.Name = nameof (SubControl);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the field itself, so changes made by the caller show in this control.
        /// </summary>
        public REXDrawingControl2D GetDrawControl()
        {
            return this.rexDrawingControl2D1;
        }

        public void InitDrawing()
        {
           
        }
    }
}
