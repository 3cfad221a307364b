/*
 * Provides a REX extension object whose handler callbacks do nothing. Creation, dialog setup, run
 * and reset are empty, data loading and clearing report success, and the window count is zero.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace RebarExtensions
{
internal class RebarExtension:REX.Common.REXExtensionObject, ExtensionHooks.IExtensionHandler
{
	public RebarExtension (REX.Common.REXExtension Extension):base(Extension)
	{
	}
	
	void ExtensionHooks.IExtensionHandler.OnCreate ()
	{
	}
	
	bool ExtensionHooks.IExtensionHandler.OnDataLoaded (bool loaded)
	{
		return true;		
	}
	
	void ExtensionHooks.IExtensionHandler.OnSetDialogs ()
	{
	}
	
	void ExtensionHooks.IExtensionHandler.OnRun ()
	{
	}
	
	bool ExtensionHooks.IExtensionHandler.OnClear ()
	{
		return true;
	}
	
	int ExtensionHooks.IExtensionHandler.NumberWindow {
		get {
			return 0;
		}
	}
	
	void ExtensionHooks.IExtensionHandler.ResetState ()
	{	
	}
}
}
