/* Stands in for the Windows shell's shell32.dll, of which the main program imports SHAppBarMessage
   (TaskbarInfoWindow.Logic.cs): the X desktop these machines run under has no taskbar (appbar). Mono
   loads this library (libshell32.dll.so, built next to EarthAlerts.exe by its project) in its place.
   Every message answers as for a desktop without a taskbar: 0 (ABM_GETTASKBARPOS: not found;
   ABM_GETSTATE: neither auto-hide nor always-on-top), and the APPBARDATA is left as passed. */

unsigned int SHAppBarMessage(int dwMessage, void *pData)
{
    (void)dwMessage; (void)pData;
    return 0;
}
