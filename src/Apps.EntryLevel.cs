/*
 * Declares an empty internal class that inherits everything from Core.Lib.App.ProgramInfo.
 */
namespace Apps.EntryLevel;

internal class EntryGlobalInfo : Core.Lib.App.ProgramInfo
{
}
