/*
 * Stand-in for Windows' Kernel32 GetShortPathName, which ParticleCO's ShellExtension calls and Mono lacks.
 * A Linux path has no short (8.3) form, so the path is copied as it is.
 * The build compiles it with gcc into the output folder as libKernel32.so; App.config maps Kernel32.dll to it.
 */
#include <string.h>

unsigned int GetShortPathName(const char *longPath, char *shortPath, unsigned int bufferLength)
{
	unsigned int length = strlen(longPath);

	if (length >= bufferLength)
		return length + 1;
	memcpy(shortPath, longPath, length + 1);
	return length;
}
