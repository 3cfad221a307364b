/*
 * Parameterless handler type for the beam's GeometryModified event, kept hidden from COM.
 */
namespace bbm {
  using System.Runtime.InteropServices;
  
  [ComVisible(false)]
  public delegate void _IRCBeamEvents_GeometryModifiedEventHandler();
}
