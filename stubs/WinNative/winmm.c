/* Stands in for Windows' winmm.dll, of which the main program imports PlaySound (Program.cs): these
   machines have no sound device. Mono loads this library (libwinmm.dll.so, built next to EarthAlerts.exe
   by its project) in its place. PlaySound "plays" a file by checking that it can be read and writing
   its name, one line, to standard error; it returns TRUE (1) for a readable file, FALSE (0) otherwise,
   as the real one does for a missing file. hmod and flags are not used: nothing is ever audible. */
#include <stdio.h>

int PlaySound(const char *name, int hmod, int flags)
{
    FILE *f;
    (void)hmod; (void)flags;
    if (name == NULL || (f = fopen(name, "rb")) == NULL) return 0;
    fclose(f);
    fprintf(stderr, "winmm PlaySound: %s\n", name);
    return 1;
}
