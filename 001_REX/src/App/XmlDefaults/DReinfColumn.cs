/*
 * Holds string constants for an XML library and rebar parameter keys, a holder for rebar hook
 * settings, and static helpers for the host process's main window. The hook holder creates its
 * points and origin up front but leaves its arrays null, and it picks a hook orientation from a
 * per-index flag. The window helpers report process bitness from pointer size and bring the main
 * window to the front, with an optional redraw. They also build an owner window wrapper from a
 * context, trying a stored "REX_Parent" handle, then the context control's parent, then falling
 * back to a zero handle.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using Autodesk.REX.Common;
using App.HookFlags;
using App.Rebar;

namespace App.XmlDefaults {
    internal struct XmlConstants {
        public const string XmlLibraryName = "ROXML";
        public const string TrueValue = "true";
        public const string FalseValue = "false";
    }
}
namespace App.RebarParameters {
    internal struct ParameterNames {
        public const string FamiliesKey = "families";
        public const string FamillyKey = "familly";
        public const string RebarCategoryValue = "rebar";
        public const string LanguageKey = "language";
        public const string UnitSystemKey = "unitsystem";
        public const string NameKey = "name";
        public const string MetricValue = "metric";
        public const string ImperialValue = "imperial";
        public const string DescriptionKey = "description";
    }
}
namespace App.RebarHookData {
    /// <summary>
    /// Every field is public and mutable; BarTypes, HookTypes and HookFlags stay null until a
    /// caller assigns them.
    /// </summary>
    internal class RebarHookData2 {
        public Autodesk.Revit.Element HostElement;
        public RebarHookMode Mode;
        public double FirstLength;
        public double SecondLength;
        public double BendRadius;
        public XYZ Origin;
        public XYZArray Points;
        public RebarBarType[] BarTypes;
        public RebarHookType[] HookTypes;
        public HookFlag[] HookFlags;
        public RebarHookData2() {
            BendRadius = 0d;
            Mode = RebarHookMode.Standard;
            Origin = new XYZ();
            Points = new XYZArray();
            BarTypes = null;
            HookTypes = null;
            HookFlags = null;
            FirstLength = 0d;
            SecondLength = 0d;
        }
        /// <summary>
        /// None or Start gives Left and any other flag gives Right; HookFlags must be assigned and
        /// index must be in range, or the lookup throws.
        /// </summary>
        public RebarHookOrientation GetOrientation(int index) {
            if (HookFlags[index] == HookFlag.None || HookFlags[index] == HookFlag.Start) {
                return RebarHookOrientation.Left;
            }
            return RebarHookOrientation.Right;
        }
    }
}
namespace App.WindowHandling {
    internal static class WindowHelper {
        /// <summary>
        /// Pointer size is 4 bytes in a 32-bit process and 8 in a 64-bit one; any other size gives
        /// Unknown.
        /// </summary>
        public static ProcessBitness GetProcessBitness() {
            if (IntPtr.Size == 4) {
                return ProcessBitness.X86;
            }
            if (IntPtr.Size == 8) {
                return ProcessBitness.X64;
            }
            return ProcessBitness.Unknown;
        }
        /// <summary>
        /// Unknown gives an empty string, not null.
        /// </summary>
        public static string GetBitnessName() {
            ProcessBitness bitness = GetProcessBitness();
            if (bitness == ProcessBitness.Unknown) {
                return "";
            }
            if (bitness == ProcessBitness.X64) {
                return "x64";
            }
            if (bitness == ProcessBitness.X86) {
                return "x86";
            }
            return "";
        }
        /// <summary>
        /// Targets the current process's main window handle and redraws only after it has been
        /// brought to the foreground.
        /// </summary>
        public static void ActivateMainWindow(bool redraw) {
            IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
            Win32.User32.SetForegroundWindow(handle);
            if (redraw) {
                RedrawMainWindow();
            }
        }
        public static void RedrawMainWindow() {
            IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
            // No update rectangle is passed, so the whole window is redrawn.
            Win32.User32.RedrawWindow(handle, IntPtr.Zero, IntPtr.Zero, 385u);
        }
        public static IWin32Window GetWin32Owner() {
            return ResolveOwnerWindow(null);
        }
        /// <summary>
        /// Example: if REX_Parent holds a handle that is no longer a window and the control has a
        /// parent, the parent's handle is used instead; a null context skips straight to the final
        /// check and wraps a zero handle.
        /// </summary>
        public static IWin32Window ResolveOwnerWindow(REXContext context) {
            IntPtr handle = IntPtr.Zero;
            if (context != null) {
                object parent = null;
                context.Control.References.TryGetValue("REX_Parent", out parent);
                if (parent != null) {
                    // The stored reference is unboxed directly as IntPtr.
                    handle = (IntPtr)parent;
                }
                if (context.Control.Parent != null) {
                    if (handle == IntPtr.Zero || !Win32.User32.IsWindow(handle)) {
                        handle = context.Control.Parent.Handle;
                    }
                }
            }
            // This check also covers the parent's handle, so only a zero handle or a live window
            // handle reaches the wrapper.
            if (handle == IntPtr.Zero || !Win32.User32.IsWindow(handle)) {
                handle = IntPtr.Zero;
            }
            return new WindowWrapper(handle);
        }
    }
}
