/*
 * A WinForms panel that edits the main-bar settings of a slab opening: bar counts, a bar shape,
 * three spacings and four cover values. SetDialog pulls values from the extension's data store,
 * fills unset (-1) fields with defaults, sets limits and units, and loads the controls. The change
 * handlers track the chosen spacing items in three fields. SetData writes everything back to the
 * same store. On Revit hosts the three spacing combos run as plain text boxes (textBoxMode), which
 * changes how values are read and written throughout.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.REX.Controls;
using REX.Common;
using REX.DReinfSlabOpening.Properties;
using REX.DReinfSlabOpening;
using App.Coverage;
using EditBoxSupport;
namespace REX.DReinfSlabOpening.Resources.Dialogs
{
   public class UserControl2MainBars : REXExtensionControl
   {
      #region start_controls;
private System.ComponentModel.IContainer components;
private EditBox editBox1;
private GroupBox groupBox1;
private Label label2;
private ComboBox comboBox2;
private Label label4;
private Label label31;
private Label label30;
private Label label12;
private Label label29;
private Label label19;
private Label label17;
private NumericUpDown NofBars2;
private NumericUpDown NofBars1;
private Label label11;
private Label label1;
private ComboBox comboBox1;
private Label label9;
private Label label18;
private Label label16;
private EditBox editBox6;
private Label label22;
private Label label13;
private Label label14;
private Label label5;
private REXComboBox editBox2;
private EditBox editBox3;
private Label label7;
private Label label10;
private Label label8;
private GroupBox groupBox2;
private Label label20;
private Label label28;
private Label label27;
private Label label21;
private Label label26;
private Label label25;
private Label label15;
private Label label24;
private Label label23;
private Label label6;
private EditBox editBox5;
private Label label35;
private Label label33;
private Label label38;
private Label label34;
private Label label37;
private Label label36;
private Label label32;
private REXComboBox editBox8;
private REXComboBox editBox7;
private EditBox editBox4;
private System.Windows.Forms.PictureBox pictureBox1;
#endregion;

      #region start_declarations;
/// <summary>
/// Index of the shape in comboBox1; LoadShapes sets it, the comboBox1 handler updates it, and
/// SetData stores it as ShapeId.
/// </summary>
private int selectedShapeIndex=0;
/// <summary>
/// Reset to 0 in LoadShapes and written back by SetData as ProfileCode.
/// </summary>
private int profileIndex=0;
/// <summary>
/// Spacing item for editBox2. It is set by the combo or text handlers, overwritten from the store
/// at the end of SetDialog, and written back by SetData. The secondary and tertiary fields do the
/// same for editBox7 and editBox8.
/// </summary>
private Coverage2 primaryItem;
private Coverage2 secondaryItem;
private Coverage2 tertiaryItem;
/// <summary>
/// True only when SetDialog finds a Revit host; it picks the inner EditBox or the whole combo as
/// the DFM target.
/// </summary>
private bool textBoxMode=false;
private SlabOpeningExtension.SlabOpeningData data;
/// <summary>
/// Holds eight slots. Slots 0 and 2 to 5 map to real boxes; slots 1, 6 and 7 are unnamed
/// placeholder EditBoxes.
/// </summary>
private EditBoxGroup editBoxes;
/// <summary>
/// Multiplies the length constants below; for example, 9.0 times this factor is about 0.0295 in
/// base units.
/// </summary>
private double mmToFeet=0.003280969067023636;
#endregion;
 public UserControl2MainBars(REXExtension Ext) : base(Ext)
   {
      #region start_constructor;
InitializeComponent();
#endregion;
// Right-aligns the text part of the three spacing combos, whichever mode SetDialog later picks.
this.editBox2.EditBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
this.editBox7.EditBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
this.editBox8.EditBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;

   }
   
      #region start_methods;
public void SetLayout()
{
}
/// <summary>
/// Must run before SetData, because it sets data and editBoxes, which every other method reads.
/// </summary>
public void SetDialog()
{
ReinforcementExtension.SlabOpeningExtension extension=(ReinforcementExtension.SlabOpeningExtension)this.ThisExtension;
data=extension.GetDataStore();
// Slot 0 is registered first because LoadShapes, through the comboBox1 handler and FillSubCombo,
// writes the bar diameter into slot 0.
editBoxes=new EditBoxGroup(extension,8,extension.ThisApplication.Context2.Product.Type);
editBoxes.Register(0,editBox1);
EditBox tmpBox0=new EditBox();
tmpBox0.Name="tmp0";
editBoxes.Register(1,tmpBox0);

// In text-box mode the DFM unit and minimum go on the inner EditBox; otherwise they go on the
// combo itself. Reads and writes later must use the same target.
if (extension.ThisApplication.Context2.Product.Type==Autodesk.REX.Common.REXInterfaceType.Revit)
{
textBoxMode=true;
editBox2.TextBoxMode=true;
editBox7.TextBoxMode=true;
editBox8.TextBoxMode=true;
editBox2.Size=new System.Drawing.Size(85,21);
editBox7.Size=new System.Drawing.Size(85,21);
editBox8.Size=new System.Drawing.Size(85,21);
ThisExtension.DFM.AddUnitObject(editBox2.EditBox,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.AddUnitObject(editBox7.EditBox,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.AddUnitObject(editBox8.EditBox,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.SetBaseMinValue(editBox2.EditBox,true,9.0*mmToFeet);
ThisExtension.DFM.SetBaseMinValue(editBox7.EditBox,true,9.0*mmToFeet);
ThisExtension.DFM.SetBaseMinValue(editBox8.EditBox,true,9.0*mmToFeet);
}
else
{
editBox2.TextBoxMode=false;
editBox7.TextBoxMode=false;
editBox8.TextBoxMode=false;
editBox2.Size=new System.Drawing.Size(127,21);
editBox7.Size=new System.Drawing.Size(127,21);
editBox8.Size=new System.Drawing.Size(127,21);
ThisExtension.DFM.AddUnitObject(editBox2,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.AddUnitObject(editBox7,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.AddUnitObject(editBox8,REXUnits.EnumUnits.Dimensions_SectionDim,1);
ThisExtension.DFM.SetBaseMinValue(editBox2,true,9.0*mmToFeet);
ThisExtension.DFM.SetBaseMinValue(editBox7,true,9.0*mmToFeet);
ThisExtension.DFM.SetBaseMinValue(editBox8,true,9.0*mmToFeet);
}
editBoxes.Register(2,editBox3);
editBoxes.Register(3,editBox4);
editBoxes.Register(4,editBox5);
editBoxes.Register(5,editBox6);
EditBox tmpBox6=new EditBox();
tmpBox6.Name="tmp6";
editBoxes.Register(6,tmpBox6);
EditBox tmpBox7=new EditBox();
tmpBox7.Name="tmp7";
editBoxes.Register(7,tmpBox7);
this.editBox1.Enabled=false;
// Placed after the data store and slot 0 are ready, since setting comboBox1.SelectedIndex fires
// its handler.
LoadShapes();
// -1 marks a value never set; each one gets a default here before it reaches a control.
if (data.BarCount==-1) data.BarCount=2;
if (data.BarSize==-1) data.BarSize=2;
if (data.SpacingA==-1.0) data.SpacingA=30.00*mmToFeet;
if (data.SpacingB==-1.0) data.SpacingB=30.00*mmToFeet;
if (data.SpacingC==-1.0) data.SpacingC=30.00*mmToFeet;
// CoverA and CoverB take raw values, matching the raw minimum of 10 on slots 2 and 3, while CoverC
// and CoverD are scaled by the factor.
if (data.CoverA==-1.0) data.CoverA=50.00;
if (data.CoverB==-1.0) data.CoverB=50.00;
if (data.CoverC==-1.0) data.CoverC=200.00*mmToFeet;
if (data.CoverD==-1.0) data.CoverD=200.00*mmToFeet;
NofBars1.Minimum=new decimal(1);
NofBars1.Maximum=new decimal(20);
NofBars2.Minimum=new decimal(1);
NofBars2.Maximum=new decimal(20);
editBoxes.SetMinValue(4,true,49.00*mmToFeet); 
editBoxes.SetMinValue(5,true,49.00*mmToFeet);
editBoxes.SetMinValue(2,true,10.00); 
editBoxes.SetMinValue(3,true,10.00);
NofBars1.Value=data.BarCount;
NofBars2.Value=data.BarSize;
if (textBoxMode)
{
ThisExtension.DFM.SetDataBase(editBox2.EditBox,data.SpacingA);
ThisExtension.DFM.SetDataBase(editBox7.EditBox,data.SpacingB);
ThisExtension.DFM.SetDataBase(editBox8.EditBox,data.SpacingC);
}
else
{
// FillComboBox returning false means no list entry was chosen, so the stored spacing is shown as a
// typed value.
if (!data.FillComboBox(editBox2,data.Lists.Items(),data.PrimaryItem)) ThisExtension.DFM.SetDataBase(editBox2,data.SpacingA);
if (!data.FillComboBox(editBox7,data.Lists.Items(),data.SecondaryItem)) ThisExtension.DFM.SetDataBase(editBox7,data.SpacingB);
if (!data.FillComboBox(editBox8,data.Lists.Items(),data.TertiaryItem)) ThisExtension.DFM.SetDataBase(editBox8,data.SpacingC);
}
editBoxes.SetValue(2,data.CoverA); 
editBoxes.SetValue(3,data.CoverB);
editBoxes.SetValue(4,data.CoverC); 
editBoxes.SetValue(5,data.CoverD);
int sectType=(int)data.Geometry.SectType;
if (sectType==1) pictureBox1.BackgroundImage=REX.DReinfSlabOpening.Properties.Resources.BmpRectMain1;
else pictureBox1.BackgroundImage=REX.DReinfSlabOpening.Properties.Resources.BmpCircMain1;
// Runs after the combos are filled so that items set by change events during filling are replaced
// with the stored ones.
this.primaryItem=data.PrimaryItem;
this.secondaryItem=data.SecondaryItem;
this.tertiaryItem=data.TertiaryItem;
}
/// <summary>
/// Lists every bar group by name. It then picks the stored label, or ShapeId if the label is not
/// found. An index out of range falls back to 0: with 3 entries and ShapeId 5, entry 0 is selected.
/// </summary>
private void LoadShapes()
{
int i=0;
this.comboBox1.Items.Clear();
for (i=0;i<data.Lists.BarCount();i++) this.comboBox1.Items.Add(data.Lists.GetBar(i).GetName());
this.selectedShapeIndex=data.FindItemIndex(data.ShapeLabel,this.comboBox1);
this.profileIndex=0;
this.selectedShapeIndex=(-1==this.selectedShapeIndex) ? data.ShapeId:this.selectedShapeIndex;
this.profileIndex=(-1==this.profileIndex) ? data.ProfileCode:this.profileIndex;
if (this.selectedShapeIndex>=this.comboBox1.Items.Count || this.selectedShapeIndex<0) this.selectedShapeIndex=0;
this.comboBox1.SelectedIndex=this.selectedShapeIndex;
this.comboBox2.Enabled=false;
this.comboBox2.BackColor=System.Drawing.SystemColors.Window;
}
/// <summary>
/// Spacings come from the DFM in text-box mode, but from each item's Distance in combo mode. A null
/// item there leaves the old spacing unchanged.
/// </summary>
public void SetData()
{
data.ShapeId=this.selectedShapeIndex;
data.ShapeLabel=this.comboBox1.Text;
data.ShapeWidth=editBoxes.GetValue(0);
data.ProfileCode=this.profileIndex;
if (textBoxMode)
{
data.SpacingA=ThisExtension.DFM.GetDataBase(editBox2.EditBox);
data.SpacingB=ThisExtension.DFM.GetDataBase(editBox7.EditBox);
data.SpacingC=ThisExtension.DFM.GetDataBase(editBox8.EditBox);
}
else
{
if (primaryItem!=null) data.SpacingA=primaryItem.Distance;
if (secondaryItem!=null) data.SpacingB=secondaryItem.Distance; 
if (tertiaryItem!=null) data.SpacingC=tertiaryItem.Distance; 
}
// List positions of the three items go to PrimaryItemIndex, ExtraLimit and TertiaryCode.
data.PrimaryItemIndex=GetItemIndex(primaryItem);
data.ExtraLimit=GetItemIndex(secondaryItem);
data.TertiaryCode=GetItemIndex(tertiaryItem);
data.PrimaryItem=primaryItem;
data.SecondaryItem=secondaryItem;
data.TertiaryItem=tertiaryItem;
if (!textBoxMode)
{
if (primaryItem!=null) data.PrimaryName=primaryItem.GetName();
if (secondaryItem!=null) data.SecondaryName=secondaryItem.GetName();
if (tertiaryItem!=null) data.TertiaryName=tertiaryItem.GetName();
}
data.CoverA=editBoxes.GetValue(2);
data.CoverB=editBoxes.GetValue(3);
data.CoverC=editBoxes.GetValue(4);
data.CoverD=editBoxes.GetValue(5);
data.BarCount=(int)NofBars1.Value;
data.BarSize=(int)NofBars2.Value;
}
/// <summary>
/// Fills target with the items of the bar group at source's index and writes that group's diameter
/// into editBoxes slot editBoxIndex. An empty bar list writes 0.0. An out-of-range selectedIndex
/// becomes 0, and nothing is selected if target stays empty.
/// </summary>
private void FillSubCombo(System.Windows.Forms.ComboBox source,System.Windows.Forms.ComboBox target,int selectedIndex,int editBoxIndex)
{
int index=source.SelectedIndex;
target.Items.Clear();
if (index>=0)
{
double value=0.0;
if (data.Lists.BarCount()>0)
{
BarDiameterGroup group=data.Lists.GetBar(index);
value=group.GetDiameter();
for (int j=0;j<group.GetItemCount();j++) target.Items.Add(group.GetItem(j).GetBar().GetName());
}
editBoxes.SetValue(editBoxIndex,value);
if (selectedIndex<0 || selectedIndex>=target.Items.Count) selectedIndex=0;
if (target.Items.Count>0) target.SelectedIndex=selectedIndex;
}
}
private int GetItemIndex(Coverage2 item)
{
return data.Lists.IndexOfItem(item);
}
/// <summary>
/// A negative index, as after Items.Clear, is ignored so FillSubCombo never runs without a
/// selection.
/// </summary>
private void comboBox1_SelectedIndexChanged(object sender,System.EventArgs e)
{
if (this.comboBox1.SelectedIndex>=0)
   {
   this.selectedShapeIndex=this.comboBox1.SelectedIndex;
   FillSubCombo(comboBox1,comboBox2,0,0);
   }
}
/// <summary>
/// In combo mode, the selected position is used directly as the position in data.Lists.
/// </summary>
private void editBox2_SelectedIndexChanged(object sender,System.EventArgs e)
{
if (!editBox2.TextBoxMode && editBox2.SelectedIndex>=0)
   {
   primaryItem=data.Lists.GetItem(editBox2.SelectedIndex);
   }
}
/// <summary>
/// Values of 0.0001 or less are ignored, so an empty or zero entry keeps the last item. A larger
/// value becomes an unnamed Coverage2 that carries only that distance.
/// </summary>
private void editBox2_TextChanged(object sender,System.EventArgs e)
{
double value;
if (textBoxMode)
{
value=ThisExtension.DFM.GetDataBase(editBox2.EditBox);
if (value>0.0001)
   {
   primaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox2.EditBox));
   }
}
else
{
value=ThisExtension.DFM.GetDataBase(editBox2);
if (value>0.0001)
   {
   primaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox2));
   }
}
}
/// <summary>
/// Same as editBox2_SelectedIndexChanged, but for the secondary item.
/// </summary>
private void editBox7_SelectedIndexChanged(object sender,System.EventArgs e)
{
if (!editBox7.TextBoxMode && editBox7.SelectedIndex>=0)
   {
   secondaryItem=data.Lists.GetItem(editBox7.SelectedIndex);
   }
}
/// <summary>
/// Same threshold and unnamed-item rule as editBox2_TextChanged, but for the secondary item.
/// </summary>
private void editBox7_TextChanged(object sender,System.EventArgs e)
{
double value;
if (textBoxMode)
{
value=ThisExtension.DFM.GetDataBase(editBox7.EditBox);
if (value>0.0001)
   {
   secondaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox7.EditBox));
   }
}
else
{
value=ThisExtension.DFM.GetDataBase(editBox7);
if (value>0.0001)
   {
   secondaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox7));
   }
}
}
/// <summary>
/// Same as editBox2_SelectedIndexChanged, but for the tertiary item.
/// </summary>
private void editBox8_SelectedIndexChanged(object sender,System.EventArgs e)
{
if (!editBox8.TextBoxMode && editBox8.SelectedIndex>=0)
   {
   tertiaryItem=data.Lists.GetItem(editBox8.SelectedIndex);
   }
}
/// <summary>
/// Same threshold and unnamed-item rule as editBox2_TextChanged, but for the tertiary item.
/// </summary>
private void editBox8_TextChanged(object sender,System.EventArgs e)
{
double value;
if (textBoxMode)
{
value=ThisExtension.DFM.GetDataBase(editBox8.EditBox);
if (value>0.0001)
   {
   tertiaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox8.EditBox));
   }
}
else
{
value=ThisExtension.DFM.GetDataBase(editBox8);
if (value>0.0001)
   {
   tertiaryItem=new Coverage2("",ThisExtension.DFM.GetDataBase(editBox8));
   }
}
}protected override void Dispose(bool disposing)
      {
if (disposing)
components?.Dispose();
base.Dispose(disposing);
            }
/// <summary>
/// Builds the controls, places them in two group boxes next to the picture, and applies localized
/// layout from resources. It also wires comboBox1 and the three spacing combos to their handlers,
/// so those handlers can fire as soon as SetDialog changes values.
/// </summary>
private void InitializeComponent()
         {
System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(UserControl2MainBars));
this.label2=new System.Windows.Forms.Label();
this.comboBox2=new System.Windows.Forms.ComboBox();
this.label4=new System.Windows.Forms.Label();
this.editBox1=new Autodesk.REX.Controls.CREXEditbox.EditBox();
this.groupBox1=new System.Windows.Forms.GroupBox();
this.label31=new System.Windows.Forms.Label();
this.label30=new System.Windows.Forms.Label();
this.label12=new System.Windows.Forms.Label();
this.label29=new System.Windows.Forms.Label();
this.label19=new System.Windows.Forms.Label();
this.label17=new System.Windows.Forms.Label();
this.NofBars2=new System.Windows.Forms.NumericUpDown();
this.NofBars1=new System.Windows.Forms.NumericUpDown();
this.label11=new System.Windows.Forms.Label();
this.label1=new System.Windows.Forms.Label();
this.comboBox1=new System.Windows.Forms.ComboBox();
this.label9=new System.Windows.Forms.Label();
this.label18=new System.Windows.Forms.Label();
this.label16=new System.Windows.Forms.Label();
this.editBox6=new Autodesk.REX.Controls.CREXEditbox.EditBox();
this.label22=new System.Windows.Forms.Label();
this.label13=new System.Windows.Forms.Label();
this.label14=new System.Windows.Forms.Label();
this.label5=new System.Windows.Forms.Label();
this.editBox2=new Autodesk.REX.Controls.REXComboBox();
this.editBox3=new Autodesk.REX.Controls.CREXEditbox.EditBox();
this.label7=new System.Windows.Forms.Label();
this.label10=new System.Windows.Forms.Label();
this.label8=new System.Windows.Forms.Label();
this.groupBox2=new System.Windows.Forms.GroupBox();
this.label20=new System.Windows.Forms.Label();
this.label28=new System.Windows.Forms.Label();
this.label27=new System.Windows.Forms.Label();
this.label21=new System.Windows.Forms.Label();
this.label26=new System.Windows.Forms.Label();
this.label25=new System.Windows.Forms.Label();
this.label15=new System.Windows.Forms.Label();
this.label24=new System.Windows.Forms.Label();
this.label23=new System.Windows.Forms.Label();
this.label6=new System.Windows.Forms.Label();
this.editBox5=new Autodesk.REX.Controls.CREXEditbox.EditBox();
this.label35=new System.Windows.Forms.Label();
this.label33=new System.Windows.Forms.Label();
this.label38=new System.Windows.Forms.Label();
this.label34=new System.Windows.Forms.Label();
this.label37=new System.Windows.Forms.Label();
this.label36=new System.Windows.Forms.Label();
this.label32=new System.Windows.Forms.Label();
this.editBox8=new Autodesk.REX.Controls.REXComboBox();
this.editBox7=new Autodesk.REX.Controls.REXComboBox();
this.editBox4=new Autodesk.REX.Controls.CREXEditbox.EditBox();
this.pictureBox1=new System.Windows.Forms.PictureBox();
this.groupBox1.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.NofBars2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.NofBars1)).BeginInit();
this.groupBox2.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
this.SuspendLayout();
resources.ApplyResources(this.label2,"label2");
this.label2.Name="label2";
this.comboBox2.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBox2.FormattingEnabled=true;
resources.ApplyResources(this.comboBox2,"comboBox2");
this.comboBox2.Name="comboBox2";
this.comboBox2.TabStop=false;
resources.ApplyResources(this.label4,"label4");
this.label4.Name="label4";
this.editBox1.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox1.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox1.CorrectValue="";
this.editBox1.DataType=Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
this.editBox1.Epsilon=0D;
this.editBox1.InvalidCharacters="";
resources.ApplyResources(this.editBox1,"editBox1");
this.editBox1.Name="editBox1";
this.editBox1.OnDisableAction=Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
this.editBox1.RangeMax=0D;
this.editBox1.RangeMin=0D;
this.editBox1.RememberCorrect=false;
this.editBox1.RoundingFractional=Autodesk.REX.Controls.CREXEditbox.EFractialRound.Downwards;
this.editBox1.RoundingIncrement=0.01D;
this.editBox1.Separator=",";
this.editBox1.TabStop=false;
this.editBox1.Tag="UC_StructureDim";
this.groupBox1.Controls.Add(this.label31);
this.groupBox1.Controls.Add(this.label30);
this.groupBox1.Controls.Add(this.label12);
this.groupBox1.Controls.Add(this.label29);
this.groupBox1.Controls.Add(this.label19);
this.groupBox1.Controls.Add(this.label17);
this.groupBox1.Controls.Add(this.NofBars2);
this.groupBox1.Controls.Add(this.NofBars1);
this.groupBox1.Controls.Add(this.label11);
this.groupBox1.Controls.Add(this.editBox1);
this.groupBox1.Controls.Add(this.label2);
this.groupBox1.Controls.Add(this.label4);
this.groupBox1.Controls.Add(this.label1);
this.groupBox1.Controls.Add(this.comboBox2);
this.groupBox1.Controls.Add(this.comboBox1);
resources.ApplyResources(this.groupBox1,"groupBox1");
this.groupBox1.Name="groupBox1";
this.groupBox1.TabStop=false;
resources.ApplyResources(this.label31,"label31");
this.label31.Name="label31";
resources.ApplyResources(this.label30,"label30");
this.label30.Name="label30";
resources.ApplyResources(this.label12,"label12");
this.label12.Name="label12";
resources.ApplyResources(this.label29,"label29");
this.label29.Name="label29";
resources.ApplyResources(this.label19,"label19");
this.label19.Name="label19";
resources.ApplyResources(this.label17,"label17");
this.label17.Name="label17";
resources.ApplyResources(this.NofBars2,"NofBars2");
this.NofBars2.Name="NofBars2";
resources.ApplyResources(this.NofBars1,"NofBars1");
this.NofBars1.Name="NofBars1";
resources.ApplyResources(this.label11,"label11");
this.label11.Name="label11";
resources.ApplyResources(this.label1,"label1");
this.label1.Name="label1";
this.comboBox1.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBox1.FormattingEnabled=true;
resources.ApplyResources(this.comboBox1,"comboBox1");
this.comboBox1.Name="comboBox1";
this.comboBox1.SelectedIndexChanged+=new System.EventHandler(this.comboBox1_SelectedIndexChanged);
resources.ApplyResources(this.label9,"label9");
this.label9.Name="label9";
resources.ApplyResources(this.label18,"label18");
this.label18.Name="label18";
resources.ApplyResources(this.label16,"label16");
this.label16.Name="label16";
this.editBox6.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox6.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox6.CorrectValue="";
this.editBox6.DataType=Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
this.editBox6.Epsilon=0D;
this.editBox6.InvalidCharacters="";
resources.ApplyResources(this.editBox6,"editBox6");
this.editBox6.Name="editBox6";
this.editBox6.OnDisableAction=Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
this.editBox6.RangeMax=0D;
this.editBox6.RangeMin=0D;
this.editBox6.RememberCorrect=false;
this.editBox6.RoundingFractional=Autodesk.REX.Controls.CREXEditbox.EFractialRound.Downwards;
this.editBox6.RoundingIncrement=0.01D;
this.editBox6.Separator=",";
this.editBox6.Tag="UC_StructureDim";
resources.ApplyResources(this.label22,"label22");
this.label22.Name="label22";
resources.ApplyResources(this.label13,"label13");
this.label13.Name="label13";
resources.ApplyResources(this.label14,"label14");
this.label14.Name="label14";
resources.ApplyResources(this.label5,"label5");
this.label5.Name="label5";
this.editBox2.BackColor=System.Drawing.Color.LightCoral;
this.editBox2.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox2.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox2.Complex=false;
this.editBox2.ComplexSpaceSeparator=false;
this.editBox2.ComplexUnitOnEnd=false;
this.editBox2.CorrectValue="";
this.editBox2.DataType=Autodesk.REX.Controls.Common.EControlType.Number;
this.editBox2.DrawMode=System.Windows.Forms.DrawMode.OwnerDrawFixed;
this.editBox2.DropDownWidthLimit=400;
this.editBox2.Epsilon=0D;
this.editBox2.InvalidCharacters="";
resources.ApplyResources(this.editBox2,"editBox2");
this.editBox2.MaxTokens=0;
this.editBox2.MinTokens=0;
this.editBox2.Name="editBox2";
this.editBox2.OnDisableAction=Autodesk.REX.Controls.Common.EOnDisable.Hide;
this.editBox2.OriginalTextOnEnter=false;
this.editBox2.RangeMax=0D;
this.editBox2.RangeMin=0D;
this.editBox2.RememberCorrect=true;
this.editBox2.RoundingFractional=Autodesk.REX.Controls.Common.EFractialRound.Downwards;
this.editBox2.RoundingIncrement=0.01D;
this.editBox2.Separator=",";
this.editBox2.Tag="UC_StructureDim";
this.editBox2.TextBoxMode=false;
this.editBox2.SelectedIndexChanged+=new System.EventHandler(this.editBox2_SelectedIndexChanged);
this.editBox2.TextChanged+=new System.EventHandler(this.editBox2_TextChanged);
this.editBox3.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox3.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox3.CorrectValue="";
this.editBox3.DataType=Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
this.editBox3.Epsilon=0D;
this.editBox3.InvalidCharacters="";
resources.ApplyResources(this.editBox3,"editBox3");
this.editBox3.Name="editBox3";
this.editBox3.OnDisableAction=Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
this.editBox3.RangeMax=0D;
this.editBox3.RangeMin=0D;
this.editBox3.RememberCorrect=false;
this.editBox3.RoundingFractional=Autodesk.REX.Controls.CREXEditbox.EFractialRound.Downwards;
this.editBox3.RoundingIncrement=0.01D;
this.editBox3.Separator=",";
this.editBox3.Tag="UC_Coeff";
resources.ApplyResources(this.label7,"label7");
this.label7.Name="label7";
resources.ApplyResources(this.label10,"label10");
this.label10.Name="label10";
resources.ApplyResources(this.label8,"label8");
this.label8.Name="label8";
this.groupBox2.Controls.Add(this.editBox6);
this.groupBox2.Controls.Add(this.label20);
this.groupBox2.Controls.Add(this.label5);
this.groupBox2.Controls.Add(this.label28);
this.groupBox2.Controls.Add(this.label27);
this.groupBox2.Controls.Add(this.label21);
this.groupBox2.Controls.Add(this.label26);
this.groupBox2.Controls.Add(this.label9);
this.groupBox2.Controls.Add(this.label25);
this.groupBox2.Controls.Add(this.label15);
this.groupBox2.Controls.Add(this.label18);
this.groupBox2.Controls.Add(this.label24);
this.groupBox2.Controls.Add(this.label22);
this.groupBox2.Controls.Add(this.label23);
this.groupBox2.Controls.Add(this.label6);
this.groupBox2.Controls.Add(this.label16);
this.groupBox2.Controls.Add(this.label8);
this.groupBox2.Controls.Add(this.editBox5);
this.groupBox2.Controls.Add(this.label10);
this.groupBox2.Controls.Add(this.label35);
this.groupBox2.Controls.Add(this.label33);
this.groupBox2.Controls.Add(this.label38);
this.groupBox2.Controls.Add(this.label34);
this.groupBox2.Controls.Add(this.label37);
this.groupBox2.Controls.Add(this.label36);
this.groupBox2.Controls.Add(this.label32);
this.groupBox2.Controls.Add(this.label7);
this.groupBox2.Controls.Add(this.editBox3);
this.groupBox2.Controls.Add(this.editBox8);
this.groupBox2.Controls.Add(this.editBox7);
this.groupBox2.Controls.Add(this.editBox2);
this.groupBox2.Controls.Add(this.label14);
this.groupBox2.Controls.Add(this.label13);
this.groupBox2.Controls.Add(this.editBox4);
resources.ApplyResources(this.groupBox2,"groupBox2");
this.groupBox2.Name="groupBox2";
this.groupBox2.TabStop=false;
resources.ApplyResources(this.label20,"label20");
this.label20.Name="label20";
resources.ApplyResources(this.label28,"label28");
this.label28.Name="label28";
resources.ApplyResources(this.label27,"label27");
this.label27.Name="label27";
resources.ApplyResources(this.label21,"label21");
this.label21.Name="label21";
resources.ApplyResources(this.label26,"label26");
this.label26.Name="label26";
resources.ApplyResources(this.label25,"label25");
this.label25.Name="label25";
resources.ApplyResources(this.label15,"label15");
this.label15.Name="label15";
resources.ApplyResources(this.label24,"label24");
this.label24.Name="label24";
resources.ApplyResources(this.label23,"label23");
this.label23.Name="label23";
resources.ApplyResources(this.label6,"label6");
this.label6.Name="label6";
this.editBox5.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox5.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox5.CorrectValue="";
this.editBox5.DataType=Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
this.editBox5.Epsilon=0D;
this.editBox5.InvalidCharacters="";
resources.ApplyResources(this.editBox5,"editBox5");
this.editBox5.Name="editBox5";
this.editBox5.OnDisableAction=Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
this.editBox5.RangeMax=0D;
this.editBox5.RangeMin=0D;
this.editBox5.RememberCorrect=false;
this.editBox5.RoundingFractional=Autodesk.REX.Controls.CREXEditbox.EFractialRound.Downwards;
this.editBox5.RoundingIncrement=0.01D;
this.editBox5.Separator=",";
this.editBox5.Tag="UC_StructureDim";
resources.ApplyResources(this.label35,"label35");
this.label35.Name="label35";
resources.ApplyResources(this.label33,"label33");
this.label33.Name="label33";
resources.ApplyResources(this.label38,"label38");
this.label38.Name="label38";
resources.ApplyResources(this.label34,"label34");
this.label34.Name="label34";
resources.ApplyResources(this.label37,"label37");
this.label37.Name="label37";
resources.ApplyResources(this.label36,"label36");
this.label36.Name="label36";
resources.ApplyResources(this.label32,"label32");
this.label32.Name="label32";
this.editBox8.BackColor=System.Drawing.Color.LightCoral;
this.editBox8.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox8.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox8.Complex=false;
this.editBox8.ComplexSpaceSeparator=false;
this.editBox8.ComplexUnitOnEnd=false;
this.editBox8.CorrectValue=null;
this.editBox8.DataType=Autodesk.REX.Controls.Common.EControlType.Number;
this.editBox8.DrawMode=System.Windows.Forms.DrawMode.OwnerDrawFixed;
this.editBox8.DropDownWidthLimit=400;
this.editBox8.Epsilon=0D;
this.editBox8.InvalidCharacters="";
resources.ApplyResources(this.editBox8,"editBox8");
this.editBox8.MaxTokens=0;
this.editBox8.MinTokens=0;
this.editBox8.Name="editBox8";
this.editBox8.OnDisableAction=Autodesk.REX.Controls.Common.EOnDisable.Hide;
this.editBox8.OriginalTextOnEnter=false;
this.editBox8.RangeMax=0D;
this.editBox8.RangeMin=0D;
this.editBox8.RememberCorrect=true;
this.editBox8.RoundingFractional=Autodesk.REX.Controls.Common.EFractialRound.Downwards;
this.editBox8.RoundingIncrement=0.01D;
this.editBox8.Separator=",";
this.editBox8.Tag="UC_StructureDim";
this.editBox8.TextBoxMode=false;
this.editBox8.SelectedIndexChanged+=new System.EventHandler(this.editBox8_SelectedIndexChanged);
this.editBox8.TextChanged+=new System.EventHandler(this.editBox8_TextChanged);
this.editBox7.BackColor=System.Drawing.Color.LightCoral;
this.editBox7.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox7.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox7.Complex=false;
this.editBox7.ComplexSpaceSeparator=false;
this.editBox7.ComplexUnitOnEnd=false;
this.editBox7.CorrectValue="";
this.editBox7.DataType=Autodesk.REX.Controls.Common.EControlType.Number;
this.editBox7.DrawMode=System.Windows.Forms.DrawMode.OwnerDrawFixed;
this.editBox7.DropDownWidthLimit=400;
this.editBox7.Epsilon=0D;
this.editBox7.InvalidCharacters="";
resources.ApplyResources(this.editBox7,"editBox7");
this.editBox7.MaxTokens=0;
this.editBox7.MinTokens=0;
this.editBox7.Name="editBox7";
this.editBox7.OnDisableAction=Autodesk.REX.Controls.Common.EOnDisable.Hide;
this.editBox7.OriginalTextOnEnter=false;
this.editBox7.RangeMax=0D;
this.editBox7.RangeMin=0D;
this.editBox7.RememberCorrect=true;
this.editBox7.RoundingFractional=Autodesk.REX.Controls.Common.EFractialRound.Downwards;
this.editBox7.RoundingIncrement=0.01D;
this.editBox7.Separator=",";
this.editBox7.Tag="UC_StructureDim";
this.editBox7.TextBoxMode=false;
this.editBox7.SelectedIndexChanged+=new System.EventHandler(this.editBox7_SelectedIndexChanged);
this.editBox7.TextChanged+=new System.EventHandler(this.editBox7_TextChanged);
this.editBox4.ColorBackgroundDisabled=System.Drawing.SystemColors.Control;
this.editBox4.ColorBackgroundStandard=System.Drawing.SystemColors.Window;
this.editBox4.CorrectValue="";
this.editBox4.DataType=Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
this.editBox4.Epsilon=0D;
this.editBox4.InvalidCharacters="";
resources.ApplyResources(this.editBox4,"editBox4");
this.editBox4.Name="editBox4";
this.editBox4.OnDisableAction=Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
this.editBox4.RangeMax=0D;
this.editBox4.RangeMin=0D;
this.editBox4.RememberCorrect=false;
this.editBox4.RoundingFractional=Autodesk.REX.Controls.CREXEditbox.EFractialRound.Downwards;
this.editBox4.RoundingIncrement=0.01D;
this.editBox4.Separator=",";
this.editBox4.Tag="UC_Coeff";
this.pictureBox1.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
resources.ApplyResources(this.pictureBox1,"pictureBox1");
this.pictureBox1.Name="pictureBox1";
this.pictureBox1.TabStop=false;
resources.ApplyResources(this,"$this");
this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.groupBox2);
this.Controls.Add(this.pictureBox1);
this.Controls.Add(this.groupBox1);
this.Name="UserControl2MainBars";
this.groupBox1.ResumeLayout(false);
this.groupBox1.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.NofBars2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.NofBars1)).EndInit();
this.groupBox2.ResumeLayout(false);
this.groupBox2.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
this.ResumeLayout(false);
         }
#endregion;
   }
}
