/*
 * Stand-in for the Windows shell's shell32.dll on Linux (built as libshell32.so beside DriveReviewer.exe).
 * MainForm.RegisterChangeNotify calls SHChangeNotifyRegister to hear of inserted and removed drives;
 * this machine has no Windows shell, so nothing is registered and no notification is ever sent.
 */
#include <stdint.h>

unsigned int SHChangeNotifyRegister(void *hWnd, int fSources, unsigned int fEvents, unsigned int wMsg,
                                    int cEntries, void *pshcne)
{
    return 0;
}

int SHGetPathFromIDList(void *pidl, void *pszPath)
{
    return 0;
}
