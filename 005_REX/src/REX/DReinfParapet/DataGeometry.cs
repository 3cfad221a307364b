/*
 * Holds the dimensions and shape type of a parapet cross-section as public fields. Clear zeroes
 * every dimension and sets the type to Null. SetDefault then fills only the dimensions that are
 * zero or negative. Save and Load use one fixed binary order: an Int32 type followed by nine
 * doubles. The equality operators compare the type exactly and each dimension within a tolerance.
 * OutlineSect and the short description are not saved, loaded or compared.
 */
#region USING

using System;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Geometry;
using Autodesk.Revit;

using REX.API;
using REX.Common;
using System.Windows.Forms;
using Autodesk.REX.Storage;
using System.Windows;
using System.Security;

using Autodesk.AutoCAD.Interop;
using Robot = Autodesk.AutoCAD.Interop;
using Autodesk.REX.Controls;
using REX.Common.Library;
using System.IO;
using HV2hrt0VktkJWhTnqrr;


#endregion

namespace REX.DReinfParapet
{
    /// <summary>
    /// Исходные данные для создания объекта. (Геометрия)
    /// </summary>
    public class DataGeometry : REXElementData
    {
        #region CONSTANTS

        /// <summary>
        /// Точность сравнения
        /// </summary>
        private const double PRECISION = 0.00001;

        #endregion

        #region GENERAL PROPERTIES

        /// <summary>
        /// Короткое описание
        /// </summary>
        string ShortDescription;

        #endregion

        #region DATA PROPERTIES

        /// <summary>
        /// Тип конструктива
        /// </summary>
        public TypeShape Type;

        /// <summary>
        /// Высота
        /// </summary>
        public Double Height;

        /// <summary>
        /// Длина
        /// </summary>
        public Double Length;

        /// <summary>
        /// Толщина
        /// </summary>
        public Double FirstGap;

        /// <summary>
        /// Толщина верхней части
        /// </summary>
        public Double SecondGap;

        /// <summary>
        /// Ширина
        /// </summary>
        public Double Width;

        /// <summary>
        /// Высота разреза верхней части
        /// </summary>
        public Double BaseHeight;

        /// <summary>
        /// Параметр в
        /// </summary>
        public Double FirstBevel;

        /// <summary>
        /// Параметр в
        /// </summary>
        public Double SecondBevel;

        /// <summary>
        /// Параметр а
        /// </summary>
        public Double Allowance;

        /// <summary>
        /// Контруд по сечению
        /// </summary>
        public Double[] OutlineSect;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Конструктор
        /// </summary>
        public DataGeometry()
        {
            // Every new instance starts cleared: type Null, all dimensions 0 and OutlineSect null.
            // SetDefault has to be called separately to get usable sizes.
            this.Clear();
        }

        #endregion

        /// <summary>
        /// Установить значения по умолчанию
        /// </summary>
        public void Clear()
        {
            // TypeShape.Null is the unset state; SetDefault does not change the type.
            this.Type = TypeShape.Null;
            this.Height = 0;
            this.Length = 0;
            this.FirstGap = 0;
            this.SecondGap = 0;
            this.Width = 0;
            this.BaseHeight = 0;
            this.FirstBevel = 0;
            this.SecondBevel = 0;
            this.Allowance = 0;
            // OutlineSect is only reset here. Save, Load and the equality operators ignore it.
            this.OutlineSect = null;
        }
        /// <summary>
        /// Установить значения по умолчанию
        /// </summary>
        public void SetDefault()
        {
            // Only values of zero or less are replaced, so values already set survive. For
            // example, Height 2.0 stays 2.0, while Length 0 becomes 3.50.
            if (this.Height <= 0) this.Height = 1.00;
            if (this.Length <= 0) this.Length = 3.50;
            if (this.FirstGap <= 0) this.FirstGap = 0.30;
            if (this.SecondGap <= 0) this.SecondGap = 0.35;
            if (this.Width <= 0) this.Width = 0.65;
            if (this.BaseHeight <= 0) this.BaseHeight = 0.20;
            if (this.FirstBevel <= 0) this.FirstBevel = 0.05;
            if (this.SecondBevel <= 0) this.SecondBevel = 0.05;
            if (this.Allowance <= 0) this.Allowance = 0.15;
        }

        #region METHODS

        #region LOAD and SAVE

        /// <summary>
        /// Сохранить данные
        /// </summary>
        /// <param name="Data">Писатель</param>
        public void Save(System.IO.BinaryWriter Data)
        {
            // Record layout: the type as an Int32, then Allowance, FirstBevel, SecondBevel,
            // FirstGap, SecondGap, Height, BaseHeight, Length and Width as doubles. That is 4 +
            // 9×8 = 76 bytes. Load must read exactly this order.
            Data.Write((int)this.Type);
            Data.Write(this.Allowance);
            Data.Write(this.FirstBevel);
            Data.Write(this.SecondBevel);
            Data.Write(this.FirstGap);
            Data.Write(this.SecondGap);
            Data.Write(this.Height);
            Data.Write(this.BaseHeight);
            Data.Write(this.Length);
            Data.Write(this.Width);
        }

        /// <summary>
        /// Загрузить данные
        /// </summary>
        /// <param name="Data">Писатель</param>
        public void Load(System.IO.BinaryReader Data)
        {
            // The stored integer is cast to TypeShape with no range check.
            this.Type = (TypeShape)Data.ReadInt32();
            // Each dimension is multiplied by ExtensionData.ToIntUnits as it is read, so the field
            // holds the stored value times that factor.
            this.Allowance = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.FirstBevel = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.SecondBevel = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.FirstGap = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.SecondGap = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.Height = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.BaseHeight = Data.ReadDouble() * ExtensionData.ToIntUnits;
            this.Length = Data.ReadDouble() * ExtensionData.ToIntUnits;            
            this.Width = Data.ReadDouble() * ExtensionData.ToIntUnits;            
        }
        #endregion

        /// <summary>
        /// Сравнение конструктивов
        /// </summary>
        /// <param name="cntr1">конструативы</param>
        /// <param name="cntr2">конструативы</param>
        /// <returns>Результат</returns>
        public static Boolean operator == (DataGeometry cntr1, DataGeometry cntr2)
        {
            // Casting to object makes these null checks use reference comparison instead of
            // re-entering this operator. With both sides non-null, any dimension differing by more
            // than 0.00001 gives false. For example, Height 1.000004 against 1.0 still matches,
            // but 1.00002 does not.
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
                if (Math.Abs(cntr1.Allowance - cntr2.Allowance) > PRECISION) 
                    return false;

                if (Math.Abs(cntr1.FirstBevel - cntr2.FirstBevel) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.SecondBevel - cntr2.SecondBevel) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.FirstGap - cntr2.FirstGap) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.SecondGap - cntr2.SecondGap) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.Height - cntr2.Height) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.BaseHeight - cntr2.BaseHeight) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.Length - cntr2.Length) > PRECISION)
                    return false;

                if (Math.Abs(cntr1.Width - cntr2.Width) > PRECISION)
                    return false;

                // The type must match exactly, unlike the dimensions, which only need to fall
                // within the tolerance.
                if (cntr1.Type != cntr2.Type)
                    return false;

            }

            // Exactly one null side means not equal.
            if ((object)cntr1 != null && (object)cntr2 == null)
                return false;

            if ((object)cntr2 != null && (object)cntr1 == null)
                return false;

            // Reached when both sides are non-null and all fields match, or when both are null, so
            // two null references count as equal.
            return true;
        }

        /// <summary>
        /// Сравнение конструктивов
        /// </summary>
        /// <param name="cntr1">конструативы</param>
        /// <param name="cntr2">конструативы</param>
        /// <returns>Результат</returns>
        public static Boolean operator != (DataGeometry cntr1, DataGeometry cntr2)
        {
            // Defined as the negation of ==, so it follows the same tolerance and null rules.
            if (cntr1 == cntr2)
                return (false);
            return (true);
        }

        #endregion

        #region ILiteral

        /// <summary>
        /// Задать описание
        /// </summary>
        public string SetShortDescription
        {
            // A write-only setter. The value is read back only through GetShortDescription, and
            // Clear does not reset it.
            set
            {
                this.ShortDescription = value;
            }
        }

        /// <summary>
        /// Получить короткое описание
        /// </summary>
        /// <returns>Результат</returns>
        public override string GetShortDescription()
        {
            // Returns null until SetShortDescription has been assigned.
            return (this.ShortDescription);
        }
        #endregion
    }
}
