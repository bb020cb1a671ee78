/* Stands in for the Krug runtime's machine: winmm.dll's PlaySound, which Linux lacks.
   It plays nothing; it records each sound it is asked to play, a line "<path>\t<flags>",
   in the file that WINMM_PLAYSOUND_LOG names, or on standard output when that is unset. */
#include <stdio.h>
#include <stdlib.h>

int PlaySound(const char *sound, void *module, unsigned int flags)
{
  const char *name = getenv("WINMM_PLAYSOUND_LOG");
  FILE *log = name ? fopen(name, "a") : stdout;
  if (!log) return 0;
  fprintf(log, "%s\t0x%X\n", sound ? sound : "", flags);
  if (log == stdout) fflush(log); else fclose(log);
  return 1;
}
